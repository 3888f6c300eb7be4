/*
 * While the player stands in an "Interactable" trigger, a copy of that object is kept ready.
 * Pressing E parents the copy under the display model and moves it and its first child onto the UI
 * layer. It then applies the scale, angle and text from the copy's InteractableObject and shows
 * the display panel. Leaving the trigger destroys the copy.
 */
using UnityEngine;
using TMPro;

public class InteractableCollision : MonoBehaviour
{
    [SerializeField] GameObject interactDisplay;
    [SerializeField] GameObject interactDisplayModel;
    [SerializeField] TMP_Text interactDisplayText;

    private GameObject modelDisplay;
    
    private bool activeTrigger;

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.E) && activeTrigger)
        {
            Display();
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Interactable")
        {
            activeTrigger = true;
            // The copy of an interactable the player has not left yet goes first.
            Destroy(modelDisplay);
            // Instantiate copies the whole object, so the copy still carries the
            // InteractableObject component that Display reads.
            modelDisplay = Instantiate(other.gameObject, new Vector3(0, 0, 0), Quaternion.identity);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Interactable")
        {
            activeTrigger = false;
            Destroy(modelDisplay);
        }
    }

    private void Display()
    {
        interactDisplay.SetActive(true);
        modelDisplay.transform.SetParent(interactDisplayModel.transform, false);
        // Only the copy and its first child move to the UI layer; any deeper children keep their
        // layer.
        modelDisplay.layer = LayerMask.NameToLayer("UI");
        modelDisplay.transform.GetChild(0).gameObject.layer = LayerMask.NameToLayer("UI");
        // The values come from the copy's own InteractableObject, so each interactable sets its
        // own look in the panel.
        modelDisplay.transform.GetChild(0).GetComponent<Transform>().localScale = modelDisplay.GetComponent<InteractableObject>().prefabScale;
        modelDisplay.transform.GetChild(0).GetComponent<Transform>().eulerAngles = modelDisplay.GetComponent<InteractableObject>().prefabAngle;
        interactDisplayText.text = modelDisplay.GetComponent<InteractableObject>().intoText;
    }
}
