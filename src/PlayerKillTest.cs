/*
 * Acts as a kill zone: the player entering turns gameManager off, then after one second the player
 * moves to RealCheckpoint's current respawnPoint, and after another second gameManager comes back
 * on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerKillTest : MonoBehaviour
{
    public GameObject player;
    public GameObject gameManager;
    RealCheckpoint RPScript;
    public bool isTouched;

    void Awake()
    {
        RPScript = FindObjectOfType<RealCheckpoint>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (other.transform.tag == "Player")
        {
            // Spawn runs on this object, so this object must not sit under gameManager, because
            // deactivating that hierarchy would stop the coroutine.
            gameManager.SetActive(false);
            isTouched = true;
            StartCoroutine("Spawn");
        }
    }

    IEnumerator Spawn()
    {
        yield return new WaitForSeconds(1f);
        player.transform.position = RPScript.respawnPoint.transform.position;
        yield return new WaitForSeconds(1f);
        gameManager.SetActive(true);
    }
}
