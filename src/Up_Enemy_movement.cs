/*
 * Eases the object's y back and forth between its starting height and 4, keeping its x unchanged.
 */
using UnityEngine;

public class Up_Enemy_movement : MonoBehaviour
{
    // Start is called before the first frame update
    private Rigidbody2D ribo2D;
    private Vector2 Pointbeginning;
    private Vector2 currentPos;
    private float ybeg;
    /// <summary>
    /// For example, with the value 2, at Time.time 1 PingPong gives 0.5, so y sits exactly halfway
    /// between the start height and 4.
    /// </summary>
    public float secondsForOneLength = 2f;
    void Start()
    {
        ribo2D = GetComponent<Rigidbody2D>();
        Pointbeginning = transform.position;//Initial value
        ybeg = Pointbeginning.y;

    }


    void Update()
    {
        //Location
        transform.position = new Vector2(transform.position.x,
       Mathf.SmoothStep(ybeg, 4f, Mathf.PingPong(Time.time / secondsForOneLength, 1)));
    }
}
