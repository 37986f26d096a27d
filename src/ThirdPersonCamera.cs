/*
 * Each physics step eases the camera's position and forward direction toward the target's by
 * deltaTime times 3.
 */
using UnityEngine;

public class ThirdPersonCamera : MonoBehaviour {
	public Transform target;
	const float smooth = 3F;
	void FixedUpdate(){
		transform.position = Vector3.Lerp (transform.position, target.position, Time.deltaTime * smooth);
		transform.forward = Vector3.Lerp (transform.forward, target.forward, Time.deltaTime * smooth);
	}
}
