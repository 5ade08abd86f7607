/*
 * Moves the object around its start position on a flat ellipse whose Y stays at the start height.
 * Start draws random speed and radius, and stretch scales only the X axis.
 */
using UnityEngine;

public class RotateRandomOrbitXZ : MonoBehaviour 
{
	public float speed = 2;
	public float radius = 2;
	public float stretch = 1;
	
	public float minSpeed = 2;
	public float maxSpeed = 3;
	
	public float minRadius = 3;
	public float maxRadius = 4;
	
	private Vector3 centerPosition;
	private float time;
	
	protected void Start () 
	{
		centerPosition = transform.position;
		speed = Random.Range(minSpeed, maxSpeed);
		radius = Random.Range(minRadius, maxRadius);
	}
	
	protected void Update () 
	{		
		transform.position = new Vector3(
			Mathf.Sin(time) * radius * stretch, 
			0, 
			Mathf.Cos(time) * radius
			) + centerPosition;
		
		// Time is an angle in radians, so speed is radians per second.
		time += speed * Time.deltaTime;
	}
}
