/*
 * Adds horizontal mouse movement to a stored yaw and turns the object to that angle.
 */
using UnityEngine;

public class mouseLook : MonoBehaviour
{
	float yaw;

	void Update()
	{
		yaw += Input.GetAxis("Mouse X");
		transform.rotation = Quaternion.Euler(0f, yaw, 0f);
	}

	public void Reset() => yaw = 0;
}
