/*
 * When an object tagged Player enters this trigger, this sets the assigned enemy's Insight flag,
 * which makes that enemy start charging.
 */
using UnityEngine;

public class Sighted_Script : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject enemy;
    private Enemy_Controller enemy_controller;
    void Start()
    {
        // The assigned enemy must carry an Enemy_Controller.
        enemy_controller = enemy.GetComponent<Enemy_Controller>();
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        if (col.gameObject.tag == "Player")
        {
            enemy_controller.Insight = true;
        }
    }
}
