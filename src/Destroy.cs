/*
 * Breaks a robot apart once its owner enables this component, on death or when it reaches the
 * wall. Start stops any NavMesh pathing and counts the kill in PlayerPrefs. Update then gives five
 * fixed child parts a rigidbody with a random push each and removes the whole object 1.5 seconds
 * later.
 */
using UnityEngine;

public class Destroy : MonoBehaviour
{
	Transform temp;
	public int Destry;
	public GameObject sparks;
	BoxCollider bc;
	float detroy_anim_time;
	// Use this for initialization
	void Start()
	{
        // Calling FreeBlockSlot and disabling the agent and NavMesh stop those scripts from
        // steering the body while it falls apart.
        if (gameObject.GetComponent<NavMesh>())
        {
            gameObject.GetComponent<NavMesh>().FreeBlockSlot();
            gameObject.GetComponent<NavMeshAgent>().enabled = false;
            gameObject.GetComponent<NavMesh>().enabled = false;
        }

        detroy_anim_time = 0.0f;
		Destry = PlayerPrefs.GetInt("Destry") + 1;
		PlayerPrefs.SetInt("Destry", Destry);
        PlayerPrefs.SetInt("WaveDestroy", PlayerPrefs.GetInt("WaveDestroy") + 1);
        animation.enabled = false;

        // On LevelNum 4, L4_Kills mirrors the running Destry total.
        if (PlayerPrefs.GetInt("LevelNum") == 4)
        {
            PlayerPrefs.SetInt("L4_Kills", Destry);
        }
	}
	void Update()
	{
        detroy_anim_time += Time.deltaTime;
        // The parts are found by child index, so the object needs a child 1 with at least three
        // children, and that child's third child needs three children of its own.
        temp = gameObject.transform.GetChild(1).transform.GetChild(0);
        attach_rigid_body(temp.gameObject);

        temp = gameObject.transform.GetChild(1).transform.GetChild(1);
        attach_rigid_body(temp.gameObject);

        temp = gameObject.transform.GetChild(1).transform.GetChild(2).transform.GetChild(0);
        attach_rigid_body(temp.gameObject);
        temp = gameObject.transform.GetChild(1).transform.GetChild(2).transform.GetChild(1);
        attach_rigid_body(temp.gameObject);
        temp = gameObject.transform.GetChild(1).transform.GetChild(2).transform.GetChild(2);
        attach_rigid_body(temp.gameObject);

        if (detroy_anim_time > 1.5)
        {
            Destroy(gameObject);
        }
	}
    void attach_rigid_body(GameObject temp)
    {
        // Update calls this every frame, but the rigidbody check means each part is set up only
        // the first time.
        if (!temp.rigidbody)
        {
            temp.gameObject.AddComponent<Rigidbody>();
            temp.rigidbody.mass = 1;
            temp.rigidbody.useGravity = true;
            // Integer Random.Range excludes the upper bound, so each axis gets a whole number from
            // -6 to 5.
            temp.rigidbody.velocity = new Vector3(Random.Range(-6, 6), Random.Range(-6, 6), Random.Range(-6, 6));
            temp.collider.enabled = true;
        }
    }
}
