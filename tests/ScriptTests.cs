using System;
using UnityEngine;
using Xunit;

// One class, as the stand-ins hold static state.
public class ScriptTests {
	/// <summary>
	/// The object is named after the component type. AddComponent first adds any type named by a
	/// RequireComponent attribute on that type.
	/// </summary>
	static T Make<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();
	
	/// <summary>
	/// Time.deltaTime is a shared static, so it is set just before the Update it should apply to.
	/// </summary>
	static void Frame(Component c, float deltaTime){
		Time.deltaTime = deltaTime;
		c.gameObject.SendMessage("Update");
	}
	
	[Fact]
	public void OrbitsStartOnTheirAxisAndFollowTheStretchedEllipse(){
		RotateRandomOrbitXZ xz = Make<RotateRandomOrbitXZ>();
		RotateRandomOrbitZX zx = Make<RotateRandomOrbitZX>();
		xz.transform.position = zx.transform.position = new Vector3(1, 2, 3);
		xz.stretch = zx.stretch = 2;
		xz.gameObject.SendMessage("Start");
		zx.gameObject.SendMessage("Start");
		Assert.InRange(xz.radius, xz.minRadius, xz.maxRadius);
		Assert.InRange(xz.speed, xz.minSpeed, xz.maxSpeed);
		Assert.InRange(zx.radius, zx.minRadius, zx.maxRadius);
		Assert.InRange(zx.speed, zx.minSpeed, zx.maxSpeed);
		Frame(xz, 0.3f);
		Frame(zx, 0.3f);
		// After one 0.3 second frame, each orbit is expected on its own axis, one radius from the
		// start point: along z for XZ and along x for ZX.
		Assert.Equal(new Vector3(1, 2, 3 + xz.radius), xz.transform.position);
		Assert.Equal(new Vector3(1 + zx.radius, 2, 3), zx.transform.position);
		Frame(xz, 0.3f);
		Frame(zx, 0.3f);
		Vector3 a = xz.transform.position, b = zx.transform.position;
		// With stretch 2, the XZ point must satisfy ((x-1)/2r)² + ((z-3)/r)² = 1 to four places,
		// so the x axis spans twice the radius. For ZX the doubled axis is z.
		Assert.Equal(1, Math.Pow((a.x - 1) / (xz.radius * 2), 2) + Math.Pow((a.z - 3) / xz.radius, 2), 4);
		Assert.Equal(1, Math.Pow((b.x - 1) / zx.radius, 2) + Math.Pow((b.z - 3) / (zx.radius * 2), 2), 4);
	}
	
	[Fact]
	public void CoinFlipPicksBothDirections(){
		bool forward = false, backward = false;
		// With an even coin, the chance that all 100 draws go the same way is 2 in 2^100.
		for(int i = 0; i < 100; i++){
			RotateRandomOrbitXZCoinFlip orbit = Make<RotateRandomOrbitXZCoinFlip>();
			orbit.gameObject.SendMessage("Start");
			Assert.InRange(Math.Abs(orbit.speed), orbit.minSpeed, orbit.maxSpeed);
			forward |= orbit.speed > 0;
			backward |= orbit.speed < 0;
		}
		Assert.True(forward && backward);
	}
	
	[Fact]
	public void OrbBobsBetweenTwoHeightsAndTheShadowFollows(){
		OrbAnimation orb = Make<OrbAnimation>();
		Transform bobber = new GameObject("Bobber").transform, shadow = new GameObject("Shadow").transform;
		bobber.localPosition = new Vector3(0, 5, 0);
		bobber.parent = shadow.parent = orb.transform;
		orb.bobEasing = AnimationCurve.EaseInOut(0, 0, 1, 1);
		// Equal bounds take out the randomness: the speed is 0.5 and the delta is 80.
		orb.minBobbingSpeed = orb.maxBobbingSpeed = 0.5f;
		orb.minBobbingDelta = orb.maxBobbingDelta = 80;
		orb.gameObject.SendMessage("Start");
		Frame(orb, 1);
		Assert.Equal(5, bobber.localPosition.y, 3);
		Frame(orb, 1);
		// Two one-second frames in, the height is expected at 5 - 80 = -75 with the shadow at
		// scale 2. Two more frames bring it to 5 + 80 = 85 with scale 1.
		Assert.Equal(-75, bobber.localPosition.y, 3);
		Assert.Equal(2, shadow.localScale.x);
		Frame(orb, 1);
		Frame(orb, 1);
		Assert.Equal(85, bobber.localPosition.y, 3);
		Assert.Equal(1, shadow.localScale.x);
		Assert.Equal(orb.orbitSpeed * 4, orb.transform.eulerAngles.y, 3);
	}
	
	[Fact]
	public void TriggerPlaysOnceWithinReachAndReArmsOnExit(){
		Collider player = Make<Collider>();
		player.gameObject.tag = "Player";
		GameObject trigger = new GameObject("Trigger");
		AudioSource source = trigger.AddComponent<AudioSource>();
		PlaySoundOnCollisionWithTriggerCollider sound = trigger.AddComponent<PlaySoundOnCollisionWithTriggerCollider>();
		sound.collisionRadius = 0.1f;
		trigger.SendMessage("Start");
		// The player's unit box ends at x 0.5. So 0.65 lies 0.15 from it, past the 0.1 radius,
		// while 0.55 below lies 0.05 from it, within reach.
		trigger.transform.position = new Vector3(0.65f, 0, 0);
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Empty(source.played);
		trigger.transform.position = new Vector3(0.55f, 0, 0);
		trigger.SendMessage("OnTriggerEnter", player);
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Single(source.played);
		trigger.SendMessage("OnTriggerExit", player);
		trigger.SendMessage("OnTriggerEnter", player);
		Assert.Equal(2, source.played.Count);
	}
	
	[Fact]
	public void LinkOpensItsUrlUnlessAnAdIsShowing(){
		WebsiteLinkButton button = Make<WebsiteLinkButton>();
		button.url = "http://localhost/";
		ChartboostSDK.Chartboost.impressionVisible = true;
		// This reset is needed because the static keeps the URL from any earlier click.
		Application.openedURL = null;
		button.gameObject.SendMessage("OnClick");
		Assert.Null(Application.openedURL);
		ChartboostSDK.Chartboost.impressionVisible = false;
		button.gameObject.SendMessage("OnClick");
		Assert.Equal("http://localhost/", Application.openedURL);
	}
	
	[Fact]
	public void CustomMeshParticleEmitterBringsAParticleEmitter(){
		Assert.NotNull(Make<CustomMeshParticleEmitter>().gameObject.GetComponent<ParticleEmitter>());
	}
}
