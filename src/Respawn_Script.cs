using UnityEngine;

public class Respawn_Script : MonoBehaviour
{
    #region setObject
    public LANES respawnLaneY;
    private GameObject player;
    #endregion

    #region setBoolean
    private bool spawningOn = false;
    private bool animateOn = false;
    #endregion

    #region setTime
    /// <summary>
    /// This is static, so every respawn object shares one gap timer. It must be reset to .5 after
    /// each respawn.
    /// </summary>
    public static float moveTimeGap = .5f;
    #endregion

    // Use this for initialization
    void Start()
    {
        animateOn = false;//animation is not executing
        spawningOn = false;//Spawning is not executing
        player = GameObject.Find("Ameise");//find where player position
    }


    void FixedUpdate()
    {
        if (spawningOn)
        {
            respawnMode();
        }
    }

    //If player hit spawning Object execute below.
    void OnTriggerEnter2D(Collider2D coll2D)
    {
        // Touches are ignored unless PlayerController.respawnOn is set.
        if (coll2D.transform.gameObject.tag == "Player" && PlayerController.respawnOn)
        {
            spawningOn = true;
            PlayerController.checkDriveSound = false;
        }
    }

    //Execution of events.
    void respawnMode()
    {
        // Start to execute animation
        animateOn = true;
        PlayerController.stopMove = true;//stop jumping violently
        Game_Controller_2.moveSpeed = PlayerController.respawnSpeed;// Reduce speed until explosion complete

        // DieStart is parameter in animation controller
        player.GetComponent<Animator>().SetBool("DieStart", animateOn);//turn on animationon
        // This counts down once per physics step for as long as spawning runs.
        Game_Controller_2.spawnAnimationTime -= Time.fixedDeltaTime;
        Explosion.setExplosionOn = true;//Explosion play
        Drive.setDriveOn = false;// 멈추기 

        // When Explosion ended, animation is turned off.
        if (Game_Controller_2.spawnAnimationTime <= 0 && animateOn)
        {
            animateOn = false;
            player.GetComponent<Animator>().SetBool("DieStart", animateOn);// Turn Off
        }

        //countdown is reduced
        if (!animateOn)
        {
            // The spawning countdown starts only after the death animation has been turned off.
            Game_Controller_2.spawningTime -= Time.fixedDeltaTime;
        }

        // Respawn is acted because timer is 0

        if (Game_Controller_2.spawnAnimationTime <= 0 && Game_Controller_2.spawningTime <= 0)
        {
            // This is called on every physics step until moveTimeGap runs out. With the default
            // 0.02 s step, that is about 25 calls for 0.5 s.
            player.GetComponent<PlayerController>().Respawn(respawnLaneY);
            moveTimeGap -= Time.fixedDeltaTime;

        }

        // Character is executed after action
        if (moveTimeGap <= 0)
        {
            PlayerController.stopMove = false;////stop jumping violently
            spawningOn = false;//Spawning event is turned off
            Explosion.setExplosionOn = false;//Explosion turn off
            Drive.setDriveOn = true;// Moving states 
            // Normal speed comes back from newSpeed, not from the speed before the crash.
            Game_Controller_2.moveSpeed = Game_Controller_2.newSpeed;

            // These reset values must match the starting values, or the next respawn will take a
            // different amount of time.
            moveTimeGap = .5f;
            Game_Controller_2.spawningTime = .8f;
            Game_Controller_2.spawnAnimationTime = .5f;
        }

    }



}
