/*
 * Rotates the object around the world up and right axes while the mouse drags over its collider.
 */
using UnityEngine;

public class RotateGun : MonoBehaviour
{
	public float RotateSpeed = 20;
	void OnMouseDrag()
	{
		// This RotateAround overload takes radians, hence the Deg2Rad conversion. Negating the
		// value reverses the turn direction.
		float XaxisRotation = Input.GetAxis ("Mouse X") * RotateSpeed * Mathf.Deg2Rad;
		float YaxisRotation = Input.GetAxis ("Mouse Y") * RotateSpeed * Mathf.Deg2Rad;
		transform.RotateAround (Vector3.up, -XaxisRotation);
		transform.RotateAround (Vector3.right, -YaxisRotation);
	}
}
