// Stand-in for Unity's engine: raycasts against the colliders, rigidbody motion and trigger messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Physics
	{
		internal const int DefaultRaycastLayers = -5;
		const float Skin = 1e-4f;

		// Overlapping trigger pairs of the last step.
		static List<Collider[]> touching = new List<Collider[]>();

		/// <summary>The nearest hit among the enabled colliders of active objects, triggers included.</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
		{
			hitInfo = new RaycastHit();
			bool found = false;
			foreach (Collider c in Live()) {
				RaycastHit hit;
				if ((layerMask & 1 << c.gameObject.layer) != 0 && c.Raycast(ray, out hit, distance) && (!found || hit.distance < hitInfo.distance)) {
					hitInfo = hit;
					found = true;
				}
			}
			return found;
		}

		static List<Collider> Live()
		{
			List<Collider> live = new List<Collider>();
			foreach (Collider c in Object.FindObjectsOfType(typeof(Collider))) {
				if (c.enabled) {
					live.Add(c);
				}
			}
			return live;
		}

		/// <summary>Forgets the trigger contacts: a fresh start.</summary>
		internal static void Reset()
		{
			touching.Clear();
		}

		/// <summary>One fixed step: rigidbodies move, then trigger messages go out.</summary>
		internal static void Simulate(float step)
		{
			foreach (Rigidbody body in Object.FindObjectsOfType(typeof(Rigidbody))) {
				if (!body.isKinematic && body.velocity != Vector3.zero) {
					Move(body, step);
				}
			}
			List<Collider> live = Live();
			Bounds[] bounds = live.ConvertAll(c => c.bounds).ToArray();
			List<Collider[]> now = new List<Collider[]>();
			for (int i = 0; i < live.Count; i++) {
				for (int j = i + 1; j < live.Count; j++) {
					Collider a = live[i], b = live[j];
					Rigidbody ra = a.attachedRigidbody, rb = b.attachedRigidbody;
					if ((a.isTrigger || b.isTrigger) && (ra != null || rb != null) && ra != rb && bounds[i].Intersects(bounds[j])) {
						now.Add(new[] { a, b });
					}
				}
			}
			foreach (Collider[] pair in touching) {
				if (!Holds(now, pair)) {
					Send(pair, "OnTriggerExit");
				}
			}
			foreach (Collider[] pair in now) {
				Send(pair, Holds(touching, pair) ? "OnTriggerStay" : "OnTriggerEnter");
			}
			touching = now;
		}

		static bool Holds(List<Collider[]> pairs, Collider[] pair)
		{
			return pairs.Exists(p => ReferenceEquals(p[0], pair[0]) && ReferenceEquals(p[1], pair[1]) || ReferenceEquals(p[0], pair[1]) && ReferenceEquals(p[1], pair[0]));
		}

		// Each side that still exists gets the other collider.
		static void Send(Collider[] pair, string message)
		{
			for (int i = 0; i < 2; i++) {
				if (pair[i] != null && pair[i].gameObject != null) {
					Engine.Call(pair[i].gameObject, message, pair[1 - i]);
				}
			}
		}

		static bool Under(Transform t, Transform root)
		{
			for (; t != null; t = t.parent) {
				if (t == root) {
					return true;
				}
			}
			return false;
		}

		// The overlap along axis a is the smallest: the contact is across that axis.
		static bool Shallowest(int a, Vector3 min, Vector3 max, Vector3 wmin, Vector3 wmax)
		{
			for (int b = 0; b < 3; b++) {
				if (Math.Min(max[a], wmax[a]) - Math.Max(min[a], wmin[a]) > Math.Min(max[b], wmax[b]) - Math.Max(min[b], wmin[b])) {
					return false;
				}
			}
			return true;
		}

		// Moves axis by axis, each as far as the solid colliders in the way allow, so a body slides along walls.
		static void Move(Rigidbody body, float step)
		{
			List<Bounds> own = new List<Bounds>(), walls = new List<Bounds>();
			foreach (Collider c in Live()) {
				if (!c.isTrigger) {
					(Under(c.transform, body.transform) ? own : walls).Add(c.bounds);
				}
			}
			Vector3 velocity = body.velocity, move = Vector3.zero;
			for (int a = 0; a < 3; a++) {
				float d = velocity[a] * step, wanted = d;
				foreach (Bounds o in own) {
					Vector3 min = o.min + move, max = o.max + move;
					foreach (Bounds w in walls) {
						Vector3 wmin = w.min, wmax = w.max;
						bool across = true;
						for (int b = 0; b < 3; b++) {
							across &= b == a || min[b] < wmax[b] - Skin && max[b] > wmin[b] + Skin;
						}
						if (!across) {
							continue;
						}
						if (d > 0 && wmin[a] >= max[a] - Skin) {
							d = Math.Min(d, Math.Max(0, wmin[a] - max[a]));
						} else if (d < 0 && wmax[a] <= min[a] + Skin) {
							d = Math.Max(d, Math.Min(0, wmax[a] - min[a]));
						} else if (d * (w.center[a] - (min[a] + max[a]) / 2) > 0 && Shallowest(a, min, max, wmin, wmax)) {
							// Already overlapping (a turned box grows): no deeper along the contact's axis.
							d = 0;
						}
					}
				}
				move[a] = d;
				if (d != wanted) {
					velocity[a] = 0;
				}
			}
			body.velocity = velocity;
			body.transform.position += move;
		}
	}
}
