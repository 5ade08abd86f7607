/*
 * Orbits the start position on a flat ellipse, as RotateRandomOrbitXZ does, with stretch on X.
 * Start also picks the direction of travel at random by negating speed about half the time.
 */
using UnityEngine;

public class RotateRandomOrbitXZCoinFlip : MonoBehaviour 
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
		// A negative speed makes time decrease, so the object runs the same ellipse the other way.
		if(Random.value > 0.5f){
			speed = Random.Range(minSpeed, maxSpeed);
		} else {
			speed = -Random.Range(minSpeed, maxSpeed);
		}
	}
	
	protected void Update () 
	{		
		transform.position = new Vector3(
			Mathf.Sin(time) * radius * stretch, 
			0, 
			Mathf.Cos(time) * radius
			) + centerPosition;
		
		time += speed * Time.deltaTime;
	}
}
