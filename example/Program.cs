// Plays the Unity engine's part for one scene that holds every script: builds the objects, sends Start,
// then Update each frame, the trigger messages as the physics engine would and a click as the UI would.
using System.Collections.Generic;
using UnityEngine;

List<GameObject> scene = new List<GameObject>();
GameObject Make(string name, float x, float z){
	GameObject made = new GameObject(name);
	made.transform.position = new Vector3(x, 0, z);
	scene.Add(made);
	return made;
}

GameObject group = Make("Orbs", 0, 0);
group.AddComponent<OrbAnimation>().bobEasing = AnimationCurve.EaseInOut(0, 0, 1, 1);
Transform bobber = Make("Bobber", 0, 0).transform, shadow = Make("Shadow", 0, 0).transform;
bobber.parent = group.transform;
shadow.parent = group.transform;
Transform[] orbiters = { Make("XZ", 10, 0).AddComponent<RotateRandomOrbitXZ>().transform, Make("ZX", 0, 10).AddComponent<RotateRandomOrbitZX>().transform, Make("XZCoinFlip", -10, 0).AddComponent<RotateRandomOrbitXZCoinFlip>().transform };
GameObject player = Make("Player", -2, 0);
player.tag = "Player";
player.AddComponent<Collider>();
GameObject sound = Make("Sound", 0, 0);
AudioSource source = sound.AddComponent<AudioSource>();
sound.AddComponent<PlaySoundOnCollisionWithTriggerCollider>().snd = new AudioClip { name = "chime" };
GameObject link = Make("Link", 0, 0);
link.AddComponent<WebsiteLinkButton>().url = "http://localhost:8080/";
GameObject emitter = Make("Emitter", 0, 0);
emitter.AddComponent<CustomMeshParticleEmitter>();

foreach(GameObject o in scene) o.SendMessage("Start");
string heights = "", scales = "", spins = "";
string[] paths = { "", "", "" };
bool touching = false;
for(int frame = 0; frame < 20; frame++){
	Time.deltaTime = 0.2f;
	foreach(GameObject o in scene) o.SendMessage("Update");
	player.transform.position = player.transform.position + new Vector3(0.2f, 0, 0);
	bool touches = Vector3.Distance(player.collider.ClosestPointOnBounds(sound.transform.position), sound.transform.position) == 0;
	if(touches != touching) sound.SendMessage(touches ? "OnTriggerEnter" : "OnTriggerExit", player.collider);
	touching = touches;
	heights += $" {bobber.localPosition.y:F1}";
	scales += $" {shadow.localScale.x:F2}";
	spins += $" {group.transform.eulerAngles.y:F0}";
	for(int i = 0; i < 3; i++) paths[i] += $" ({orbiters[i].position.x:F1},{orbiters[i].position.z:F1})";
}
link.SendMessage("OnClick");

System.Console.WriteLine("orb height:" + heights + "\nshadow scale:" + scales + "\ngroup spin:" + spins);
for(int i = 0; i < 3; i++) System.Console.WriteLine(orbiters[i].gameObject.name + " x,z:" + paths[i]);
System.Console.WriteLine($"sounds played: {source.played.Count}\nURL opened: {Application.openedURL}\nemitter has a ParticleEmitter: {emitter.GetComponent<ParticleEmitter>() != null}");
