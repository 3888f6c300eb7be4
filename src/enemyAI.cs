/*
 * The enemy's view cone; managerController narrows it while the player crouches.
 */
using UnityEngine;

public class enemyAI : MonoBehaviour
{
    public float viewAngle;
    public float viewRadius;
}
