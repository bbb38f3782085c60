/*
 * Raises the shared score multiplier as the egg count passes four inspector thresholds, which
 * Start copies into statics; the collision code resets the multiplier and count after a non-fatal
 * hit.
 */
using UnityEngine;

public class Score_Multiplicator : MonoBehaviour
{
    public static int eggCounter = 0;

    public static int x2 = 2;
    public static int x4 = 4;
    public static int x8 = 8;
    public static int x16 = 16;
    public static int x32 = 32;
    public static int x64 = 64;
    public static int multiplicator = 1;

    public static int condition1;
    public int conditionLimit1;

    public static int condition2;
    public int conditionLimit2;

    public static int condition3;
    public int conditionLimit3;

    public static int condition4;
    public int conditionLimit4;

    void Start()
    {
        condition1 = conditionLimit1;
        condition2 = conditionLimit2;
        condition3 = conditionLimit3;
        condition4 = conditionLimit4;
    }

    public void activateMultiplicator()
    {
        // The checks run in ascending order and the last one met wins, so the limits must ascend:
        // with 5, 10, 20 and 40, twelve eggs give x4. Below the first limit nothing changes.
        if (eggCounter >= condition1)
        {
            multiplicator = x2;
        }
        if (eggCounter >= condition2)
        {
            multiplicator = x4;
        }
        if (eggCounter >= condition3)
        {
            multiplicator = x8;
        }
        if (eggCounter >= condition4)
        {
            multiplicator = x16;
        }
    }
}
