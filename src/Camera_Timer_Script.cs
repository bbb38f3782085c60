/*
 * After the countdown reaches 0.5, scrolls this object along x each frame by the step it publishes
 * in trackSpeed.
 */
using UnityEngine;

public class Camera_Timer_Script : MonoBehaviour
{
    public static float trackSpeed;
    public float cameraSpeed = 1.0f;

    // Update is called once per frame
    void LateUpdate()
    {
        if (PlayerController.countdownStart <= 0.5)
        {
            cameraMove();
        }

        // Computed after the move, so each frame moves by the previous frame's step.
        trackSpeed = cameraSpeed * Time.deltaTime * Game_Controller_2.moveSpeed;
    }

    void cameraMove()
    {
        transform.localPosition = new Vector3(transform.localPosition.x + trackSpeed, transform.localPosition.y, transform.localPosition.z);
    }
}
