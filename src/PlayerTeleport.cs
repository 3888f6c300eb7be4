/*
 * Moves the player between paired destination points when the E key is pressed while inside a
 * matching trigger zone. OnTriggerEnter and OnTriggerExit keep one boolean per zone in step with
 * the tags of colliders touching this object. Update polls those booleans every frame, and a true
 * flag plus an E press starts a coroutine by name. Zones pair as 1 with 2, 3 with 4, up to 45 with
 * 46: an odd zone sends the player to the next point and an even zone to the one before. Each
 * coroutine hides the manager object, waits two seconds, moves the player, waits two more seconds
 * and shows the manager again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.InputSystem;

/// <summary>
/// Unity calls the trigger callbacks below only when this object has a collider, one of the two
/// touching colliders is a trigger, and at least one side has a Rigidbody. Without those, no flag
/// ever changes and pressing E does nothing.
/// </summary>
public class PlayerTeleport : MonoBehaviour
{
    /// <summary>
    /// Object that gets moved. Only its transform.position is written, at the two second mark of a
    /// teleport coroutine.
    /// </summary>
    public GameObject Player;
    /// <summary>
    /// Switched off for the whole four seconds of a teleport and on again at the end. Deactivating
    /// a GameObject stops coroutines running on its components, so this script must not sit on
    /// manager or on one of its children. Otherwise the coroutine would halt before it reactivates
    /// the manager.
    /// </summary>
    public GameObject manager;
    /// <summary>
    /// Each PosN object is a destination whose world position is copied to the player. Each
    /// posNtrig is true while a collider tagged "PosN" is inside this object's trigger. The flags
    /// are public and serialized, so a value ticked in the Inspector is their starting state before
    /// any trigger event.
    /// </summary>
    public GameObject Pos1; public bool pos1trig;
    /// <summary>
    /// Pos2 is where the player lands from zone 1, and pos2trig sends the player back to Pos1.
    /// Every later line follows the same odd and even pairing.
    /// </summary>
    public GameObject Pos2; public bool pos2trig;
    public GameObject Pos3; public bool pos3trig;
    public GameObject Pos4; public bool pos4trig;
    public GameObject Pos5; public bool pos5trig;
    public GameObject Pos6; public bool pos6trig;
    public GameObject Pos7; public bool pos7trig;
    public GameObject Pos8; public bool pos8trig;
    public GameObject Pos9; public bool pos9trig;
    public GameObject Pos10; public bool pos10trig;
    public GameObject Pos11; public bool pos11trig;
    public GameObject Pos12; public bool pos12trig;
    public GameObject Pos13; public bool pos13trig;
    public GameObject Pos14; public bool pos14trig;
    public GameObject Pos15; public bool pos15trig;
    public GameObject Pos16; public bool pos16trig;
    public GameObject Pos17; public bool pos17trig;
    public GameObject Pos18; public bool pos18trig;
    public GameObject Pos19; public bool pos19trig;
    public GameObject Pos20; public bool pos20trig;
    public GameObject Pos21; public bool pos21trig;
    public GameObject Pos22; public bool pos22trig;
    public GameObject Pos23; public bool pos23trig;
    public GameObject Pos24; public bool pos24trig;
    public GameObject Pos25; public bool pos25trig;
    public GameObject Pos26; public bool pos26trig;
    public GameObject Pos27; public bool pos27trig;
    public GameObject Pos28; public bool pos28trig;
    public GameObject Pos29; public bool pos29trig;
    public GameObject Pos30; public bool pos30trig;
    public GameObject Pos31; public bool pos31trig;
    public GameObject Pos32; public bool pos32trig;
    public GameObject Pos33; public bool pos33trig;
    public GameObject Pos34; public bool pos34trig;
    public GameObject Pos35; public bool pos35trig;
    public GameObject Pos36; public bool pos36trig;
    public GameObject Pos37; public bool pos37trig;
    public GameObject Pos38; public bool pos38trig;
    public GameObject Pos39; public bool pos39trig;
    public GameObject Pos40; public bool pos40trig;
    public GameObject Pos41; public bool pos41trig;
    public GameObject Pos42; public bool pos42trig;
    public GameObject Pos43; public bool pos43trig;
    public GameObject Pos44; public bool pos44trig;
    public GameObject Pos45; public bool pos45trig;
    /// <summary>
    /// Closes the last pair. Adding a pair takes two new field pairs here, two Update checks, two
    /// coroutines, matching branches in both trigger callbacks, and the new tags in the project's
    /// tag list.
    /// </summary>
    public GameObject Pos46; public bool pos46trig;

    /// <summary>
    /// Does no setup, so every reference above must be filled in through the Inspector.
    /// </summary>
    private void Start()
    {
    }
    /// <summary>
    /// Runs once per frame. Input.GetKeyDown is true only in the frame the key goes down, so
    /// holding E starts one teleport, not one per frame. The checks are independent ifs, so if
    /// several flags are true at once, one press starts every matching coroutine in the same frame.
    /// </summary>
    private void Update()
    {
        // Zone 1 sends the player forward to Pos2. The coroutine is started by its name as a
        // string, so the string must match the method name exactly. A renamed method is then not
        // found at run time, and no compile error flags it.
        if (Input.GetKeyDown(KeyCode.E) == true && pos1trig == true)
        {
            StartCoroutine("TeleportPos1to2");
        }
        // Zone 2 is the return leg of the first pair and sends the player back to Pos1.
        if (Input.GetKeyDown(KeyCode.E) == true && pos2trig == true)
        {
            StartCoroutine("TeleportPos2to1");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos3trig == true)
        {
            StartCoroutine("TeleportPos3to4");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos4trig == true)
        {
            StartCoroutine("TeleportPos4to3");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos5trig == true)
        {
            StartCoroutine("TeleportPos5to6");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos6trig == true)
        {
            StartCoroutine("TeleportPos6to5");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos7trig == true)
        {
            StartCoroutine("TeleportPos7to8");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos8trig == true)
        {
            StartCoroutine("TeleportPos8to7");
        }
        // The pattern holds for every pair: odd zone N starts TeleportPosNto(N+1) and even zone N
        // starts TeleportPosNto(N-1). For example, zone 9 lands on Pos10 and zone 10 lands on
        // Pos9.
        if (Input.GetKeyDown(KeyCode.E) == true && pos9trig == true)
        {
            StartCoroutine("TeleportPos9to10");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos10trig == true)
        {
            StartCoroutine("TeleportPos10to9");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos11trig == true)
        {
            StartCoroutine("TeleportPos11to12");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos12trig == true)
        {
            StartCoroutine("TeleportPos12to11");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos13trig == true)
        {
            StartCoroutine("TeleportPos13to14");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos14trig == true)
        {
            StartCoroutine("TeleportPos14to13");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos15trig == true)
        {
            StartCoroutine("TeleportPos15to16");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos16trig == true)
        {
            StartCoroutine("TeleportPos16to15");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos17trig == true)
        {
            StartCoroutine("TeleportPos17to18");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos18trig == true)
        {
            StartCoroutine("TeleportPos18to17");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos19trig == true)
        {
            StartCoroutine("TeleportPos19to20");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos20trig == true)
        {
            StartCoroutine("TeleportPos20to19");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos21trig == true)
        {
            StartCoroutine("TeleportPos21to22");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos22trig == true)
        {
            StartCoroutine("TeleportPos22to21");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos23trig == true)
        {
            StartCoroutine("TeleportPos23to24");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos24trig == true)
        {
            StartCoroutine("TeleportPos24to23");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos25trig == true)
        {
            StartCoroutine("TeleportPos25to26");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos26trig == true)
        {
            StartCoroutine("TeleportPos26to25");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos27trig == true)
        {
            StartCoroutine("TeleportPos27to28");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos28trig == true)
        {
            StartCoroutine("TeleportPos28to27");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos29trig == true)
        {
            StartCoroutine("TeleportPos29to30");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos30trig == true)
        {
            StartCoroutine("TeleportPos30to29");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos31trig == true)
        {
            StartCoroutine("TeleportPos31to32");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos32trig == true)
        {
            StartCoroutine("TeleportPos32to31");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos33trig == true)
        {
            StartCoroutine("TeleportPos33to34");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos34trig == true)
        {
            StartCoroutine("TeleportPos34to33");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos35trig == true)
        {
            StartCoroutine("TeleportPos35to36");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos36trig == true)
        {
            StartCoroutine("TeleportPos36to35");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos37trig == true)
        {
            StartCoroutine("TeleportPos37to38");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos38trig == true)
        {
            StartCoroutine("TeleportPos38to37");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos39trig == true)
        {
            StartCoroutine("TeleportPos39to40");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos40trig == true)
        {
            StartCoroutine("TeleportPos40to39");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos41trig == true)
        {
            StartCoroutine("TeleportPos41to42");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos42trig == true)
        {
            StartCoroutine("TeleportPos42to41");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos43trig == true)
        {
            StartCoroutine("TeleportPos43to44");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos44trig == true)
        {
            StartCoroutine("TeleportPos44to43");
        }
        if (Input.GetKeyDown(KeyCode.E) == true && pos45trig == true)
        {
            StartCoroutine("TeleportPos45to46");
        }
        // Last check: zone 46 returns the player to Pos45.
        if (Input.GetKeyDown(KeyCode.E) == true && pos46trig == true)
        {
            StartCoroutine("TeleportPos46to45");
        }
    }
 
    //pos1
    IEnumerator TeleportPos1to2()
    {     
        // Hidden before the move. While a GameObject is inactive, its components get no Update
        // calls and its coroutines do not run.
        manager.SetActive(false);
        // WaitForSeconds counts scaled game time. With Time.timeScale at 0 this never finishes and
        // the player is never moved, and at 0.5 this two second wait takes four real seconds.
        yield return new WaitForSeconds(2);
        // Only the position is copied, and the player's rotation stays as it was. Pos2 must be
        // assigned, or this line throws, the coroutine ends here, and manager stays inactive.
        Player.transform.position = Pos2.transform.position;
        // Every coroutine logs this same text, so the log alone does not tell which pair fired.
        Debug.Log("go inside");
        // Second pause after the move. The whole sequence takes four seconds of game time, with
        // the jump at the halfway point.
        yield return new WaitForSeconds(2);
        // Only this last step turns the manager back on, so it is reached only if both waits and
        // the move complete.
        manager.SetActive(true);
    }
    //pos2
    IEnumerator TeleportPos2to1()
    {
        // Return leg of the first pair: zone 2 leads here, and the player lands on Pos1.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos1.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos3
    IEnumerator TeleportPos3to4()
    {
        // Same four second sequence, started from zone 3, with Pos4 as the destination.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos4.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos4
    IEnumerator TeleportPos4to3()
    {
        // Started from zone 4, this sends the player back to Pos3 and undoes TeleportPos3to4.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos3.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos5
    IEnumerator TeleportPos5to6()
    {
        // Zone 5 leads here, and the player appears at Pos6 two seconds after the press.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos6.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos6
    IEnumerator TeleportPos6to5()
    {
        // Zone 6 leads here. The player returns to Pos5, and manager is back on four seconds after
        // the press.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos5.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos7
    IEnumerator TeleportPos7to8()
    {
        // Started from zone 7, this writes Pos8's world position into the player transform.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos8.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos8
    IEnumerator TeleportPos8to7()
    {
        // Started from zone 8, this is the return trip to Pos7.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos7.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos9
    IEnumerator TeleportPos9to10()
    {
        // Zone 9 to Pos10: odd zone N targets PosN+1, here 9 + 1 = 10.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos10.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos10
    IEnumerator TeleportPos10to9()
    {
        // Zone 10 to Pos9: even zone N targets PosN-1, here 10 - 1 = 9.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos9.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos11
    IEnumerator TeleportPos11to12()
    {
        // Started from zone 11, and the player lands on Pos12.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos12.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos12
    IEnumerator TeleportPos12to11()
    {
        // Started from zone 12, and the player lands on Pos11.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos11.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos13
    IEnumerator TeleportPos13to14()
    {
        // Zone 13 leads here. Pos14 must be assigned, or the coroutine stops with manager still
        // hidden.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos14.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos14
    IEnumerator TeleportPos14to13()
    {
        // Zone 14 leads here, and the player goes back to Pos13.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos13.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos15
    IEnumerator TeleportPos15to16()
    {
        // Started from zone 15. If Pos16 is itself a trigger tagged "Pos16", arriving there raises
        // pos16trig, so the next E press sends the player back.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos16.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos16
    IEnumerator TeleportPos16to15()
    {
        // Started from zone 16, with Pos15 as the destination.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos15.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos17
    IEnumerator TeleportPos17to18()
    {
        // Zone 17 to Pos18, following the same hide, wait, move, wait, show order.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos18.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos18
    IEnumerator TeleportPos18to17()
    {
        // Zone 18 back to Pos17.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos17.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos19
    IEnumerator TeleportPos19to20()
    {
        // Started from zone 19, and the player lands on Pos20.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos20.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos20
    IEnumerator TeleportPos20to19()
    {
        // Started from zone 20, and the player lands on Pos19.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos19.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos21
    IEnumerator TeleportPos21to22()
    {
        // Zone 21 leads here, and Pos22 is the target.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos22.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos22
    IEnumerator TeleportPos22to21()
    {
        // Zone 22 leads here, and Pos21 is the target.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos21.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos23
    IEnumerator TeleportPos23to24()
    {
        // Started from zone 23. The move to Pos24 happens after the first two second wait.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos24.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos24
    IEnumerator TeleportPos24to23()
    {
        // Started from zone 24, and the player returns to Pos23.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos23.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos25
    IEnumerator TeleportPos25to26()
    {
        // Zone 25 to Pos26.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos26.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos26
    IEnumerator TeleportPos26to25()
    {
        // Zone 26 back to Pos25.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos25.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos27
    IEnumerator TeleportPos27to28()
    {
        // Started from zone 27, and the destination is Pos28.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos28.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos28
    IEnumerator TeleportPos28to27()
    {
        // Started from zone 28, and the destination is Pos27.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos27.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos29
    IEnumerator TeleportPos29to30()
    {
        // Zone 29 leads here, and the player lands on Pos30.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos30.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos30
    IEnumerator TeleportPos30to29()
    {
        // Zone 30 leads here, and the player lands on Pos29.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos29.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos31
    IEnumerator TeleportPos31to32()
    {
        // Started from zone 31, with Pos32 as the target.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos32.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos32
    IEnumerator TeleportPos32to31()
    {
        // Started from zone 32, with Pos31 as the target.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos31.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos33
    IEnumerator TeleportPos33to34()
    {
        // Zone 33 to Pos34, with manager hidden for the full four seconds.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos34.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos34
    IEnumerator TeleportPos34to33()
    {
        // Zone 34 back to Pos33.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos33.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos35
    IEnumerator TeleportPos35to36()
    {
        // Started from zone 35, and the player lands on Pos36.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos36.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos36
    IEnumerator TeleportPos36to35()
    {
        // Started from zone 36, and the player lands on Pos35.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos35.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos37
    IEnumerator TeleportPos37to38()
    {
        // Zone 37 leads here, and Pos38 is the destination.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos38.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos38
    IEnumerator TeleportPos38to37()
    {
        // Zone 38 leads here, and Pos37 is the destination.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos37.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos39
    IEnumerator TeleportPos39to40()
    {
        // Started from zone 39, with Pos40 as the target.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos40.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos40
    IEnumerator TeleportPos40to39()
    {
        // Started from zone 40, with Pos39 as the target.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos39.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos41
    IEnumerator TeleportPos41to42()
    {
        // Zone 41 to Pos42.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos42.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos42
    IEnumerator TeleportPos42to41()
    {
        // Zone 42 back to Pos41.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos41.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos43
    IEnumerator TeleportPos43to44()
    {
        // Started from zone 43, and the player lands on Pos44.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos44.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos44
    IEnumerator TeleportPos44to43()
    {
        // Started from zone 44, and the player lands on Pos43.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos43.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos45
    IEnumerator TeleportPos45to46()
    {
        // Zone 45 leads here: 45 is odd, so the target is Pos46.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos46.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }
    //pos46
    IEnumerator TeleportPos46to45()
    {
        // Last coroutine: zone 46 is even, so the target is Pos45.
        manager.SetActive(false);
        yield return new WaitForSeconds(2);
        Player.transform.position = Pos45.transform.position;
        Debug.Log("go inside");
        yield return new WaitForSeconds(2);
        manager.SetActive(true);
    }

    /// <summary>
    /// Raises the flag whose zone tag matches the collider just entered. A tag holds one string, so
    /// at most one branch matches per call, and colliders with any other tag, including Untagged,
    /// change nothing. Tag names are case sensitive and must exist in the project's tag list.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        //pos1
        if (other.gameObject.tag == "Pos1")
        {
            // Stays true until the matching exit, so the player can stand in zone 1 and press E in
            // any later frame.
            pos1trig = true;
        }
        //pos2
        if (other.gameObject.tag == "Pos2")
        {
            pos2trig = true;
        }
        //pos3
        if (other.gameObject.tag == "Pos3")
        {
            pos3trig = true;
        }
        //pos4
        if (other.gameObject.tag == "Pos4")
        {
            pos4trig = true;
        }
        //pos5
        if (other.gameObject.tag == "Pos5")
        {
            pos5trig = true;
        }
        //pos6
        if (other.gameObject.tag == "Pos6")
        {
            pos6trig = true;
        }
        //pos7
        if (other.gameObject.tag == "Pos7")
        {
            pos7trig = true;
        }
        //pos8
        if (other.gameObject.tag == "Pos8")
        {
            pos8trig = true;
        }
        //pos9
        if (other.gameObject.tag == "Pos9")
        {
            pos9trig = true;
        }
        //pos10
        if (other.gameObject.tag == "Pos10")
        {
            pos10trig = true;
        }
        //pos11
        if (other.gameObject.tag == "Pos11")
        {
            pos11trig = true;
        }
        //pos12
        if (other.gameObject.tag == "Pos12")
        {
            pos12trig = true;
        }
        //pos13
        if (other.gameObject.tag == "Pos13")
        {
            pos13trig = true;
        }
        //pos14
        if (other.gameObject.tag == "Pos14")
        {
            pos14trig = true;
        }
        //pos15
        if (other.gameObject.tag == "Pos15")
        {
            pos15trig = true;
        }
        //pos16
        if (other.gameObject.tag == "Pos16")
        {
            pos16trig = true;
        }
        //pos17
        if (other.gameObject.tag == "Pos17")
        {
            pos17trig = true;
        }
        //pos18
        if (other.gameObject.tag == "Pos18")
        {
            pos18trig = true;
        }
        //pos19
        if (other.gameObject.tag == "Pos19")
        {
            pos19trig = true;
        }
        //pos20
        if (other.gameObject.tag == "Pos20")
        {
            pos20trig = true;
        }
        //pos21
        if (other.gameObject.tag == "Pos21")
        {
            pos21trig = true;
        }
        //pos22
        if (other.gameObject.tag == "Pos22")
        {
            pos22trig = true;
        }
        //pos23
        if (other.gameObject.tag == "Pos23")
        {
            pos23trig = true;
        }
        //pos24
        if (other.gameObject.tag == "Pos24")
        {
            pos24trig = true;
        }
        //pos25
        if (other.gameObject.tag == "Pos25")
        {
            pos25trig = true;
        }
        //pos26
        if (other.gameObject.tag == "Pos26")
        {
            pos26trig = true;
        }
        //pos27
        if (other.gameObject.tag == "Pos27")
        {
            pos27trig = true;
        }
        //pos28
        if (other.gameObject.tag == "Pos28")
        {
            pos28trig = true;
        }
        //pos29
        if (other.gameObject.tag == "Pos29")
        {
            pos29trig = true;
        }
        //pos30
        if (other.gameObject.tag == "Pos30")
        {
            pos30trig = true;
        }
        //pos31
        if (other.gameObject.tag == "Pos31")
        {
            pos31trig = true;
        }
        //pos32
        if (other.gameObject.tag == "Pos32")
        {
            pos32trig = true;
        }
        //pos33
        if (other.gameObject.tag == "Pos33")
        {
            pos33trig = true;
        }
        //pos34
        if (other.gameObject.tag == "Pos34")
        {
            pos34trig = true;
        }
        //pos35
        if (other.gameObject.tag == "Pos35")
        {
            pos35trig = true;
        }
        //pos36
        if (other.gameObject.tag == "Pos36")
        {
            pos36trig = true;
        }
        //pos37
        if (other.gameObject.tag == "Pos37")
        {
            pos37trig = true;
        }
        //pos38
        if (other.gameObject.tag == "Pos38")
        {
            pos38trig = true;
        }
        //pos39
        if (other.gameObject.tag == "Pos39")
        {
            pos39trig = true;
        }
        //pos40
        if (other.gameObject.tag == "Pos40")
        {
            pos40trig = true;
        }
        //pos41
        if (other.gameObject.tag == "Pos41")
        {
            pos41trig = true;
        }
        //pos42
        if (other.gameObject.tag == "Pos42")
        {
            pos42trig = true;
        }
        //pos43
        if (other.gameObject.tag == "Pos43")
        {
            pos43trig = true;
        }
        //pos44
        if (other.gameObject.tag == "Pos44")
        {
            pos44trig = true;
        }
        //pos45
        if (other.gameObject.tag == "Pos45")
        {
            pos45trig = true;
        }
        //pos46
        if (other.gameObject.tag == "Pos46")
        {
            // Zone 46 is the last tag checked, so a tag such as "Pos47" falls through every
            // branch.
            pos46trig = true;
        }


    }
    /// <summary>
    /// Clears the flag of the zone being left, the mirror of OnTriggerEnter. If two overlapping
    /// colliders share one tag, leaving either one clears the flag while the other is still
    /// touched, because a single bool does not count contacts.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        //pos1
        if (other.gameObject.tag == "Pos1")
        {
            // Once this is false, the zone 1 check in Update stops firing.
            pos1trig = false;
        }
        //pos2
        if (other.gameObject.tag == "Pos2")
        {
            pos2trig = false;
        }
        //pos3
        if (other.gameObject.tag == "Pos3")
        {
            pos3trig = false;
        }
        //pos4
        if (other.gameObject.tag == "Pos4")
        {
            pos4trig = false;
        }
        //pos5
        if (other.gameObject.tag == "Pos5")
        {
            pos5trig = false;
        }
        //pos6
        if (other.gameObject.tag == "Pos6")
        {
            pos6trig = false;
        }
        //pos7
        if (other.gameObject.tag == "Pos7")
        {
            pos7trig = false;
        }
        //pos8
        if (other.gameObject.tag == "Pos8")
        {
            pos8trig = false;
        }
        //pos9
        if (other.gameObject.tag == "Pos9")
        {
            pos9trig = false;
        }
        //pos10
        if (other.gameObject.tag == "Pos10")
        {
            pos10trig = false;
        }
        //pos11
        if (other.gameObject.tag == "Pos11")
        {
            pos11trig = false;
        }
        //pos12
        if (other.gameObject.tag == "Pos12")
        {
            pos12trig = false;
        }
        //pos13
        if (other.gameObject.tag == "Pos13")
        {
            pos13trig = false;
        }
        //pos14
        if (other.gameObject.tag == "Pos14")
        {
            pos14trig = false;
        }
        //pos15
        if (other.gameObject.tag == "Pos15")
        {
            pos15trig = false;
        }
        //pos16
        if (other.gameObject.tag == "Pos16")
        {
            pos16trig = false;
        }
        //pos17
        if (other.gameObject.tag == "Pos17")
        {
            pos17trig = false;
        }
        //pos18
        if (other.gameObject.tag == "Pos18")
        {
            pos18trig = false;
        }
        //pos19
        if (other.gameObject.tag == "Pos19")
        {
            pos19trig = false;
        }
        //pos20
        if (other.gameObject.tag == "Pos20")
        {
            pos20trig = false;
        }
        //pos21
        if (other.gameObject.tag == "Pos21")
        {
            pos21trig = false;
        }
        //pos22
        if (other.gameObject.tag == "Pos22")
        {
            pos22trig = false;
        }
        //pos23
        if (other.gameObject.tag == "Pos23")
        {
            pos23trig = false;
        }
        //pos24
        if (other.gameObject.tag == "Pos24")
        {
            pos24trig = false;
        }
        //pos25
        if (other.gameObject.tag == "Pos25")
        {
            pos25trig = false;
        }
        //pos26
        if (other.gameObject.tag == "Pos26")
        {
            pos26trig = false;
        }
        //pos27
        if (other.gameObject.tag == "Pos27")
        {
            pos27trig = false;
        }
        //pos28
        if (other.gameObject.tag == "Pos28")
        {
            pos28trig = false;
        }
        //pos29
        if (other.gameObject.tag == "Pos29")
        {
            pos29trig = false;
        }
        //pos30
        if (other.gameObject.tag == "Pos30")
        {
            pos30trig = false;
        }
        //pos31
        if (other.gameObject.tag == "Pos31")
        {
            pos31trig = false;
        }
        //pos32
        if (other.gameObject.tag == "Pos32")
        {
            pos32trig = false;
        }
        //pos33
        if (other.gameObject.tag == "Pos33")
        {
            pos33trig = false;
        }
        //pos34
        if (other.gameObject.tag == "Pos34")
        {
            pos34trig = false;
        }
        //pos35
        if (other.gameObject.tag == "Pos35")
        {
            pos35trig = false;
        }
        //pos36
        if (other.gameObject.tag == "Pos36")
        {
            pos36trig = false;
        }
        //pos37
        if (other.gameObject.tag == "Pos37")
        {
            pos37trig = false;
        }
        //pos38
        if (other.gameObject.tag == "Pos38")
        {
            pos38trig = false;
        }
        //pos39
        if (other.gameObject.tag == "Pos39")
        {
            pos39trig = false;
        }
        //pos40
        if (other.gameObject.tag == "Pos40")
        {
            pos40trig = false;
        }
        //pos41
        if (other.gameObject.tag == "Pos41")
        {
            pos41trig = false;
        }
        //pos42
        if (other.gameObject.tag == "Pos42")
        {
            pos42trig = false;
        }
        //pos43
        if (other.gameObject.tag == "Pos43")
        {
            pos43trig = false;
        }
        //pos44
        if (other.gameObject.tag == "Pos44")
        {
            pos44trig = false;
        }
        //pos45
        if (other.gameObject.tag == "Pos45")
        {
            pos45trig = false;
        }
        //pos46
        if (other.gameObject.tag == "Pos46")
        {
            // Clearing the last flag here keeps zone 46 in step with the enter branch above.
            pos46trig = false;
        }

    }
}
