/*
 * Pushes the Rigidbody along device tilt and spins the transform to match the distance it
 * travelled.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[Serializable]
public class RollABall : MonoBehaviour
{
	public Vector3 tilt;
	public float speed;
	private float circ;
	private Vector3 previousPosition;
	
	public RollABall()
	{
		tilt = Vector3.zero;
	}
	
	public virtual void Start()
	{
		// Circumference is taken from the collider's x extent, used as the radius.
		circ = 2 * Mathf.PI * GetComponent<Collider>().bounds.extents.x;
		previousPosition = transform.position;
	}
	
	public virtual void Update()
	{
		tilt.x = -Input.acceleration.y;
		tilt.z = Input.acceleration.x;
		GetComponent<Rigidbody>().AddForce(tilt * speed * Time.deltaTime);
	}
	
	public virtual void LateUpdate()
	{
		Vector3 delta = transform.position - previousPosition;
		// Motion along x turns about z: moving 1 unit in +x with circ = π gives a rotation of
		// about -114.6° about z.
		delta = new Vector3(delta.z, 0.0f, -delta.x);
		transform.Rotate(delta / circ * 360, Space.World);
		previousPosition = transform.position;
	}
	
	public virtual void Main()
	{
	}
}
