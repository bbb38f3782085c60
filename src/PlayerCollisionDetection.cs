using UnityEngine;

public class PlayerCollisionDetection : MonoBehaviour {

    public ColliderPosition position;
    private PlayerController playerController;
    private GameObject scoreMulti;

    public static bool checkPlaySound_Eat;

    // Use this for initialization
    void Start()
    {
        playerController = GetComponentInParent<PlayerController>();
        scoreMulti = GameObject.Find("Multiplicator");
    }

    /// <summary>
    /// Obstacles and enemies are reported once on entry; the controller's collider dictionary keeps
    /// a single object from counting twice.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D coll2D)
    {
        if (coll2D.transform.gameObject.tag == "Obstacle")
        {
            playerController.RelayObstacleCollisionEnter(coll2D.gameObject, position);
        }
        else if (coll2D.transform.gameObject.tag == "Enemy")
        {
            playerController.RelayEnemyCollisionEnter(coll2D.gameObject, position);
        }
    }

    private void OnTriggerExit2D(Collider2D coll2D)
    {
        if (coll2D.transform.gameObject.tag == "Obstacle")
        {
            playerController.RelayObstacleCollisionExit(coll2D.gameObject, position);
        }
        else if (coll2D.transform.gameObject.tag == "Enemy")
        {
            playerController.RelayEnemyCollisionExit(coll2D.gameObject, position);
        }
    }

    /// <summary>
    /// Eggs are handled in Stay rather than Enter. The egg loses its tag before it is destroyed, so
    /// another child collider or physics step that still touches it before the destroy takes
    /// effect does not count it again.
    /// </summary>
    private void OnTriggerStay2D(Collider2D coll2D)
    {
        if (coll2D.transform.gameObject.tag == "Collectable")
        {
            checkPlaySound_Eat = true;
            playerController.collectEgg();
            // Runs after collectEgg, so the egg just eaten already counts toward the next
            // multiplier step but is scored at the old rate.
            scoreMulti.GetComponent<Score_Multiplicator>().activateMultiplicator();
            coll2D.gameObject.tag = "Untagged";
            Destroy(coll2D.gameObject);
        }
    }
}
