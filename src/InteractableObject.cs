/*
 * Holds the display text, angle and scale that InteractableCollision applies.
 */
using UnityEngine;

public class InteractableObject : MonoBehaviour
{
    [SerializeField] public string intoText;
    [SerializeField] public Vector3 prefabAngle;
    [SerializeField] public Vector3 prefabScale;
}
