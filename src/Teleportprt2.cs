/*
 * Moves the player between Pos1 and Pos2 when E is pressed while the player stands in the matching
 * trigger. The trigger callbacks keep pos1trig and pos2trig in step with the zone the player is
 * in, and Update reads those flags. Each coroutine turns manager off, waits two seconds, moves the
 * player, waits two more seconds and turns manager back on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Teleportprt2 : MonoBehaviour
{
    public GameObject Player;
    public GameObject manager;
    public GameObject Pos1;
    public bool pos1trig;
    public GameObject Pos2;
    public bool pos2trig;

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && pos1trig)
        {
            // Coroutines are started by their name as a string, so renaming a method breaks this
            // call without any compile error.
            StartCoroutine("TeleportPos1to2");
        }
        if (Input.GetKeyDown(KeyCode.E) && pos2trig)
        {
            StartCoroutine("TeleportPos2to1");
        }
    }  

    IEnumerator TeleportPos1to2()
    {
        manager.SetActive(false);
        yield return new WaitForSeconds(2f);
        Player.transform.position = Pos2.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2f);
        manager.SetActive(true);
    }

    IEnumerator TeleportPos2to1()
    {
        manager.SetActive(false);
        yield return new WaitForSeconds(2f);
        Player.transform.position = Pos1.transform.position;
        Debug.Log("go back");
        yield return new WaitForSeconds(2f);
        manager.SetActive(true);
    }

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Pos1")
        {
            pos1trig = true;
        }
        if (other.gameObject.tag == "Pos2")                     
        {     
            pos2trig = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Pos1")
        {
            pos1trig = false;
        }
        if (other.gameObject.tag == "Pos2")
        {
            pos2trig = false;
        }
    }
}
