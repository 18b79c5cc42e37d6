/*
 * Keeps this object a set distance behind the target and a set height above it. Each LateUpdate it
 * eases its yaw and height toward the target's, then turns to face the target. With no target
 * assigned it does nothing.
 */
using UnityEngine;

[System.Serializable]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10f;
	public float height = 5f;
	public float heightDamping = 2f;
	public float rotationDamping = 3f;

	virtual public void LateUpdate()
	{
		if(!target)
		return;

		float wantedRotationAngle = target.eulerAngles.y;
		float wantedHeight = target.position.y + height;
		float currentRotationAngle = this.transform.eulerAngles.y;
		float currentHeight = this.transform.position.y;
		
		// The blend factor is damping times frame time, so at 3 × 0.02 s = 0.06 the yaw closes 6%
		// of the gap each frame.
		currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping*Time.deltaTime);
		currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping*Time.deltaTime);

		Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

		this.transform.position = target.position;
		this.transform.position -= currentRotation * Vector3.forward * distance;

		this.transform.position = new Vector3(this.transform.position.x, currentHeight, this.transform.position.z);
		
		this.transform.LookAt (target);
	}
}
