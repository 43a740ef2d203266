/*
 * Turns the object about -z by speed degrees per second, frame-rate independent.
 */
using UnityEngine;

public class SelfRotater : MonoBehaviour
{
	public int speed = 1000;

	private void Start()
	{
	}

	private void Update()
	{
		transform.Rotate(-Vector3.forward * Time.deltaTime * speed);
	}
}
