using UnityEngine;

public class PickUpItems : MonoBehaviour
{
    [SerializeField] GameObject knife;
    [SerializeField] GameObject handle;
    [SerializeField] GameObject rock;
    [SerializeField] GameObject remote;
    [SerializeField] GameObject parentPickUp;
    [SerializeField] GameObject inventory;
    [SerializeField] GameObject dialogue;

    private void Update() 
    {
        // The childCount check allows one preview at a time. A new one can spawn only after
        // AddToInventoryReworked moves the preview into a slot or No destroys it.
        if (Input.GetKeyDown(KeyCode.Keypad1) && parentPickUp.transform.childCount == 0)
        { 
            GameObject addKnife = Instantiate (knife, new Vector3(0,0,0), Quaternion.identity);
            addKnife.transform.parent = parentPickUp.transform;
            // Setting the world position after parenting puts the copy at the parent's origin.
            addKnife.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
            // The 75 scale is local, so the final size depends on the parent's scale.
            addKnife.GetComponent<Transform>().localScale = new Vector3(75, 75, 75);
            dialogue.SetActive(true);
        }
        if (Input.GetKeyDown(KeyCode.Keypad2) && parentPickUp.transform.childCount == 0)
        { 
            GameObject addHandle = Instantiate (handle, new Vector3(0,0,0), Quaternion.identity);
            addHandle.transform.parent = parentPickUp.transform;
            addHandle.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
            addHandle.GetComponent<Transform>().localScale = new Vector3(75, 75, 75);
            dialogue.SetActive(true);
        }
        if (Input.GetKeyDown(KeyCode.Keypad3) && parentPickUp.transform.childCount == 0)
        { 
            GameObject addRock = Instantiate (rock, new Vector3(0,0,0), Quaternion.identity);
            addRock.transform.parent = parentPickUp.transform;
            addRock.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
            addRock.GetComponent<Transform>().localScale = new Vector3(75, 75, 75);
            dialogue.SetActive(true);
        }
        if (Input.GetKeyDown(KeyCode.Keypad4) && parentPickUp.transform.childCount == 0)
        { 
            GameObject addRemote = Instantiate (remote, new Vector3(0,0,0), Quaternion.identity);
            addRemote.transform.parent = parentPickUp.transform;
            addRemote.GetComponent<Transform>().position = parentPickUp.GetComponent<Transform>().position;
            addRemote.GetComponent<Transform>().localScale = new Vector3(75, 75, 75);
            dialogue.SetActive(true);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        { 
            // FindGameObjectWithTag only finds active objects, so a hidden options menu falls
            // through to closing the inventory.
            if (GameObject.FindGameObjectWithTag("Options Menu") != null)
            {
                GameObject.FindGameObjectWithTag("Options Menu").SetActive(false);
            }
            else
            {
                inventory.SetActive(false);
            }
        }
        if (Input.GetKeyDown(KeyCode.I))
        { 
            inventory.SetActive(true);
        }
    }
}
