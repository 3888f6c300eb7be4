/*
 * While exactly one object sits under parentPickUp, its tag is shown as the item name in the
 * prompt; with no child or several, the text keeps its last value.
 */
using UnityEngine;
using TMPro;

public class DialogueText : MonoBehaviour
{
    [SerializeField] private GameObject parentPickUp;
    [SerializeField] private TMP_Text dialogueText;
    string pickUpName;

    void Update()
    {
        //if there is an object in PickUp, set pickUpName to its tag and update the text to reflect this
        if (parentPickUp.transform.childCount == 1)
        {
            pickUpName = parentPickUp.transform.GetChild(0).tag;
            dialogueText.text = "You found a  <color=green>" + pickUpName + "</color>. Add to inventory?";
        }

    }
}
