/*
 * Plays CS4 with the player hidden from Start; once cutsceneActivator goes inactive, CS4 stops and
 * the player is shown, and hasRun keeps that from happening more than once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene2CS : MonoBehaviour
{
    public GameObject cS4PlayAct;
    public GameObject player;
    public GameObject cutsceneActivator;
    private bool hasRun;

    // Start is called before the first frame update
    void Start()
    {
        player.SetActive(false);
        cS4PlayAct.SetActive(true);

    }

    // Update is called once per frame
    void Update()
    {
        if (!cutsceneActivator.activeInHierarchy && !hasRun)
        {
            cS4PlayAct.SetActive(false);
            player.SetActive(true);
            hasRun = true;
        }
        }
    }
