/*
 * Because lastCheckPointPos is static it outlives scene loads, and Awake places the Player-tagged
 * object there; with no active Player-tagged object the call dereferences null.
 */
using UnityEngine;


public class PlayerManager : MonoBehaviour
{
    public static Vector3 lastCheckPointPos = new Vector3(-173f, 9f, -271f);

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void Awake()
    {
        GameObject.FindGameObjectWithTag("Player").transform.position = lastCheckPointPos;
    }
}
