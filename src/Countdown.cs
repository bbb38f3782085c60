/*
 * Shows the 3-2-1-start countdown by switching four objects on and off from the shared
 * countdownStart timer each physics step, keeping one visible at a time and hiding all once the
 * timer is at 0.5.
 */
using UnityEngine;

public class Countdown : MonoBehaviour
{
    public GameObject countOne;
    public GameObject countTwo;
    public GameObject countThree;
    public GameObject countStart;

    private bool oneOn;
    private bool twoOn;
    private bool threeOn;
    private bool startOn;

    void FixedUpdate()
    {
        countDown();
    }

    void countDown()
    {
        // The checks fall through in order, so later ones undo earlier ones: at 2.5, three is
        // switched on and then off, and two stays on.
        if (PlayerController.countdownStart <= 4.0f)
        {
            threeOn = true;
            countThree.SetActive(threeOn);
        }
        if (PlayerController.countdownStart <= 3.0f)
        {
            threeOn = false;
            countThree.SetActive(threeOn);
            twoOn = true;
            countTwo.SetActive(twoOn);
        }
        if (PlayerController.countdownStart <= 2.0f)
        {
            twoOn = false;
            countTwo.SetActive(twoOn);
            oneOn = true;
            countOne.SetActive(oneOn);
        }
        if (PlayerController.countdownStart <= 1.0f)
        {
            oneOn = false;
            countOne.SetActive(oneOn);
            startOn = true;
            countStart.SetActive(startOn);
        }
        if (PlayerController.countdownStart <= 0.5)
        {
            startOn = false;
            countStart.SetActive(startOn);
        }
    }
}
