/*
 * Mirrors the static setExplosionOn flag onto this object's AudioSource every physics step, so
 * other scripts switch the sound by setting the flag; Start begins with it off.
 */
using UnityEngine;

public class Explosion : MonoBehaviour
{
    public static bool setExplosionOn;

    void Start()
    {
        setExplosionOn = false;
    }

    private void FixedUpdate()
    {
        triggerExplosion();
    }

    void triggerExplosion()
    {
        if (setExplosionOn == true)
        {
            GetComponent<AudioSource>().enabled = setExplosionOn;
        }
        if (setExplosionOn == false)
        {
            GetComponent<AudioSource>().enabled = setExplosionOn;
        }
    }
}
