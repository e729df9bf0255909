/*
 * Flies a helicopter back and forth between left_limit and right_limit on x. At each limit it
 * clamps the position, restores the starting y and z, flips its facing and direction, and picks a
 * new climb rate. HeleMove plays "HeliFlying" at 0.2 speed.
 */
using UnityEngine;

public class Helicopter_movement : MonoBehaviour {

    private float dir;
    private float up_dir;
    private float up_speed;
    public float left_limit;
    public float right_limit;
    public bool right_to_left;
    private Vector3 initial_pos;
    // Use this for initialization

    void Start()
    {
        up_dir = 0;
        up_speed = 0;
        if (right_to_left)
        {
            dir = -1;
        }
        else
        {
            dir = 1;
        }
        initial_pos = transform.position;
    }

        // Update is called once per frame
    void Update()
    {
        HeleMove();
    }

    void HeleMove()
    {
        animation["HeliFlying"].speed = 0.2f;
        animation.Play("HeliFlying");
        // Translate works in local axes, so the world direction comes from both dir and the yaw
        // set at each limit.
        transform.Translate(new Vector3(dir * 10 * Time.deltaTime, up_dir * Time.deltaTime, 0));
        if (transform.position.x < left_limit)
        {
            transform.position = new Vector3(left_limit, initial_pos.y, initial_pos.z);
            if (right_to_left)
            {
                transform.eulerAngles = new Vector3(0, 180, 0);
            }
            else
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
            }
            dir *= -1;
            // Integer Random.Range(0, 2) gives 0 or 1. After a turn the helicopter either holds
            // its height or climbs 1 unit per second until the next limit resets y.
            up_dir = Random.Range(0, 2);
            up_speed = Random.Range(0.0f, 0.05f);
        }
        if (transform.position.x > right_limit)
        {

            transform.position = new Vector3(right_limit, initial_pos.y, initial_pos.z);
            if (right_to_left)
            {
                transform.eulerAngles = new Vector3(0, 0, 0);
            }
            else
            {
                transform.eulerAngles = new Vector3(0, 180, 0);
            }
            dir *= -1;
            up_dir = Random.Range(0, 2);
            up_speed = Random.Range(0.0f, 0.05f);
        }
    }

    void missileMov()
    {
        
    }

}
