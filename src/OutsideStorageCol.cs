/*
 * The player entering starts the CS5 cutscene, hides the player and turns off boxCollider; once
 * cutsceneActivatorCS3 is inactive, Update stops the cutscene and shows the player again.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OutsideStorageCol : MonoBehaviour
{
    public GameObject cS5PlayAct;
    public GameObject player;
    public GameObject cutsceneActivatorCS3;
    public GameObject boxCollider;
    private bool hasRun;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Runs once, when the activator first goes inactive, so later cutscenes can hide the player.
        if (!hasRun && !cutsceneActivatorCS3.activeInHierarchy)
        {
            cS5PlayAct.SetActive(false);
            player.SetActive(true);
            hasRun = true;
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            cS5PlayAct.SetActive(true);
            player.SetActive(false);
            boxCollider.SetActive(false);
        }
    }
}
