/*
 * Turns the object about its up axis, spins the "Bobber" child on that axis, eases the child up
 * and down, and scales the "Shadow" child to match. Start caches both children and replaces
 * orbSpinSpeed, bobDelta and bobSpeed with random draws from the min/max ranges.
 */
using UnityEngine;

public class OrbAnimation : MonoBehaviour {
	public AnimationCurve bobEasing;
	public float orbitSpeed = 10.0f;
	public float orbSpinSpeed = 15.0f;
	public float minSpeed = 5.0f;
	public float maxSpeed = 10.0f;
	public float minBobbingDelta = 70.0f;
	public float maxBobbingDelta = 90.0f;
	public float minBobbingSpeed = 0.5f;
	public float maxBobbingSpeed = 2.0f;
	public float bobDelta = 1.0f;
	public float bobSpeed = 1.0f;
	public float shadowSize = 1.0f;
	
	private float _bobMaxPos;
	private float _bobMinPos;
	private bool _bobDirection;
	private float _bobLerp;
	
	private Transform _transform;
	private Transform _orbTransform;
	private Transform _shadowTransform;
	
	
	private void Start(){
		this._transform = this.transform;
		this._orbTransform = this._transform.FindChild("Bobber");
		this._shadowTransform = this._transform.FindChild("Shadow");
		
		this.orbSpinSpeed = Random.Range(this.minSpeed, this.maxSpeed);
		this.bobDelta = Random.Range(this.minBobbingDelta, this.maxBobbingDelta);
		this.bobSpeed = Random.Range(this.minBobbingSpeed, this.maxBobbingSpeed);
		// The bob spans bobDelta either side of the child's starting height: a start y of 0 with
		// bobDelta 80 gives a range from 80 down to -80.
		this._bobMaxPos = this._orbTransform.localPosition.y + this.bobDelta;
		this._bobMinPos = this._bobMaxPos - this.bobDelta * 2.0f;
		
	}
	
	private void Update(){
		//rotate the entire group
		this._transform.Rotate(Vector3.up, this.orbitSpeed * Time.deltaTime);
		//rotate the orb only!
		this._orbTransform.Rotate(Vector3.up, this.orbSpinSpeed * Time.deltaTime);
		
		
		// Clamping to exactly 1 lets the equality test below detect the end of a pass; with
		// bobSpeed 2, each pass lasts half a second.
		this._bobLerp = Mathf.Min(1.0f, this._bobLerp + this.bobSpeed * Time.deltaTime);
		float ease = this.bobEasing.Evaluate(this._bobLerp);
		
		Vector3 pos = this._orbTransform.localPosition;
		if(this._bobDirection){
			pos.y = Mathf.Lerp(this._bobMinPos, this._bobMaxPos, ease);
		} else {
			pos.y = Mathf.Lerp(this._bobMaxPos, this._bobMinPos, ease);
		}
		this._orbTransform.localPosition = pos;
		
		if(this._bobLerp == 1.0f){
			this._bobLerp = 0;
			this._bobDirection = !this._bobDirection;
		}
		
		// Uses the raw lerp rather than the eased value, so the shadow is 1 + shadowSize when the
		// orb is lowest and shadowSize when it is highest.
		float shadow = ((this._bobDirection)? 1.0f - this._bobLerp : this._bobLerp) + this.shadowSize;
		this._shadowTransform.localScale = new Vector3(shadow, shadow, shadow);
	}
}
