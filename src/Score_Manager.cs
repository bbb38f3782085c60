/*
 * Awake copies the inspector score gain and loss into the statics that collisions and egg pickups
 * use, and each physics step writes the current score to this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score_Manager : MonoBehaviour
{
    public int scoreSetting = 100;
    public static int scoreValue = 100;
    public static int score = 0;

    public int scoreLoss = 200;
    public static int scoreLost = 200;

    private Text scoreView;
    public static int scoreLimit = 0;

    void Awake()
    {
        scoreLost = scoreLoss;
        scoreValue = scoreSetting;
        scoreView = GetComponent<Text>();
    }

    void FixedUpdate()
    {
        scoreView.text = "Score: " + score;
    }
}
