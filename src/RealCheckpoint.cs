/*
 * Holds the respawnPoint that PassCheckPoint updates and PlayerKillTest reads. clickToRespawn
 * takes no arguments: it hides BGPanel, moves the player with gameManager off, and turns
 * gameManager back on half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RealCheckpoint : MonoBehaviour
{
    public GameObject gameManager;
    public GameObject player;
    public GameObject respawnPoint;
    public GameObject BGPanel;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void clickToRespawn()
    {
        gameManager.SetActive(false);
        BGPanel.SetActive(false);
        player.transform.position = respawnPoint.transform.position;
        StartCoroutine("reenableManager");
    }

    IEnumerator reenableManager()
    {
        yield return new WaitForSeconds(0.5f);
        gameManager.SetActive(true);
    }

}
