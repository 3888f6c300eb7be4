/*
 * When a collider tagged enemy enters this trigger, BG is switched on, and it is never switched
 * off here.
 */
using UnityEngine;

public class Death : MonoBehaviour
{
    public GameObject BG;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "enemy")
        {
            BG.SetActive(true);
        }
    }
}
