using UnityEngine;

public class destroy_charges : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Checked every frame; the parent must carry a Destroy component, and this object removes
		// itself once that component is enabled.
		if(transform.parent.GetComponent<Destroy>().enabled)
		{
			Destroy (this.gameObject);
		}
	}
}
