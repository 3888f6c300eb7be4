/*
 * The player entering starts the CS3 cutscene and hides the player; once cutsceneActivatorCS3 goes
 * inactive, the cutscene is shut off and the scene at the next build index loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CS3Activator : MonoBehaviour
{
    public GameObject cS3PlayAct;
    public GameObject player;
    public GameObject cutsceneActivatorCS3;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This check runs every frame from the start, so cutsceneActivatorCS3 must begin active or
        // the next scene loads at once.
        if (!cutsceneActivatorCS3.activeInHierarchy)
        {
            cS3PlayAct.SetActive(false);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            cS3PlayAct.SetActive(true);
            player.SetActive(false);
            Debug.Log("PLAYING");
        }
    }
}
