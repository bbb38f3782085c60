/*
 * Moves the object up and down on its own, easing its y from its starting height to -4 and back
 * again, while its x stays where it is.
 */
using UnityEngine;

public class Down_Enemy_movement : MonoBehaviour
{

    private Rigidbody2D ribo2D;
    private Vector2 Pointbeginning;
    private Vector2 currentPos;
    private float ybeg;
    /// <summary>
    /// One pass from start to -4 takes this many seconds, so a full round trip takes twice as long.
    /// </summary>
    public float secondsForOneLength = 2f;
    void Start()
    {
        ribo2D = GetComponent<Rigidbody2D>();
        Pointbeginning = transform.position;
        ybeg = Pointbeginning.y;

    }

    // Update is called once per frame
    void Update()
    {
        //Location
        transform.position = new Vector2(transform.position.x, 
        Mathf.SmoothStep(ybeg, -4f, Mathf.PingPong(Time.time / secondsForOneLength, 1)));
    }


}
