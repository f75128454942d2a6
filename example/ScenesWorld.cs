// The example's stage world: power-ups, doors and switches, warp portals, effects.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Off the run along z 0: the items by the back wall (x -2) at z 0 and 2; the lane by the wall at z -6 (dog at
	/// z -5, beyond Guard1's cone) holds the switches at x 0, 2.5, 5, the door at 6.5 and a portal at 8, paired with one in the corner x -2.</summary>
	static void Items()
	{
		GameObject effect = Prefab(Obj("GetEffect", null, 0, 0, 0));
		effect.AddComponent<ParticleEmitter>();
		effect.AddComponent<DestroyTimer>().time = 60;
		Item("ItemRun", 0, ItemName.Electic, effect);
		Item("ItemDig", 2, ItemName.Mole, effect);

		GameObject door = Obj("SwitchDoor", null, 6.5f, 0, -5);
		SwitchDoor doors = door.AddComponent<SwitchDoor>();
		GameObject gate = doors.DoorObject = Obj("Door", door, 0, 0, 0);
		Box(gate, 1, 2, 1, false);
		Art(gate);
		Clips(gate, false, Clip("DoorOpen", 1, 1, "CallEventOpenFinished"), Clip("DoorClose", 1, 1, "OnClose"));
		gate.AddComponent<SwitchDoorEvent>();
		for (int i = 0; i < 3; i++) {
			SwitchForDoor pad = Obj("Switch" + (SwitchForDoor.SwitchType)i, null, 2.5f * i, 0, -5).AddComponent<SwitchForDoor>();
			Box(pad.gameObject, 0.5f, 1, 0.5f, true);
			pad.type = (SwitchForDoor.SwitchType)i;
			pad.Door = door;
			Art(pad.Switch = Obj("Lever", pad.gameObject, 0, 0.2f, 0));
		}

		WarpPortal a = Portal("WarpA", 8), b = Portal("WarpB", -2);
		a.targetPortal = b.transform;
		b.targetPortal = a.transform;

		FadeColor fade = Obj("Fade", null, 5, 2, 0).AddComponent<FadeColor>();
		Art(fade.gameObject);
		fade.StartColor = Color.black;
		fade.DestroySelf = true;
		Art(Obj("Flag", null, 12, 1, 3)).gameObject.AddComponent<RotateAnimation>().max = 10;

		GameObject trail = Prefab(Obj("Trail", null, 0, 0, 0));
		Art(trail);
		trail.AddComponent<Rigidbody>();
		trail.AddComponent<DestroyTimer>().time = 1;
		GameObject blast = Prefab(Obj("Blast", null, 0, 0, 0));
		blast.AddComponent<ParticleEmitter>();
		blast.AddComponent<ExplosionShoot>();
		AnimationClip burst = Clip("Burst", 1, 0.5f, "StopEmit");
		burst.AddEvent(new AnimationEvent { time = 1, functionName = "DestroySelf", floatParameter = 0 });
		Clips(blast, true, burst);
		ExplosionEffect boom = Obj("Firework", null, 11, 3, 0).AddComponent<ExplosionEffect>();
		boom.MinTrail = 3;
		boom.MaxTrail = 6;
		boom.TrailForce = 200;
		boom.Trail = trail;
		boom.Explosion = blast;
	}

	static void Item(string name, float z, ItemName kind, GameObject effect)
	{
		GameObject go = Obj(name, null, -2, 0, z);
		Box(go, 0.5f, 1, 0.5f, true);
		Art(go);
		go.AddComponent<AudioSource>();
		GetItem item = go.AddComponent<GetItem>();
		item.item = kind;
		item.getEffect = effect;
		go.AddComponent<ItemMovement>().UpDownRange = 0.25f;
	}

	static WarpPortal Portal(string name, float x)
	{
		WarpPortal portal = Obj(name, null, x, 0, -5).AddComponent<WarpPortal>();
		Box(portal.gameObject, 0.5f, 1, 0.5f, true);
		portal.PassTag = "Player";
		SinAction ring = Obj("Ring", portal.gameObject, 0, 0.5f, 0).AddComponent<SinAction>();
		Art(ring.gameObject);
		ring.sinY = true;
		ring.range = 0.2f;
		ring.speed = 3;
		return portal;
	}
}
