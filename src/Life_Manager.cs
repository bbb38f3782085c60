/*
 * Hides the three life icons as the shared lifeCounter falls, and puts the counter back to 3 while
 * aliveAgain is set, checking both every frame. Start copies the inspector lifeLoss into the
 * static lifeLost that collisions subtract.
 */
using UnityEngine;

public class Life_Manager : MonoBehaviour
{
    public GameObject firstLife;
    public GameObject secondLife;
    public GameObject thirdLife;

    public static int lifeCounter = 3;
    public static bool aliveAgain;
    private bool firstAlive = true;
    private bool secondAlive = true;
    private bool thirdAlive = true;

    public int lifeLoss = 1;
    public static int lifeLost = 1;

    // Use this for initialization
    void Start()
    {
        lifeLost = lifeLoss;
        aliveAgain = false;
    }

    void Update()
    {
        deathCounter();
        resetLife();
    }

    void deathCounter()
    {
        // The checks are cumulative: at lifeCounter 1 the third and second icons are hidden, and
        // at 0 or below all three are.
        if (lifeCounter <= 2)
        {
            thirdAlive = false;
            thirdLife.SetActive(thirdAlive);
        }
        if (lifeCounter <= 1)
        {
            secondAlive = false;
            secondLife.SetActive(secondAlive);
        }
        if (lifeCounter <= 0)
        {
            firstAlive = false;
            firstLife.SetActive(firstAlive);
        }
    }

    void resetLife()
    {
        if (aliveAgain == true)
        {
            firstAlive = true;
            secondAlive = true;
            thirdAlive = true;
            lifeCounter = 3;
        }
    }
}
