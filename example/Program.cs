// Plays the Unity engine's part for one scene with every script: builds it, sends Start, Update each frame,
// the trigger messages as physics would and a click as the UI would.
using System.Collections.Generic;
using UnityEngine;

// Every object made goes in this list, so Start and Update reach the objects in the order they
// were created.
List<GameObject> scene = new();
GameObject Make(string name, float x){
	GameObject made = new GameObject(name);
	made.transform.position = new Vector3(x, 0, 0);
	scene.Add(made);
	return made;
}

GameObject group = Make("Orbs", 0);
group.AddComponent<OrbAnimation>().bobEasing = AnimationCurve.EaseInOut(0, 0, 1, 1);
Transform bobber = Make("Bobber", 0).transform, shadow = Make("Shadow", 0).transform;
// Both become children of the group, which puts them in the list that Transform.FindChild searches
// by name.
bobber.parent = shadow.parent = group.transform;
Transform[] orbiters = { Make("XZ", 10).AddComponent<RotateRandomOrbitXZ>().transform, Make("ZX", 20).AddComponent<RotateRandomOrbitZX>().transform, Make("XZCoinFlip", 30).AddComponent<RotateRandomOrbitXZCoinFlip>().transform };
GameObject player = Make("Player", -2), sound = Make("Sound", 0), link = Make("Link", 0), emitter = Make("Emitter", 0);
player.tag = "Player";
player.AddComponent<Collider>();
AudioSource source = sound.AddComponent<AudioSource>();
sound.AddComponent<PlaySoundOnCollisionWithTriggerCollider>().snd = new AudioClip { name = "chime" };
link.AddComponent<WebsiteLinkButton>().url = "http://localhost:8080/";
emitter.AddComponent<CustomMeshParticleEmitter>();

foreach(GameObject o in scene) o.SendMessage("Start");
string[] lines = { "orb height:", "shadow scale:", "group spin:", "XZ x,z:", "ZX x,z:", "XZCoinFlip x,z:" };
bool touching = false;
// Twenty frames of 0.2 seconds make four seconds. Each frame sends Update first, then moves the
// player and sends any change in contact.
for(int frame = 0; frame < 20; frame++){
	Time.deltaTime = 0.2f;
	foreach(GameObject o in scene) o.SendMessage("Update");
	// The player starts at x -2 and moves in steps of 0.2. Its unit box first holds the sound's
	// point at 0 on the eighth step, at -0.4, and lets it go on the thirteenth, at 0.6, so one
	// enter and one exit are sent.
	player.transform.position = player.transform.position + new Vector3(0.2f, 0, 0);
	bool touches = Vector3.Distance(player.collider.ClosestPointOnBounds(sound.transform.position), sound.transform.position) == 0;
	// A message is sent only when contact changes, as physics reports a contact once when it
	// begins and once when it ends.
	if(touches != touching) sound.SendMessage(touches ? "OnTriggerEnter" : "OnTriggerExit", player.collider);
	touching = touches;
	lines[0] += $" {bobber.localPosition.y:F1}";
	lines[1] += $" {shadow.localScale.x:F2}";
	lines[2] += $" {group.transform.eulerAngles.y:F0}";
	for(int i = 0; i < 3; i++) lines[i + 3] += $" ({orbiters[i].position.x:F1},{orbiters[i].position.z:F1})";
}
link.SendMessage("OnClick");
System.Console.WriteLine(string.Join("\n", lines) + $"\nsounds played: {source.played.Count}\nURL opened: {Application.openedURL}\nemitter has a ParticleEmitter: {emitter.GetComponent<ParticleEmitter>() != null}");
