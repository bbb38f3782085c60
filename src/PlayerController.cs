/*
 * Moves the player between five fixed vertical lanes and applies the results of collisions. Update
 * counts the shared countdownStart down; once it is at 0.5, FixedUpdate clears the velocity and
 * changeLane reads W/S or the arrow keys, picks a neighbouring lane, and drives toward it until
 * within 0.001, then snaps. Child collider scripts relay trigger enters and exits with their
 * position, and currentCollider makes each touching object count once. Frontal hits and enemy side
 * hits cost a life and score; obstacle side hits push the player one lane away from the hit side.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerController : MonoBehaviour {

    private Rigidbody2D rb2D;
    public float acceleration;
    public float changeSpeed;

    static public Vector2 verticalDirection = Vector2.zero;
    /// <summary>
    /// newPositionLane is the target and currentPositionLane the lane last reached; when they are
    /// equal the player is idle and new input is accepted.
    /// </summary>
    static public LANES newPositionLane = LANES.LANE3;
    static public LANES currentPositionLane = LANES.LANE3;

    private Vector2 toNewLane;

    public static bool GameOverOn = false;
    public static bool respawnOn = false;
    public static bool stopMove = false;

    /// <summary>
    /// Seconds left in the start countdown, starting at 4; lane movement, camera scroll and pausing
    /// begin at 0.5.
    /// </summary>
    public static float countdownStart = 4f;
    public static float respawnSpeed = 0.0f;

    Animator PlayerAnim;
    private bool startEat;
    private bool checkEatingOn;
    private float AnimTimer = 0.3f;
    public static int internEggCounter;
    public AudioClip[] audioClip;

    public static bool checkDriveSound;

    void Start ()
    {
        checkDriveSound = true;
        Cursor.visible = false;
        rb2D = GetComponent<Rigidbody2D>();

        PlayerAnim = GetComponent<Animator>();
        startEat = false;
        PlayerAnim.SetBool("EatStart", startEat);
    }

    void FixedUpdate()
    {
        if (countdownStart <= 0.5)
        {
            // Velocity is rebuilt from zero every step, so the additions in changeLane never
            // accumulate and the player stays still when no lane change is pending.
            rb2D.velocity = Vector2.zero;
            changeLane();
        }
    }

    // Update is called once per frame
    void Update ()
    {
        if (countdownStart >= 0)
        {
            countdownStart = countdownStart - Time.deltaTime;
        }
        if(checkEatingOn)
        {
            eatingAnimation();
        }
    }

    void changeLane()
    {
        CheckForPlayerInput();
        // Vertical offset to the target lane; for example, at y 0.5 heading to LANE2 at 2.0 it is
        // (0, 1.5).
        toNewLane = new Vector2(0, lane[newPositionLane] - transform.position.y);

        float distanceToLane = toNewLane.magnitude;
        if (distanceToLane > 0.001f)
        {
            // Past the new lane, the player is moved back onto it in one step.
            if (Vector2.Dot(toNewLane, verticalDirection) < 0)
            {
                // For example, at y 2.1 moving up to LANE2 at 2.0 with a 0.02 step, the offset is
                // -0.1 and the added velocity is -5.
                rb2D.velocity = rb2D.velocity + toNewLane / Time.fixedDeltaTime;
            }
            else
            {
                rb2D.velocity = rb2D.velocity + verticalDirection * changeSpeed;
            }
        }
        else if (distanceToLane <= 0.001f)
        {
            // On arrival the lanes match again, which re-enables input, and setting y exactly
            // removes the residual under 0.001.
            currentPositionLane = newPositionLane;
            transform.position = new Vector2(transform.position.x, lane[newPositionLane]);
        }
    }

    public void RelayObstacleCollisionEnter(GameObject obstacle, ColliderPosition position)
    {
        // Each object is handled once while it stays in currentCollider, so two child colliders
        // touching the same object do not cost two lives; the first position to report wins.
        if (!currentCollider.ContainsKey(obstacle))
        {
            currentCollider.Add(obstacle, position);
            switch (position) {
                case ColliderPosition.FRONT:
                    FrontalCollision();
                    break;
                case ColliderPosition.UPPER:
                case ColliderPosition.LOWER:
                    SideCollisionObstacle(position);
                    break;
            }
        }
    }

    public void RelayObstacleCollisionExit(GameObject obstacle, ColliderPosition position)
    {
        if (currentCollider.ContainsKey(obstacle))
        {
            currentCollider.Remove(obstacle);
        }
    }

    public void RelayEnemyCollisionEnter(GameObject enemy, ColliderPosition position)
    {
        if (!currentCollider.ContainsKey(enemy))
        {
            currentCollider.Add(enemy, position);
            switch (position)
            {
                case ColliderPosition.FRONT:
                    FrontalCollision();
                    break;
                case ColliderPosition.UPPER:
                case ColliderPosition.LOWER:
                    SideCollisionEnemy(position);
                    break;
            }
        }
    }

    public void RelayEnemyCollisionExit(GameObject enemy, ColliderPosition position)
    {
        if (currentCollider.ContainsKey(enemy))
        {
            currentCollider.Remove(enemy);
        }
    }

    void FrontalCollision()
    {
        Debug.Log("Frontal Collision");

        // With lifeLost above 1 the counter can skip past 0, which is game over too.
        Life_Manager.lifeCounter = Life_Manager.lifeCounter - Life_Manager.lifeLost;
        Score_Manager.score = Score_Manager.score - Score_Manager.scoreLost;
        scoreUnderLimit();

        // For example, with lifeLost 1 a hit at lifeCounter 1 freezes time and ends the game,
        // while a hit at 3 leaves 2, flags a respawn and resets the multiplier.
        if (Life_Manager.lifeCounter <= 0)
        {
            Time.timeScale = 0f;
            GameOverOn = true;
        }
        if (Life_Manager.lifeCounter > 0)
        {
            respawnOn = true;
            Score_Multiplicator.multiplicator = 1;
            Score_Multiplicator.eggCounter = 0;
        }
    }

    void SideCollisionObstacle(ColliderPosition position)
    {
        // Taking the target as the current lane makes the push step from where the player was
        // heading: if the player is moving up from LANE3 to LANE2 and is hit on the upper side,
        // the target becomes LANE3 again.
        currentPositionLane = newPositionLane;

        if (position == ColliderPosition.UPPER)
        {
            LaneTargeterDownwards();
        }
        else if (position == ColliderPosition.LOWER)
        {
            LaneTargeterUpwards();
        }
    }

    void SideCollisionEnemy(ColliderPosition position)
    {
        // Enemy side hits always cost a life and score, with the same outcome for the upper and
        // lower sides; the lane target is kept, but marking it reached lets input pick a new lane
        // at once.
        Life_Manager.lifeCounter = Life_Manager.lifeCounter - Life_Manager.lifeLost;
        currentPositionLane = newPositionLane;

        if (position == ColliderPosition.UPPER)
        {
            Score_Manager.score = Score_Manager.score - Score_Manager.scoreLost;
            scoreUnderLimit();

            if (Life_Manager.lifeCounter <= 0)
            {
                Time.timeScale = 0f;
                GameOverOn = true;
            }
            if (Life_Manager.lifeCounter > 0)
            {
                respawnOn = true;
                Score_Multiplicator.multiplicator = 1;
                Score_Multiplicator.eggCounter = 0;
            }
        }
        else if (position == ColliderPosition.LOWER)
        {
            Score_Manager.score = Score_Manager.score - Score_Manager.scoreLost;
            scoreUnderLimit();

            if (Life_Manager.lifeCounter <= 0)
            {
                Time.timeScale = 0f;
                GameOverOn = true;
            }
            if (Life_Manager.lifeCounter > 0)
            {
                respawnOn = true;
                Score_Multiplicator.multiplicator = 1;
                Score_Multiplicator.eggCounter = 0;
            }
        }
    }

    void LaneTargeterUpwards()
    {
        // There is no LANE1 case, so at the top lane the target and direction stay unchanged.
        switch (currentPositionLane) {
            case LANES.LANE2:
                newPositionLane = LANES.LANE1;
                verticalDirection = Vector2.up;
                break;
            case LANES.LANE3:
                newPositionLane = LANES.LANE2;
                verticalDirection = Vector2.up;
                break;
            case LANES.LANE4:
                newPositionLane = LANES.LANE3;
                verticalDirection = Vector2.up;
                break;
            case LANES.LANE5:
                newPositionLane = LANES.LANE4;
                verticalDirection = Vector2.up;
                break;
        }
    }

    void LaneTargeterDownwards()
    {
        // No LANE5 case, so at the bottom lane nothing changes.
        switch (currentPositionLane)
        {
            case LANES.LANE1:
                newPositionLane = LANES.LANE2;
                verticalDirection = Vector2.down;
                break;
            case LANES.LANE2:
                newPositionLane = LANES.LANE3;
                verticalDirection = Vector2.down;
                break;
            case LANES.LANE3:
                newPositionLane = LANES.LANE4;
                verticalDirection = Vector2.down;
                break;
            case LANES.LANE4:
                newPositionLane = LANES.LANE5;
                verticalDirection = Vector2.down;
                break;
        }
    }

    private void CheckForPlayerInput()
    {
        // Up is checked first, so it wins when both keys are held; a held key starts another move
        // each time a lane is reached.
        if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.UpArrow))
        {
            if(currentPositionLane == newPositionLane && stopMove == false)
            {
                LaneTargeterUpwards();
            }
        }
        else if (Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow))
        {
            if (currentPositionLane == newPositionLane && stopMove == false)
            {
                LaneTargeterDownwards();
            }
        }
    }

    public void Respawn(LANES p_lane)
    {
        // Setting both lanes and zeroing the direction leaves no move pending; respawnOn is
        // cleared here.
        newPositionLane = p_lane;
        currentPositionLane = p_lane;
        verticalDirection = Vector2.zero;
        transform.position = new Vector2(transform.position.x, lane[newPositionLane]);
        respawnOn = false;
        checkDriveSound = true;
    }

    void scoreUnderLimit()
    {
        // For example, a score of 150 minus a scoreLost of 200 gives -50, which becomes 0 with
        // scoreLimit 0.
        if (Score_Manager.score <= Score_Manager.scoreLimit)
        {
            Score_Manager.score = 0;
        }
    }

    public void collectEgg()
    {
        startEat = true;
        checkEatingOn = true;
        internEggCounter++;
        Score_Multiplicator.eggCounter++;
        // PlayerCollisionDetection calls this before activateMultiplicator, so the egg that raises
        // the multiplier is scored at the old rate: with scoreValue 100 and multiplier 4 it adds
        // 400.
        Score_Manager.score = Score_Manager.score + Score_Manager.scoreValue * Score_Multiplicator.multiplicator;
    }

    void eatingAnimation()
    {
        startEat = true;
        PlayerAnim.SetBool("EatStart", startEat);

        AnimTimer = AnimTimer - Time.deltaTime;

        // The animation lasts 0.3 seconds from the first egg; an egg collected meanwhile sets the
        // flags again but does not restart the timer.
        if (AnimTimer <= 0 && startEat == true)
        {
            playSound(0);
            startEat = false;
            PlayerAnim.SetBool("EatStart", startEat);
            AnimTimer = 0.3f;
            checkEatingOn = false;
        }
    }

    void playSound(int _clip)
    {
        {
            // audioClip must hold at least one clip; index 0 is the clip played when the eating
            // animation ends.
            GetComponent<AudioSource>().clip = audioClip[_clip];
            GetComponent<AudioSource>().Play();
        }
    }

    /// <summary>
    /// Lane centre heights, 2 units apart, from LANE1 at the top to LANE5 at the bottom.
    /// </summary>
    private Dictionary<LANES, float> lane = new Dictionary<LANES, float>()
    {
        {LANES.LANE1, 4.0f},
        {LANES.LANE2, 2.0f},
        {LANES.LANE3, 0.0f},
        {LANES.LANE4, -2.0f},
        {LANES.LANE5, -4.0f},
    };

    /// <summary>
    /// Objects currently touching a child collider, each with the position that first reported it.
    /// </summary>
    private Dictionary<GameObject, ColliderPosition> currentCollider = new Dictionary<GameObject, ColliderPosition>()
    {
    };
}
