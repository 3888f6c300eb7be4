using UnityEngine;
using UnityEngine.SceneManagement;

public class PuzzleManager : MonoBehaviour
{  
    /// <summary>
    /// Holds one flag per puzzle item, but only usesStoreroomKey has an effect: while it is true,
    /// storeroomTeleport is switched on every frame.
    /// </summary>
    public GameObject Player;
    public GameObject manager;
    public bool usesStoreroomKey;
    public GameObject storeroomTeleport;
    public bool usesCrowbar;
    public bool usesCrowbar2;
    public bool usesKey103;
    public bool usesCottageKey;
    public bool usesGear;
    public bool usesRemote;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The teleport is only ever switched on here, never off, so clearing the flag later leaves
        // it active.
        if (usesStoreroomKey)
        {
            storeroomTeleport.SetActive(true);
        }
    }
        void StoreroomActive()
        {
        }
        void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.tag == "StoreroomPuz")
            {
            }
        }
        void OnCollisionExit(Collision collision)
        {
        }
}
