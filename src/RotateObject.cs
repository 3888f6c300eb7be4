/*
 * Spins this object by rotation degrees per second, but only while any UI object is selected and
 * its parent is named "Pick Up Manager".
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class RotateObject : MonoBehaviour
{
    [SerializeField]private Vector3 rotation;

    private void Update() 
    {
        // A Unity object converts to false when it is null or destroyed, so this checks that
        // something is selected.
        if (EventSystem.current.currentSelectedGameObject && transform.parent.name == "Pick Up Manager")
        {
            gameObject.GetComponent<Transform>().Rotate(rotation * Time.deltaTime);
        }
    }
}
