/*
 * Sets Pos1Trig or Pos2Trig when the player enters a trigger tagged Pos1 or Pos2, and on releasing
 * E logs a move toward the other position; the flags are never cleared here.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class moveplayer : MonoBehaviour
{
    public GameObject Position1;
    public GameObject Position2;
    public bool Pos1Trig;
    public bool Pos2Trig;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyUp fires on release, so one tap logs once for each set flag.
        if (Pos1Trig && Input.GetKeyUp(KeyCode.E))
        {
            Debug.Log("Player To POS 2");
        }

        if (Pos2Trig && Input.GetKeyUp(KeyCode.E))
        {
            Debug.Log("Player To POS 1");
        }
    }
    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Pos1")
        {
            Pos1Trig = true;
        }

        if (other.gameObject.tag == "Pos2")
        {
            Pos2Trig = true;
        }
    }
}
