// The example's stage guards.
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Guard1 patrols along z -2.1 (x 1..7): its cone, 2 long, misses the dog's start and run (z 0) and the world's lane (z -5) whichever way it turns.
	/// Guard2 stands behind the north wall facing south: one node's LookUpdate aims at the point "forward", which is south of a node on the z axis.</summary>
	static void Guards()
	{
		new GameObject("VertexDBForFieldOfView").AddComponent<VertexDBForFieldOfView>();
		GameObject shock = Prefab(Obj("ShockEffect", null, 0, 0, 0));
		shock.AddComponent<Exclaim>();
		Clips(shock, true, Clip("Exclaim", 1));
		Art(shock);
		Guard("Guard1", 2, shock, 1, -2.1f, 7, -2.1f);
		Guard("Guard2", 4, shock, 0, 4.2f).m_patrolNodes[0].transform.eulerAngles = new Vector3(0, 180, 0);
		GameObject bush = Obj("Bush", null, -1.5f, 0, -2);
		Box(bush, 1, 1, 1, true);
		bush.AddComponent<Rigidbody>();
		Art(bush);
	}

	/// <summary>A guard at its first node; nodes are x, z pairs.</summary>
	static Interaction_GuardMan Guard(string name, float radius, GameObject shock, params float[] nodes)
	{
		GameObject guard = Obj(name, null, nodes[0], 0, nodes[1]);
		guard.AddComponent<SteeringAgentComponent>();
		Interaction_GuardMan man = guard.AddComponent<Interaction_GuardMan>();
		man.m_patrolNodes = new GameObject[nodes.Length / 2];
		for (int i = 0; i < nodes.Length; i += 2) {
			(man.m_patrolNodes[i / 2] = Obj(name + "Node", null, nodes[i], 0, nodes[i + 1])).AddComponent<PatrolNodeComponent>();
		}
		man.timeFromYellowToGreen = 2;
		man.m_maxSpeed = 1.5f;
		man.m_maxSpeedRed = 2.5f;
		man.m_lookSpeed = 180;
		man.m_lookSpeedRed = 360;
		man.shockingEffect = shock;
		FieldOfView fov = Obj("FieldOfView", guard, 0, 0, 0).AddComponent<FieldOfView>();
		fov.material = new Material(Blank);
		fov.angle = 120;
		fov.radius = radius;
		GameObject model = Obj(name + "Man", guard, 0, 0, 0);
		model.tag = "Enemy";
		Art(model);
		model.AddComponent<AudioSource>();
		Animation anim = Clips(model, false, Clip("Run", 1), Clip("Sight", 2), Clip("Alert", 1), Clip("RunAtk", 1));
		anim.wrapMode = WrapMode.Loop;
		anim["Alert"].wrapMode = WrapMode.Once;
		model.AddComponent<AIAnimationControl>().startClip = anim.clip;
		man.neck = Obj("Neck", model, 0, 1, 0).transform;
		Box(Obj("Catch", guard, 0, 0, 0), 1, 1, 1, true).gameObject.AddComponent<AICatchEvent>();
		return man;
	}
}
