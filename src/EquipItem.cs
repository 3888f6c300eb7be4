/*
 * Each frame, if some object is tagged Equipping and hasRun is false, this clones it as Equipped
 * Item under this object at scale 50 and retags the source Equipt. hasRun resets once no object
 * carries that tag.
 */
using UnityEngine;

public class EquipItem : MonoBehaviour
{
    bool hasRun;

    void Update()
    {
        //checks if the equipping tag has been assigned
        if (GameObject.FindGameObjectWithTag("Equipping") && hasRun == false)
        {
            //acts as a prefab and instantiates and names the current game object
            GameObject newItem = Instantiate(GameObject.FindGameObjectWithTag("Equipping"), new Vector3(0, 0, 0), Quaternion.identity);
            newItem.name = "Equipped Item";
            newItem.transform.parent = gameObject.transform;
            newItem.transform.position = gameObject.transform.position;
            newItem.transform.localScale = new Vector3(50, 50, 50);
            //once the game object has been published to the current equipped tag, the equip tag is deleted and the hasRun flag
            //is adjusted to true as the equip has been done
            GameObject.FindGameObjectWithTag("Equipping").tag = "Equipt";
            hasRun = true;
        }

        // Comparing to false uses Unity's object-to-bool conversion, which is true when no tagged
        // object is found.
        if (GameObject.FindGameObjectWithTag("Equipping") == false)
        {
            hasRun = false;
        }
    }
}
