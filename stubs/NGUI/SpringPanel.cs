// Stand-in for the NGUI widget kit: SpringPanel, which springs an object's local position to a target.
using UnityEngine;

/// <summary>
/// While enabled, moves its object's local position toward target in unscaled time (so it runs
/// when the game is paused), closing 1 - exp(-strength * seconds) of the gap each frame; within
/// 0.01 of target it snaps there and turns itself off.
/// </summary>
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;

	// Host-side: how fast it closes in (Begin sets it).
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel spring = go.GetComponent<SpringPanel>();
		if (spring == null)
		{
			spring = go.AddComponent<SpringPanel>();
		}
		spring.target = pos;
		spring.strength = strength;
		spring.enabled = true;
		return spring;
	}

	void Update()
	{
		Transform t = transform;
		Vector3 next = Vector3.Lerp(t.localPosition, target, 1f - Mathf.Exp(-strength * Time.unscaledDeltaTime));
		if (Vector3.Distance(next, target) <= 0.01f)
		{
			next = target;
			enabled = false;
		}
		t.localPosition = next;
	}
}
