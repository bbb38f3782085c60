/*
 * Holds a table of lane heights and, when the scene starts, moves the shared static lane from
 * LANE3 to LANE2. Because the lane is static, every instance sees the same value, and a later
 * Start finds LANE2 already set and leaves it.
 */
using System.Collections.Generic;
using UnityEngine;

public class Enemy_movement : MonoBehaviour
{
    public GameObject enemy;
    public static LANES enemypositionlane = LANES.LANE3;

    private Dictionary<LANES, float> lane;

    public Enemy_movement()
    {
        // Lanes are two units apart, from 4 for LANE1 down to -4 for LANE5, with LANE3 at 0.
        lane = new Dictionary<LANES, float>()
        {
            { LANES.LANE1, 4f},
            {LANES.LANE2,2f },
            {LANES.LANE3,0f },
            {LANES.LANE4,-2f },
            {LANES.LANE5,-4f },
        };
    }
    void Start()//Executed at the start of the scene
    {
        Movingenemyup();
    }

    void Movingenemyup()
    {
        if (enemypositionlane == LANES.LANE3)
        {
            enemypositionlane = LANES.LANE2;
        }
    }
    void Update()
    {

    }
}
