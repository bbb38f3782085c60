/*
 * Enables this object's AudioSource exactly while the static setDriveOn flag is true, rechecked
 * every physics step; Start sets the flag and game over clears it.
 */
using UnityEngine;

public class Drive : MonoBehaviour
{
    public static bool setDriveOn;

    private void Start()
    {
        setDriveOn = true;
    }

    private void FixedUpdate()
    {
        triggerDriver();
    }

    void triggerDriver()
    {
        if (setDriveOn == true)
        {
            GetComponent<AudioSource>().enabled = setDriveOn;
        }
        if (setDriveOn == false)
        {
            GetComponent<AudioSource>().enabled = setDriveOn;
        }
    }
}
