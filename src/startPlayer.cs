/*
 * Turns the player object on when this component starts, whatever state it was saved in.
 */
using UnityEngine;

public class startPlayer : MonoBehaviour
{
    public GameObject player;

    // Start is called before the first frame update
    void Start()
    {
        player.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
