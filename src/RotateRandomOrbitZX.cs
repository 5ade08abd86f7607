/*
 * Orbits the start position on a flat ellipse. Random speed and radius are set in Start. The
 * object begins radius units along X, and stretch scales only the Z axis.
 */
using UnityEngine;

public class RotateRandomOrbitZX : MonoBehaviour 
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
			Mathf.Cos(time) * radius, 
			0, 
			Mathf.Sin(time) * radius * stretch
			) + centerPosition;
		
		// Time is an angle in radians, so speed is radians per second.
		time += speed * Time.deltaTime;
	}
}
