/*
 * On its first collision the object freezes its Rigidbody, attaches to whatever it hit and is
 * destroyed in that same call.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class projectileAddon : MonoBehaviour
{
    Rigidbody rb;

    bool targetHit;

    public Transform patrolPoint;
    public float investigateTime;
    public bool check;

    [SerializeField] public enemyAI enemyAIScript;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnCollisionEnter(Collision collision)
    {
     
        // Destroy only takes effect at the end of the frame, so this flag turns away any other
        // contacts reported before then.
        if (targetHit){
            return;
        }
        else{
            targetHit = true;
        }       
        rb.isKinematic = true;
        transform.SetParent(collision.transform);
        Destroy(gameObject);
    }
}
