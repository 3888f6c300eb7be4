/*
 * Chains the opening cutscenes: Start hides the player and starts CS1. When cutsceneActivator goes
 * inactive, CS1 is swapped for CS2. When cutsceneActivatorCS2End goes inactive, CS2 ends and the
 * player returns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Scene1CS : MonoBehaviour
{
    public GameObject cS1PlayAct;
    public GameObject cS2PlayAct;
    public GameObject cS3PlayAct;
    public GameObject cutsceneActivator;
    public GameObject cutsceneActivatorCS2End;
    public GameObject player;
    private bool hasRun;
    private bool hasRun2;

    // Start is called before the first frame update
    void Start()
    {
        player.SetActive(false);
        cS1PlayAct.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {
        if (!cutsceneActivator.activeInHierarchy && !hasRun2)
        {
            cS1PlayAct.SetActive(false);
            cS2PlayAct.SetActive(true);
            hasRun2 = true;
        }

            // This step does not wait for the first one and is guarded only by hasRun, so an
            // inactive CS2End activator brings the player back on the first frame.
            if (!cutsceneActivatorCS2End.activeInHierarchy && !hasRun)
            {
                player.SetActive(true);
                cS2PlayAct.SetActive(false);
                hasRun = true;
            }
        }
}
