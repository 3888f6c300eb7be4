/*
 * Turns overlap with tagged pickup triggers into flags, and on an E press spawns a fresh copy of
 * the matching object into the holder parentPickUp, which holds one item at a time. OnTriggerEnter
 * and OnTriggerExit keep the four flags in step with what the player stands in, and Update reads
 * them each frame. The same Update also closes the options menu or the inventory on Escape and
 * opens the inventory on I.
 */
using UnityEngine;

public class ItemPickUpVelrelorTest : MonoBehaviour
{
    [SerializeField] private GameObject knife;
    public bool knifetrigger;

    [SerializeField] private GameObject handle;
    public bool handletrigger;

    [SerializeField] private GameObject rock;
    public bool rocktrigger;

    [SerializeField] private GameObject remote;
    public bool remotetrigger;

    [SerializeField] private GameObject parentPickUp;
    [SerializeField] private GameObject inventory;
    [SerializeField] private GameObject dialogue;

    // Update is called once per frame
    void Update()
    {
        // Branches run in knife, handle, rock, remote order; if two flags are set on the same E
        // press, the first spawned item is parented at once, so the later checks see childCount 1
        // and spawn nothing.
        if(knifetrigger && Input.GetKeyDown(KeyCode.E))
        {
            // Nothing in this script empties the holder, so while it has a child every pickup is
            // skipped.
            if(parentPickUp.transform.childCount == 0)
            {
                GameObject currentKnife = Instantiate(knife, new Vector3(0,0,0), Quaternion.identity);
                // Assigning transform.parent keeps the world position from the origin spawn, so
                // the next line snaps the copy onto the holder; the localScale of 75 is then
                // relative to the holder's own scale.
                currentKnife.transform.parent = parentPickUp.transform;
                currentKnife.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
                currentKnife.GetComponent<Transform>().localScale = new Vector3(75f, 75f, 75f);
                // The dialogue object is shown on each successful pickup and this script never
                // hides it.
                dialogue.SetActive(true);
            }
        }
        if(handletrigger && Input.GetKeyDown(KeyCode.E))
        {
            if(parentPickUp.transform.childCount == 0)
            {
                GameObject currentHandle = Instantiate(handle, new Vector3(0,0,0), Quaternion.identity);
                currentHandle.transform.parent = parentPickUp.transform;
                currentHandle.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
                currentHandle.GetComponent<Transform>().localScale = new Vector3(75f, 75f, 75f);
                dialogue.SetActive(true);
            }
        }
        if(rocktrigger && Input.GetKeyDown(KeyCode.E))
        {
            if(parentPickUp.transform.childCount == 0)
            {
                GameObject currentRock = Instantiate(rock, new Vector3(0,0,0), Quaternion.identity);
                currentRock.transform.parent = parentPickUp.transform;
                currentRock.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
                currentRock.GetComponent<Transform>().localScale = new Vector3(75f, 75f, 75f);
                dialogue.SetActive(true);
            }
        }
        if(remotetrigger && Input.GetKeyDown(KeyCode.E))
        {
            if(parentPickUp.transform.childCount == 0)
            {
                GameObject currentRemote = Instantiate(remote, new Vector3(0,0,0), Quaternion.identity);
                currentRemote.transform.parent = parentPickUp.transform;
                currentRemote.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
                currentRemote.GetComponent<Transform>().localScale = new Vector3(75f, 75f, 75f);
                dialogue.SetActive(true);
            }
        }

        
        if (Input.GetKeyDown (KeyCode.Escape)){
            // Will close out menu and go back to fps
            if(GameObject.FindGameObjectWithTag("Options Menu") != null)
            {
                GameObject.FindGameObjectWithTag("Options Menu").SetActive(false);
            }
            //Inventory open
            else
            {
                inventory.SetActive(false);
            }
        }
        
        if(Input.GetKeyDown (KeyCode.I))
        {
            inventory.SetActive(true);
        }
    }

    public void OnTriggerEnter(Collider other)
    {
        // Tags are compared one by one without else, so a collider with any other tag changes
        // nothing.
        if (other.gameObject.tag == "Knife")
        {
            knifetrigger = true;
        }
        if (other.gameObject.tag == "Handle")
        {
            handletrigger = true;
        }
        if (other.gameObject.tag == "Rock")
        {
            rocktrigger = true;
        }
        if (other.gameObject.tag == "Remote")
        {
            remotetrigger = true;
        }
    }

    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Knife")
        {
            knifetrigger = false;
        }
        if (other.gameObject.tag == "Handle")
        {
            handletrigger = false;
        }
        if (other.gameObject.tag == "Rock")
        {
            rocktrigger = false;
        }
        if (other.gameObject.tag == "Remote")
        {
            remotetrigger = false;
        }
    }
}
