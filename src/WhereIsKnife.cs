/*
 * Sits on the game canvas and records what the endings check: whether the knife is in the
 * inventory and whether all three motor boxes have been fixed.
 */
using UnityEngine;

public class WhereIsKnife : MonoBehaviour
{
    public bool knifeInInvent;
    public bool motorBoxComplete;
}
