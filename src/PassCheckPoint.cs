/*
 * Touching this trigger makes this GameObject the RealCheckpoint's respawnPoint, so the last
 * checkpoint touched wins. The lookup runs in Awake, is repeated in Start, and needs a
 * RealCheckpoint in the scene.
 */
using UnityEngine;

public class PassCheckPoint : MonoBehaviour
{
    RealCheckpoint RPScript;
    public bool isTouched;


    // Start is called before the first frame update
    void Start()
    {
        RPScript = FindObjectOfType<RealCheckpoint>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Awake()
    {
        RPScript = FindObjectOfType<RealCheckpoint>();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            isTouched = true;
            RPScript.respawnPoint = this.gameObject;
        }
    }
}
