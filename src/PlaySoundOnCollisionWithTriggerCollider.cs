using UnityEngine;

public class PlaySoundOnCollisionWithTriggerCollider : MonoBehaviour {
	GameObject _player;
	public float collisionRadius = 0.001f;
	public AudioClip snd;
	
	bool played;
	
	// Use this for initialization
	private void Start () {
		this._player = GameObject.FindGameObjectWithTag ("Player");
	}
	
	void OnTriggerEnter(Collider col) {
		Debug.Log("I touched you!");
		// playerExtent is how far the player reaches toward this object; the sound plays only within
		// that plus collisionRadius.
		Vector3 closestPoint = this._player.collider.ClosestPointOnBounds(transform.position);
		float playerExtent = Vector3.Distance(_player.transform.position, closestPoint);
		if(Vector3.Distance(transform.position, _player.transform.position) <= collisionRadius + playerExtent){
			if(!this.played){
				audio.PlayOneShot(this.snd);
				Debug.Log("I tried to play"+this.snd);
				this.played = true;
			}
		}
	}
	
	/// <summary>
	/// Any collider leaving re-arms the sound.
	/// </summary>
	void OnTriggerExit(Collider col) {
		this.played = false;
	}
}
