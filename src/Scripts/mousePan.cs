/*
 * While both mouse buttons are held, copies the camera's rotation and moves opposite to the mouse
 * motion, along its local right and the world up, scaled by moveSpeed.
 */
using System;
using UnityEngine;

[Serializable]
public class mousePan : MonoBehaviour
{
	public float moveSpeed = 1;

	public Transform cam;

	public virtual void Update()
	{
		if (Input.GetMouseButton(1) && Input.GetMouseButton(0))
		{
			// Matching the camera's rotation makes local right match the camera's right.
			transform.rotation = cam.rotation;
			transform.Translate(Vector3.right * -Input.GetAxis("Mouse X") * moveSpeed);
			// Space.World is used because transform.up is already a world-space direction.
			transform.Translate(transform.up * -Input.GetAxis("Mouse Y") * moveSpeed, Space.World);
		}
	}
}
