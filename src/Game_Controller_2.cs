/*
 * At Start, copies inspector speed and respawn settings into static fields and clears goal, so
 * other scripts, such as the camera reading moveSpeed, share per-scene values.
 */
using UnityEngine;

public class Game_Controller_2 : MonoBehaviour
{
    public static bool finished;
    public static bool goal;
    public float globalSpeed = 1.0f;
    public static float moveSpeed;
    public static float newSpeed;
    public float respawnTime = 2.0f;
    public static float spawningTime;
    public static float spawnAnimationTime = 0.5f;

    // Use this for initialization
    void Start()
    {
        goal = false;
        moveSpeed = globalSpeed;
        newSpeed = globalSpeed;
        spawningTime = respawnTime;
    }
}
