/*
 * Which doors are open, by door tag; the door the player last came to, which items are used on;
 * and how many motor boxes have been fixed.
 */
using System.Collections.Generic;
using UnityEngine;

public class DoorsState : MonoBehaviour
{
    public Dictionary<string, bool> doorManager = new Dictionary<string, bool>();
    public GameObject currentDoor;
    public int motorCount;
}
