/*
 * Copies the slot's tag into isFull each frame. While the slot is full, its item spins when the
 * slot's button is selected and is reset to no rotation otherwise.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class ItemSlot : MonoBehaviour
{
    public bool isFull;
    public bool isEquipt;
    public bool isFirst;
    public GameObject child;

    [SerializeField] GameObject buttonChild;
    [SerializeField] private Vector3 rotation;

    private void Update()
    {
        // The item is the second child, so a slot with fewer than two children makes GetChild
        // throw.
        child = gameObject.transform.GetChild(1).gameObject;

        if (tag == "Full")
        {
            isFull = true;
        } else 
        {
            isFull = false;  
        }
        if (isFull)
        {
            if (EventSystem.current.currentSelectedGameObject == buttonChild)
            {
                // rotation is in degrees per second; multiplying by Time.deltaTime keeps the speed
                // independent of frame rate.
                child.GetComponent<Transform>().Rotate(rotation * Time.deltaTime);
            }  else 
            {
               
                child.GetComponent<Transform>().rotation =  Quaternion.Euler(0,0, 0);
            }
        }
    }
}
