/*
 * Flies a grenade toward the position of "vis_target", then after a short delay damages tagged
 * enemies within destroy_radius and removes itself. Start records the target position once and
 * hides the marker. Each Update turns toward the target and steps forward until the grenade is
 * within 1 unit. It then snaps onto the target and starts the detonation timer. When grenade_time
 * passes, the blast runs, an "Explosion" is spawned, the sound may play, and the grenade is
 * destroyed.
 */
using UnityEngine;

public class Grenade_mov : MonoBehaviour
{

    public GameObject grenade;
    private float speed;
    private Vector3 target;
    private float current_angle;
    private float required_angle;
    private Quaternion rot;
    private bool launch_grenade;
    private bool detonate_grenade;
    private float dist;
    private Vector3 dir;
    private Vector3 vel;
    private bool target_reached;
    private bool IsSound;
    private float grenade_launch_time;
    private float grenade_time;
    private GameObject[] robots;
    public float destroy_radius;
    private GameObject vis_target;

    public GameObject Grand_Sound;
    private float turn_factor;
    // Use this for initialization

    void Start()
    {
        speed = 0.25f;
        launch_grenade = false;
        target_reached = false;
        detonate_grenade = false;
        grenade_launch_time = 0;
        grenade_time = 0.5f;

        launch_grenade = true;

        // GameObject.Find returns only active objects, and this line's next step hides the marker.
        // So vis_target must be active again before another grenade starts.
        vis_target = GameObject.Find("vis_target");
        target = vis_target.transform.position;
        vis_target.gameObject.SetActive(false);
        // BgMusic set to 0 means sound effects are on.
        if (PlayerPrefs.GetInt("BgMusic") == 0)
        {
            IsSound = true;
        }
        else
        {
            IsSound = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        print(IsSound);

        if (launch_grenade)
        {
            dist = Vector3.Distance(transform.position, target);
            transform.LookAt(target);
            // The step of 0.25 is per frame and not scaled by deltaTime, so at 60 fps the grenade
            // covers 15 units per second.
            if (dist > 1f && !target_reached)
            {
                transform.Translate(0, 0, speed);
                grenade.transform.Rotate(0, -speed * 50, 0);

            }
            else
            {
                // launch_grenade stays true, so this branch runs every frame after arrival and
                // keeps the grenade pinned at the target.
                target_reached = true;
                transform.position = target;
                // The grenade object must have a Rigidbody.
                grenade.rigidbody.velocity = Vector3.zero;
                detonate_grenade = true;
            }
        }
        if (detonate_grenade)
        {
            grenade_launch_time += Time.deltaTime;
        }

        // The timer counts from arrival. With 0.02-second frames it passes 0.5 at about the 26th
        // frame, when it reaches 0.52.
        if (grenade_launch_time > grenade_time)//After grenade_time grenade will be blasted
        {
            robots = GameObject.FindGameObjectsWithTag("Minimop");
            foreach (GameObject n in robots)
            {
                // Distance is measured from the grenade, which by now sits at the target. Minimop
                // and Fuppy robots are reached through their NavMesh component.
                if (Vector3.Distance(n.transform.position, transform.position) < destroy_radius)
                    n.gameObject.GetComponent<NavMesh>().MiniMopHealth = 0;
            } 
            robots = GameObject.FindGameObjectsWithTag("Fuppy");
            foreach (GameObject n in robots)
            {
                if (Vector3.Distance(n.transform.position, transform.position) < destroy_radius)
                    n.gameObject.GetComponent<NavMesh>().FuppyHealth = 0;
            }

            robots = GameObject.FindGameObjectsWithTag("Drowin");
            foreach (GameObject n in robots)
            {
                if (Vector3.Distance(n.transform.position, transform.position) < destroy_radius)
                    n.gameObject.GetComponent<Dro_NavMesh>().DrowinHealth = 0;
            }
            robots = GameObject.FindGameObjectsWithTag("Destro");
            foreach (GameObject n in robots)
            {
                if (Vector3.Distance(n.transform.position, transform.position) < destroy_radius)
                {
                    // Destro only loses 20 health and 0.08 Heath inside the radius.
                    n.gameObject.GetComponent<DestroNav>().Destro_Health -= 20;
                    n.gameObject.GetComponent<DestroNav>().Heath -= 0.08F;
                }

            }
            robots = GameObject.FindGameObjectsWithTag("Viphex");
            foreach (GameObject n in robots)
            {
                if (Vector3.Distance(n.transform.position, transform.position) < destroy_radius)
                {
                    n.gameObject.GetComponent<Viphex_Nav>().ViphexHealth = 0;
                }
            }

            Instantiate(Resources.Load("Explosion"), transform.position, Quaternion.identity);
            if (IsSound)
            {
                // Plays through the static Automation.Grand_Sound, not this component's own
                // Grand_Sound field.
                Automation.Grand_Sound.GetComponent<AudioSource>().audio.Play();
            }
            // Destroying the grenade ends its Updates, so the blast is applied only once.
            Destroy(this.gameObject);

        }
    }
}
