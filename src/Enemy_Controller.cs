using UnityEngine;

public class Enemy_Controller : MonoBehaviour
{
    #region Observer

    private bool playerInsight = false;
    public bool Insight
    {
        get { return playerInsight; }
        set
        {
            playerInsight = value;
            if (playerInsight)
            {

            }
        }
    }
    #endregion

    public float enemySpeed = 3f;
    /// <summary>
    /// This is static, so the last enemy to run Start sets the charge speed for every enemy. For
    /// example, 3 × a moveSpeed of 2 gives 6 units per second.
    /// </summary>
    public static float chargeSpeed;

    // Start is called before the first frame update
    void Start()
    {
        chargeSpeed = enemySpeed * Game_Controller_2.moveSpeed;//variable to hold our speed
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // Nothing in this class sets the flag back to false, so once an enemy sees the player it
        // keeps charging.
        if (playerInsight)
        {
            enemyMove();
        }
    }

    // Enemy goes Automatic forwards.
    void enemyMove()
    {
        // The enemy moves toward negative x in its parent's space, scaled by frame time.
        transform.localPosition = new Vector2(transform.localPosition.x - (chargeSpeed * Time.deltaTime), transform.localPosition.y);
        //charge frwards
    }

}
