/*
 * Picks the ending when the player enters. If the motor box is complete, holding the knife plays
 * the good ending and hides the player, while lacking the knife plays the bad ending and leaves
 * the player active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene3CS : MonoBehaviour
{
    WhereIsKnife itemCheck;
    public GameObject cSGoodEndingPlayAct;
    public GameObject cSBadEndingPlayAct;
    public GameObject player;


    // Start is called before the first frame update
    void Start()
    {
        itemCheck = FindObjectOfType<WhereIsKnife>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // When motorBoxComplete is false, neither branch runs and entering does nothing.
            if (itemCheck.knifeInInvent == true && itemCheck.motorBoxComplete == true)
            {
                cSGoodEndingPlayAct.SetActive(true);
                player.SetActive(false);
            }
            else if (itemCheck.knifeInInvent == false && itemCheck.motorBoxComplete == true)
            {
                cSBadEndingPlayAct.SetActive(true);
            }
        }
    }
}
