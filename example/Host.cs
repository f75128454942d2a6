// The example's host: plays Unity's part. It runs frames of 1/60 s on the engine stand-in and turns
// typed commands into input. The tests drive the same class.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public class Host
{
	/// <summary>
	/// Length of one frame in seconds; Wait turns seconds into a count of these, so 0.5 s becomes
	/// round(0.5 × 60) = 30 frames.
	/// </summary>
	public const float Frame = 1f / 60f;
	/// <summary>
	/// Set when the quit command runs or when a step finds the engine's quit request. Nothing in
	/// this class clears it, and Wait and Run both stop on it.
	/// </summary>
	public bool Ended;

	/// <summary>
	/// Resets the engine, sends everything it prints to the given output, and registers the
	/// example's scenes. Start needs those registrations to find a scene.
	/// </summary>
	public Host(Action<string> output)
	{
		Engine.Reset();
		Engine.Output = output;
		Scenes.Register();
	}

	public void Start(string scene)
	{
		int index;
		// A numeric argument loads by build index and any other text by name, so "5" and "c005"
		// take different paths.
		if (int.TryParse(scene, out index)) {
			Application.LoadLevel(index);
		} else {
			Application.LoadLevel(scene);
		}
		// Two frames run before returning, so the first command after a load already sees the new
		// scene two frames in.
		Step();
		Step();
	}

	public void Step()
	{
		// Each step advances exactly one Frame. The quit flag is checked after every step, so a
		// quit request raised during a Wait ends that Wait on the next pass.
		Engine.Step(Frame);
		if (Engine.QuitRequested) {
			Ended = true;
		}
	}

	public void Wait(float seconds)
	{
		// The count is round(seconds / Frame): 1 s gives 60 steps, 0.005 s rounds 0.3 down to 0
		// steps, and a negative time gives none.
		for (int i = 0; i < Mathf.RoundToInt(seconds / Frame) && !Ended; i++) {
			Step();
		}
	}

	/// <summary>Carries out one typed command; false when the game has ended.</summary>
	public bool Run(string line)
	{
		// Runs of spaces collapse, so "  tap  Start " gives ["tap", "Start"]. A blank line runs no
		// frame.
		string[] words = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return !Ended;
		}
		// rest is everything after the command word with its inner spacing kept, so "show Main
		// Camera" gives "Main Camera". It is empty for a one-word line.
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : "";
		switch (words[0]) {
		case "tap":
			// Release runs only when Press found a target, so a failed tap presses nothing and
			// runs no frame.
			if (Press(rest)) {
				Release();
			}
			break;
		case "hold":
			Press(rest);
			break;
		case "release":
			Release();
			break;
		case "key":
			// The key name is matched case-insensitively, so "escape" parses. The key is held for
			// one frame and released for one more, two frames in all.
			KeyCode key = (KeyCode)Enum.Parse(typeof(KeyCode), rest, true);
			Input.PressKey(key);
			Step();
			Input.ReleaseKey(key);
			Step();
			break;
		case "move":
			// Sets the axes without running a frame; the next command that steps sees them.
			// Numbers use a dot for decimals.
			Input.SetAxes(Number(words[1]), Number(words[2]));
			break;
		case "wait":
			Wait(Number(rest));
			break;
		case "load":
			Start(rest);
			break;
		case "send":
			Send(words);
			break;
		case "show":
			Show(rest);
			break;
		case "prefs":
			foreach (KeyValuePair<string, object> pair in PlayerPrefs.values) {
				Engine.Print(pair.Key + " = " + string.Format(CultureInfo.InvariantCulture, "{0}", pair.Value));
			}
			break;
		case "quit":
			// Saves the prefs and ends the session without running another frame.
			PlayerPrefs.Save();
			Ended = true;
			break;
		default:
			Engine.Print("unknown command: " + words[0]);
			break;
		}
		return !Ended;
	}

	/// <summary>send NAME METHOD [ARG]: the longest run of words that names an active object is NAME.</summary>
	void Send(string[] words)
	{
		// k is the number of words in the name, tried longest first while still leaving a method
		// word. For "send Main Camera Shake 2", k = 3 ("Main Camera Shake") finds nothing, then k
		// = 2 finds "Main Camera". The method becomes "Shake" and the argument the string "2", or
		// null when no words remain. One frame runs after the message.
		for (int k = words.Length - 2; k >= 1; k--) {
			GameObject target = GameObject.Find(string.Join(" ", words, 1, k));
			if (target != null) {
				string arg = k + 2 < words.Length ? string.Join(" ", words, k + 2, words.Length - k - 2) : null;
				target.SendMessage(words[k + 1], arg);
				Step();
				return;
			}
		}
		Engine.Print("no active object " + (words.Length > 1 ? words[1] : ""));
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	/// <summary>Mouse down and a frame over the object: its GUITexture rect, else its collider's centre through the camera that draws it.</summary>
	public bool Press(string name)
	{
		// Returns false with a printed reason, and presses nothing, when no active object has the
		// name or no visible point is found.
		GameObject go = GameObject.Find(name);
		Vector3? point = go == null ? null : ScreenPoint(go);
		if (point == null) {
			Engine.Print(go == null ? "no active object " + name : name + " is off screen");
			return false;
		}
		Input.SetMouse(point.Value);
		Input.PressMouse();
		Step();
		return true;
	}

	public void Release()
	{
		Input.ReleaseMouse();
		Step();
	}

	static Vector3? ScreenPoint(GameObject go)
	{
		// A GUITexture wins over a collider. Its rect centre counts as on screen with the edges
		// included, so a rect at x −50 with width 100 has its centre at x 0 and still passes.
		GUITexture gui = go.guiTexture;
		if (gui != null) {
			Rect r = gui.GetScreenRect();
			Vector3 centre = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
			return OnScreen(centre) ? centre : (Vector3?)null;
		}
		Collider collider = go.collider;
		if (collider == null) {
			return null;
		}
		// Cameras are tried from the highest depth down. A camera is skipped when it is disabled
		// or its culling mask lacks the object's layer bit, for example layer 8 needs 1 << 8 =
		// 256. The first camera that puts the collider's bounds centre in front of it (z > 0) and
		// inside its pixel rect gives the point, with z set to 0.
		Camera[] cameras = Object.FindObjectsOfType<Camera>();
		foreach (Camera cam in cameras.OrderByDescending(c => c.depth)) {
			if (!cam.enabled || (cam.cullingMask & (1 << go.layer)) == 0) {
				continue;
			}
			Vector3 point = cam.WorldToScreenPoint(collider.bounds.center);
			Rect view = cam.pixelRect;
			if (point.z > 0 && view.Contains(point)) {
				return new Vector3(point.x, point.y, 0);
			}
		}
		return null;
	}

	static bool OnScreen(Vector3 point)
	{
		return point.x >= 0 && point.y >= 0 && point.x <= Screen.width && point.y <= Screen.height;
	}

	void Show(string name)
	{
		// With no name, lists every text object that is active and not hidden by a disabled
		// renderer or GUIText. Newlines are escaped so each entry stays on one line.
		if (name == "") {
			Engine.Print("scene " + Application.loadedLevelName + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
			foreach (GameObject go in Engine.Objects) {
				string text = Text(go);
				if (text != null && go.activeInHierarchy && (go.renderer == null || go.renderer.enabled) && (go.guiText == null || go.guiText.enabled)) {
					Engine.Print("text " + go.name + ": " + text.Replace("\n", "\\n"));
				}
			}
			return;
		}
		// Prefers an active object with the name and falls back to an inactive one, so hidden
		// objects can still be inspected.
		GameObject target = Engine.Objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy) ?? Engine.Objects.FirstOrDefault(o => o.name == name);
		if (target == null) {
			Engine.Print("no object " + name);
			return;
		}
		Engine.Print(name + ": active " + target.activeInHierarchy + ", position " + target.transform.position + ", scale " + target.transform.localScale + (Text(target) != null ? ", text " + Text(target).Replace("\n", "\\n") : ""));
		foreach (Component c in target.GetComponents<Component>()) {
			List<string> fields = new List<string>();
			// Script components show their own public fields; types declared in UnityEngine are
			// filtered out. Components whose type is in UnityEngine instead show their own
			// writable, non-indexed properties.
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) {
				if (f.DeclaringType.Namespace != "UnityEngine") {
					fields.Add(f.Name + "=" + Describe(f.GetValue(c)));
				}
			}
			foreach (PropertyInfo p in c.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
				if (p.GetIndexParameters().Length == 0 && p.CanWrite && c.GetType().Namespace == "UnityEngine") {
					fields.Add(p.Name + "=" + Describe(p.GetValue(c)));
				}
			}
			Animation anim = c as Animation;
			if (anim != null) {
				fields.Add("playing=" + string.Join(" ", anim.Cast<AnimationState>().Where(s => anim.IsPlaying(s.name)).Select(s => s.name)));
			}
			Renderer r = c as Renderer;
			if (r != null) {
				fields.Add("enabled=" + r.enabled + (r.sharedMaterial != null ? ", color=" + r.sharedMaterial.color : ""));
			}
			if (r != null && r.sharedMaterial != null && r.sharedMaterial.mainTexture != null) {
				fields.Add("texture=" + r.sharedMaterial.mainTexture.name);
			}
			Engine.Print("  " + c.GetType().Name + (fields.Count > 0 ? ": " + string.Join(", ", fields) : ""));
		}
	}

	static string Describe(object value)
	{
		// Engine objects print by name, or "null" when they compare equal to null.
		if (value is Object) {
			return (Object)value == null ? "null" : ((Object)value).name;
		}
		if (value is float) {
			// Floats print with up to three decimals: 0.12345 gives "0.123" and 2 gives "2".
			return ((float)value).ToString("0.###", CultureInfo.InvariantCulture);
		}
		if (value is System.Collections.ICollection && !(value is string)) {
			// Each element goes through Describe again, so a list of objects prints as "[a, b]".
			return "[" + string.Join(", ", ((System.Collections.IEnumerable)value).Cast<object>().Select(Describe)) + "]";
		}
		return value == null ? "null" : value.ToString();
	}

	static string Text(GameObject go)
	{
		// A GUIText takes precedence over a TextMesh; null means the object has neither.
		if (go.guiText != null) {
			return go.guiText.text;
		}
		TextMesh mesh = go.GetComponent<TextMesh>();
		return mesh != null ? mesh.text : null;
	}
}
