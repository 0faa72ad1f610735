using UnityEngine;

/// <summary>
/// Spins the piece about z without end, speed degrees a second.
/// </summary>
public class LoopRotate : MonoBehaviour {

	public float speed=180f;

	void Update () {
		transform.Rotate(0,0,speed*Time.deltaTime);
	}
}
