// Stand-in for the iTween library: iTween, tweens of position, scale, rotation, audio volume or a value, each run by an iTween component on its object.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	/// <summary>
	/// A subset of iTween's ease types: a name such as easeInQuad, valid in iTween, fails to parse
	/// here and falls back to easeOutExpo.
	/// </summary>
	public enum EaseType { linear, spring, easeInSine, easeInOutSine, easeInExpo, easeOutExpo, easeInBack, easeOutBack, easeInOutBack, easeInBounce, easeOutBounce, easeOutElastic }
	public enum LoopType { none, loop, pingPong }

	string kind, method;
	Hashtable args;
	Vector3 from, to;
	float time, delay, elapsed;
	bool realtime, local, begun, done;
	EaseType ease;
	LoopType loop;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable h = new Hashtable();
		// An odd trailing argument is dropped here; iTween's Hash logs an error and returns null
		// instead.
		for (int i = 0; i + 1 < args.Length; i += 2) {
			h[args[i]] = args[i + 1];
		}
		return h;
	}

	// iTween sets an object up ahead of its first tween to save time; here there is nothing to prepare.
	public static void Init(GameObject target)
	{
	}

	public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", "to", args); }
	public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", "to", args); }
	public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", "to", args); }
	public static void RotateAdd(GameObject target, Hashtable args) { Launch(target, "rotate", "add", args); }
	public static void ValueTo(GameObject target, Hashtable args) { Launch(target, "value", "to", args); }
	public static void AudioTo(GameObject target, Hashtable args) { Launch(target, "audio", "to", args); }
	public static void ShakeScale(GameObject target, Vector3 amount, float time) { Launch(target, "shake", "scale", Hash("amount", amount, "time", time)); }

	public static void Stop(GameObject target)
	{
		Stop(target, null);
	}

	// Stops the object's tweens of one kind ("move", "scale", "rotate", "value", "audio", "shake"), or all for null.
	internal static void Stop(GameObject target, string kind)
	{
		foreach (iTween t in target.GetComponents<iTween>()) {
			if (kind == null || t.kind == kind) {
				t.Kill();
			}
		}
	}

	// Turns the object a step toward looking at the point looktarget: the share dt / time of the way each call.
	public static void LookUpdate(GameObject target, Vector3 looktarget, float time)
	{
		Transform tr = target.transform;
		Vector3 dir = looktarget - tr.position;
		if (dir != Vector3.zero) {
			tr.rotation = Quaternion.Lerp(tr.rotation, Quaternion.LookRotation(dir), time > 0 ? Mathf.Clamp(Time.deltaTime / time, 0, 1) : 1);
		}
	}

	// A new tween replaces the running ones of the same kind on the object.
	internal static void Launch(GameObject target, string kind, string method, Hashtable args)
	{
		Stop(target, kind);
		iTween t = target.AddComponent<iTween>();
		t.kind = kind;
		t.method = method;
		t.args = args;
		t.time = Float("time", 1, args);
		t.delay = Float("delay", 0, args);
		t.realtime = args["ignoretimescale"] is bool && (bool)args["ignoretimescale"];
		t.local = args["islocal"] is bool && (bool)args["islocal"];
		t.ease = Parse(args["easetype"], EaseType.easeOutExpo);
		t.loop = Parse(args["looptype"], LoopType.none);
	}

	static float Float(string key, float def, Hashtable args)
	{
		return args[key] == null ? def : Convert.ToSingle(args[key]);
	}

	static T Parse<T>(object o, T def) where T : struct, Enum
	{
		T v;
		return o is T ? (T)o : o is string && Enum.TryParse((string)o, true, out v) ? v : def;
	}

	// The end value: the Vector3 (or a Transform's) under key, else start; then any of x, y, z.
	Vector3 End(Vector3 start, string key)
	{
		object o = key == null ? null : args[key];
		Vector3 v = o is Vector3 ? (Vector3)o : o is Transform ? (key == "scale" ? ((Transform)o).localScale : ((Transform)o).position) : start;
		v.x = Float("x", v.x, args);
		v.y = Float("y", v.y, args);
		v.z = Float("z", v.z, args);
		return v;
	}

	static float DeltaAngle(float a, float b)
	{
		float d = (b - a) % 360;
		return d > 180 ? d - 360 : d < -180 ? d + 360 : d;
	}

	void Begin()
	{
		Transform tr = transform;
		switch (kind) {
		case "move":
			from = local ? tr.localPosition : tr.position;
			to = End(from, "position");
			break;
		case "scale":
			from = tr.localScale;
			to = End(from, "scale");
			break;
		case "rotate":
			from = local ? tr.localEulerAngles : tr.eulerAngles;
			if (method == "add") {
				to = from + End(Vector3.zero, "amount");
			} else {
				to = End(from, null);
				to = new Vector3(from.x + DeltaAngle(from.x, to.x), from.y + DeltaAngle(from.y, to.y), from.z + DeltaAngle(from.z, to.z));
			}
			break;
		case "value":
			// Only numbers are read here, while iTween's ValueTo also tweens Vector2, Vector3,
			// Color and Rect values.
			from = new Vector3(Float("from", 0, args), 0, 0);
			to = new Vector3(Float("to", 0, args), 0, 0);
			break;
		case "audio":
			from = new Vector3(audio != null ? audio.volume : 0, 0, 0);
			// Only volume is tweened here; iTween's AudioTo also tweens pitch.
			to = new Vector3(Float("volume", from.x, args), 0, 0);
			break;
		case "shake":
			from = tr.localScale;
			to = (Vector3)args["amount"];
			break;
		}
		if (args["speed"] != null) {
			time = Vector3.Distance(from, to) / Float("speed", 1, args);
		}
	}

	void Update()
	{
		if (done) {
			return;
		}
		float dt = realtime ? Time.unscaledDeltaTime : Time.deltaTime;
		if (delay > 0) {
			delay -= dt;
			if (delay > 0) {
				return;
			}
			dt = -delay;
		}
		if (!begun) {
			begun = true;
			// iTween sends the onstart callback when a tween begins; this stub sends no onstart
			// message.
			Begin();
		}
		elapsed += dt;
		if (elapsed < time) {
			Apply(elapsed / time);
		} else if (loop == LoopType.none || time <= 0) {
			Apply(1);
			Kill();
			Send("oncomplete", args["oncompleteparams"]);
		} else {
			elapsed %= time;
			if (loop == LoopType.pingPong) {
				Vector3 v = from;
				from = to;
				to = v;
			}
			Apply(elapsed / time);
		}
	}

	void Apply(float p)
	{
		Vector3 v = p >= 1 ? to : from + (to - from) * Ease(ease, p);
		Transform tr = transform;
		switch (kind) {
		case "move":
			if (local) {
				tr.localPosition = v;
			} else {
				tr.position = v;
			}
			break;
		case "scale":
			tr.localScale = v;
			break;
		case "rotate":
			if (local) {
				tr.localEulerAngles = v;
			} else {
				tr.eulerAngles = v;
			}
			break;
		case "audio":
			if (audio != null) {
				audio.volume = v.x;
			}
			break;
		case "shake":
			tr.localScale = p >= 1 ? from : from + new Vector3(Shake(to.x), Shake(to.y), Shake(to.z)) * (1 - p);
			break;
		}
		Send("onupdate", kind == "value" ? v.x : args["onupdateparams"]);
	}

	static float Shake(float amount)
	{
		return UnityEngine.Random.Range(-amount, amount);
	}

	// Sends the callback named under key (e.g. "oncomplete") to the object under key + "target", by default the tweened one.
	void Send(string key, object arg)
	{
		string message = args[key] as string;
		GameObject target = args[key + "target"] as GameObject ?? gameObject;
		if (message == null || target == null) {
			return;
		}
		if (arg == null) {
			target.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		} else {
			target.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}
	}

	void Kill()
	{
		done = true;
		Destroy(this);
	}

	// Robert Penner's easing equations on a share p of the way, 0 to 1 (spring: a damped swing that settles on 1).
	static float Ease(EaseType type, float p)
	{
		const float s = 1.70158f, s2 = s * 1.525f, pi = MathF.PI;
		switch (type) {
		// iTween's own spring curve is a different formula, so the values in between differ from
		// iTween's; both end at 1.
		case EaseType.spring: return 1 - MathF.Cos(p * pi * 4.5f) * MathF.Exp(-6 * p);
		case EaseType.easeInSine: return 1 - MathF.Cos(p * pi / 2);
		case EaseType.easeInOutSine: return (1 - MathF.Cos(p * pi)) / 2;
		case EaseType.easeInExpo: return p <= 0 ? 0 : MathF.Pow(2, 10 * (p - 1));
		case EaseType.easeOutExpo: return 1 - MathF.Pow(2, -10 * p);
		case EaseType.easeInBack: return p * p * ((s + 1) * p - s);
		case EaseType.easeOutBack: p -= 1; return p * p * ((s + 1) * p + s) + 1;
		case EaseType.easeInOutBack:
			p *= 2;
			if (p < 1) {
				return p * p * ((s2 + 1) * p - s2) / 2;
			}
			p -= 2;
			return (p * p * ((s2 + 1) * p + s2) + 2) / 2;
		case EaseType.easeInBounce: return 1 - Bounce(1 - p);
		case EaseType.easeOutBounce: return Bounce(p);
		case EaseType.easeOutElastic: return p <= 0 ? 0 : MathF.Pow(2, -10 * p) * MathF.Sin((p - 0.075f) * 2 * pi / 0.3f) + 1;
		default: return p;
		}
	}

	static float Bounce(float p)
	{
		const float k = 7.5625f;
		if (p < 1 / 2.75f) {
			return k * p * p;
		}
		if (p < 2 / 2.75f) {
			p -= 1.5f / 2.75f;
			return k * p * p + 0.75f;
		}
		if (p < 2.5f / 2.75f) {
			p -= 2.25f / 2.75f;
			return k * p * p + 0.9375f;
		}
		p -= 2.625f / 2.75f;
		return k * p * p + 0.984375f;
	}
}
