// Stand-in for Unity's engine: the player loop that the example host drives, frame by frame.
// Not a Unity type: it runs the lifecycle, messages, coroutines, destroys and level loads in Unity's order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static Action<string> Output = Console.WriteLine;
		public static List<GameObject> Objects = new List<GameObject>();
		public static bool QuitRequested;

		internal static List<string> sceneNames = new List<string>();
		internal static List<Action> sceneBuilders = new List<Action>();
		internal static int pendingLoad = -1;
		static int deferAwake;
		static float fixedTime;
		static List<Coroutine> coroutines = new List<Coroutine>();
		static List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

		/// <summary>Forgets every scene, object and timer: a fresh start for the next host.</summary>
		public static void Reset()
		{
			foreach (GameObject go in Objects.ToArray()) {
				go.destroyed = true;
			}
			Objects.Clear();
			sceneNames.Clear();
			sceneBuilders.Clear();
			coroutines.Clear();
			destroys.Clear();
			pendingLoad = -1;
			fixedTime = 0;
			QuitRequested = false;
			Time.Reset();
			Input.Reset();
			Physics.Reset();
			PlayerPrefs.values.Clear();
			PlayerPrefs.FilePath = null;
		}

		public static void Print(string line)
		{
			Output(line);
		}

		public static void RegisterScene(string name, Action build)
		{
			sceneNames.Add(name);
			sceneBuilders.Add(build);
		}

		/// <summary>Takes a built object and its children out of the scene until it is instantiated.</summary>
		public static void Prefab(GameObject go)
		{
			go.prefab = true;
			Objects.Remove(go);
			foreach (Transform child in go.transform) {
				Prefab(child.gameObject);
			}
		}

		/// <summary>SendMessage that needs no receiver.</summary>
		internal static void Call(GameObject go, string method, object arg)
		{
			Send(go, method, arg);
		}

		static MethodInfo Find(Type type, string name)
		{
			string key = type.FullName + ":" + name;
			MethodInfo found;
			if (!methods.TryGetValue(key, out found)) {
				for (Type t = type; t != null && found == null; t = t.BaseType) {
					foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
						if (m.Name == name && m.GetParameters().Length <= 1) {
							found = m;
							break;
						}
					}
				}
				methods[key] = found;
			}
			return found;
		}

		internal static object Invoke(Component target, string name, object arg, bool startCoroutine)
		{
			MethodInfo m = Find(target.GetType(), name);
			if (m == null) {
				return null;
			}
			object result = null;
			try {
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 1 && arg is IConvertible && !ps[0].ParameterType.IsInstanceOfType(arg) && ps[0].ParameterType.IsPrimitive) {
					arg = Convert.ChangeType(arg, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture);
				}
				object[] args = ps.Length == 0 ? null : new object[] { arg };
				result = m.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Report(e.InnerException);
			} catch (ArgumentException e) {
				Report(e);
			}
			if (startCoroutine && result is IEnumerator) {
				StartCoroutine((MonoBehaviour)target, (IEnumerator)result);
			}
			return result;
		}

		static void Report(Exception e)
		{
			Print("exception: " + e.GetType().Name + ": " + e.Message + " " + FirstFrame(e));
		}

		static string FirstFrame(Exception e)
		{
			string trace = e.StackTrace ?? "";
			int end = trace.IndexOf('\n');
			return (end < 0 ? trace : trace.Substring(0, end)).Trim();
		}

		internal static bool Send(GameObject go, string method, object arg)
		{
			if (!go.activeInHierarchy) {
				return false;
			}
			bool received = false;
			foreach (Component c in go.components.ToArray()) {
				if (c is MonoBehaviour && !c.destroyed && Find(c.GetType(), method) != null) {
					received = true;
					Invoke(c, method, arg, true);
				}
			}
			return received;
		}

		static List<MonoBehaviour> Behaviours(GameObject root, bool activeOnly)
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			Collect(root, found, activeOnly);
			return found;
		}

		static void Collect(GameObject go, List<MonoBehaviour> found, bool activeOnly)
		{
			if (activeOnly && !go.activeInHierarchy) {
				return;
			}
			foreach (Component c in go.components) {
				if (c is MonoBehaviour) {
					found.Add((MonoBehaviour)c);
				}
			}
			foreach (Transform child in go.transform.children) {
				Collect(child.gameObject, found, activeOnly);
			}
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> found = new List<MonoBehaviour>();
			foreach (GameObject go in Objects.ToArray()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components) {
						if (c is MonoBehaviour) {
							found.Add((MonoBehaviour)c);
						}
					}
				}
			}
			return found;
		}

		static bool Runs(MonoBehaviour b)
		{
			return !b.destroyed && b.enabledFlag && b.go.activeInHierarchy;
		}

		internal static void Added(Component c)
		{
			MonoBehaviour b = c as MonoBehaviour;
			if (b != null && deferAwake == 0 && c.go.activeInHierarchy) {
				Awake(b);
			}
		}

		static void Awake(MonoBehaviour b)
		{
			if (!b.awoken) {
				b.awoken = true;
				Invoke(b, "Awake", null, false);
			}
			if (b.enabledFlag && !b.enableSent && !b.destroyed && b.go.activeInHierarchy) {
				b.enableSent = true;
				Invoke(b, "OnEnable", null, false);
			}
		}

		static void Awaken(GameObject root)
		{
			foreach (MonoBehaviour b in Behaviours(root, true)) {
				Awake(b);
			}
		}

		static void Disable(MonoBehaviour b)
		{
			if (b.enableSent) {
				b.enableSent = false;
				Invoke(b, "OnDisable", null, false);
			}
		}

		internal static void ActiveChanged(GameObject go, bool before)
		{
			if (deferAwake > 0 || go.prefab) {
				return;
			}
			bool after = go.activeInHierarchy;
			if (!before && after) {
				Awaken(go);
			} else if (before && !after) {
				foreach (MonoBehaviour b in Behaviours(go, false)) {
					Disable(b);
					StopCoroutines(b);
				}
			}
		}

		internal static void EnabledChanged(Behaviour behaviour)
		{
			MonoBehaviour b = behaviour as MonoBehaviour;
			if (b == null || !b.awoken || !b.go.activeInHierarchy) {
				return;
			}
			if (b.enabledFlag) {
				Awake(b);
			} else {
				Disable(b);
			}
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			if (routine == null) {
				return null;
			}
			Coroutine co = new Coroutine();
			co.owner = owner;
			co.routine = routine;
			coroutines.Add(co);
			Advance(co);
			return co;
		}

		internal static void StopCoroutines(MonoBehaviour owner)
		{
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.owner == (object)owner) {
					End(co);
				}
			}
		}

		static void End(Coroutine co)
		{
			co.done = true;
			coroutines.Remove(co);
		}

		static void Advance(Coroutine co)
		{
			bool more;
			try {
				more = co.routine.MoveNext();
			} catch (Exception e) {
				Report(e);
				more = false;
			}
			if (!more) {
				End(co);
				return;
			}
			co.waitingFor = co.routine.Current;
			co.resumeAt = Time.frameCount;
			if (co.waitingFor is WaitForSeconds) {
				co.resumeAt = Time.time + ((WaitForSeconds)co.waitingFor).seconds;
			}
		}

		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.waitingFor;
			if (w is WaitForEndOfFrame) {
				return endOfFrame;
			}
			if (endOfFrame) {
				return false;
			}
			if (w is WaitForSeconds) {
				return Time.time >= co.resumeAt;
			}
			if (w is Coroutine) {
				return ((Coroutine)w).done;
			}
			if (w is WWW) {
				return ((WWW)w).isDone;
			}
			return co.resumeAt < Time.frameCount;
		}

		static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray()) {
				if (co.done) {
					continue;
				}
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) {
					End(co);
				} else if (Ready(co, endOfFrame)) {
					Advance(co);
				}
			}
		}

		static void Phase(string callback)
		{
			foreach (MonoBehaviour b in Live()) {
				if (Runs(b) && b.started) {
					Invoke(b, callback, null, false);
				}
			}
		}

		/// <summary>Runs one frame of the given real time.</summary>
		public static void Step(float realSeconds)
		{
			Time.BeginFrame(realSeconds);
			foreach (MonoBehaviour b in Live()) {
				if (Runs(b) && b.awoken && !b.started) {
					b.started = true;
					Invoke(b, "Start", null, true);
				}
			}
			fixedTime += Time.deltaTime;
			while (fixedTime >= Time.fixedDeltaTime && Time.timeScale > 0) {
				fixedTime -= Time.fixedDeltaTime;
				Time.inFixedStep = true;
				Phase("FixedUpdate");
				Physics.Simulate(Time.fixedDeltaTime);
				Time.inFixedStep = false;
			}
			Phase("Update");
			RunCoroutines(false);
			foreach (GameObject go in Objects.ToArray()) {
				if (go.activeInHierarchy) {
					foreach (Component c in go.components.ToArray()) {
						if (!c.destroyed && (!(c is Behaviour) || ((Behaviour)c).enabledFlag)) {
							c.EngineFrame();
						}
					}
				}
			}
			Phase("LateUpdate");
			GUI.BeginFrame();
			Phase("OnGUI");
			GUI.EndFrame();
			RunCoroutines(true);
			foreach (KeyValuePair<Object, float> d in destroys.ToArray()) {
				if (d.Value <= Time.time) {
					destroys.Remove(d);
					DestroyNow(d.Key);
				}
			}
			Input.EndFrame();
			if (pendingLoad >= 0) {
				int index = pendingLoad;
				pendingLoad = -1;
				Load(index);
			}
		}

		internal static void ScheduleDestroy(Object obj, float at)
		{
			destroys.Add(new KeyValuePair<Object, float>(obj, at));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) {
				return;
			}
			GameObject go = obj as GameObject;
			if (go != null) {
				foreach (Transform child in go.transform) {
					DestroyNow(child.gameObject);
				}
				foreach (Component c in go.components.ToArray()) {
					DestroyNow(c);
				}
				if (go.transform.parentT != null) {
					go.transform.parentT.children.Remove(go.transform);
				}
				Objects.Remove(go);
				go.destroyed = true;
				return;
			}
			MonoBehaviour b = obj as MonoBehaviour;
			if (b != null) {
				Disable(b);
				if (b.awoken) {
					Invoke(b, "OnDestroy", null, false);
				}
				StopCoroutines(b);
			}
			Component comp = obj as Component;
			// This stub skips the destroy of a Transform on a live object without any message.
			// Unity also refuses it, but it logs an error.
			if (comp is Transform && !comp.go.destroyed) {
				return;
			}
			if (comp != null) {
				comp.go.components.Remove(comp);
			}
			obj.destroyed = true;
		}

		internal static void Load(int index)
		{
			foreach (GameObject go in Objects.ToArray()) {
				if (go.transform.parentT == null && !go.keep) {
					DestroyNow(go);
				}
			}
			destroys.RemoveAll(d => d.Key == null);
			Application.loadedLevel = index;
			Application.loadedLevelName = sceneNames[index];
			Print("scene: " + sceneNames[index]);
			deferAwake++;
			try {
				sceneBuilders[index]();
			} finally {
				deferAwake--;
			}
			foreach (GameObject go in Objects.ToArray()) {
				if (go.transform.parentT == null) {
					Awaken(go);
				}
			}
			foreach (MonoBehaviour b in Live()) {
				Invoke(b, "OnLevelWasLoaded", index, false);
			}
		}

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			Component comp = original as Component;
			GameObject source = comp != null ? comp.go : original as GameObject;
			if (source == null) {
				return original.CloneObject();
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			deferAwake++;
			GameObject copy;
			try {
				copy = CopyTree(source, map);
				foreach (KeyValuePair<object, object> pair in map) {
					if (pair.Key is Component) {
						((Component)pair.Value).CopyFrom((Component)pair.Key, v => Remap(v, map));
					}
				}
			} finally {
				deferAwake--;
			}
			copy.name = source.name + "(Clone)";
			copy.transform.localPosition = position ?? source.transform.position;
			copy.transform.localRotation = rotation ?? source.transform.rotation;
			copy.transform.localScale = source.transform.lossyScale;
			Awaken(copy);
			return comp != null ? (Object)map[comp] : copy;
		}

		static GameObject CopyTree(GameObject source, Dictionary<object, object> map)
		{
			GameObject copy = new GameObject(source.name, true);
			map[source] = copy;
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.activeSelfFlag = source.activeSelfFlag;
			foreach (Component c in source.components) {
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.go = copy;
				copy.components.Add(cc);
				cc.OnAdded();
				map[c] = cc;
			}
			foreach (Transform child in source.transform.children) {
				GameObject childCopy = CopyTree(child.gameObject, map);
				childCopy.transform.parentT = copy.transform;
				copy.transform.children.Add(childCopy.transform);
			}
			return copy;
		}

		static object Remap(object value, Dictionary<object, object> map)
		{
			object mapped;
			if (value == null || value is string || value is Delegate) {
				return value is Delegate ? null : value;
			}
			if (map.TryGetValue(value, out mapped)) {
				return mapped;
			}
			Array array = value as Array;
			if (array != null) {
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++) {
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			IList list = value as IList;
			if (list != null && value.GetType().IsGenericType) {
				IList copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (object item in list) {
					copy.Add(Remap(item, map));
				}
				return copy;
			}
			// Any other value is returned unchanged, so an instance of a class held in a field
			// ends up shared by the original and the clone. Unity's Instantiate gives a field
			// whose type is a serializable class a separate copy in the clone.
			return value;
		}
	}
}
