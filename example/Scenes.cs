// The example's scenes: registered in build order; each builder makes in code the objects, components and
// field values that the scene's scripts look up or read, with blank placeholder art.
using System;
using UnityEngine;

public static partial class Scenes
{
	public static void Register()
	{
		Engine.RegisterScene("Boot", Boot);
		Engine.RegisterScene("Intro", Intro);
		Engine.RegisterScene("MainMenu", MainMenu);
		Engine.RegisterScene("SelectStage", SelectStage);
		Engine.RegisterScene("CutScene", CutScene);
		Engine.RegisterScene("c000", OldHudStage);
		for (int i = 1; i <= 50; i++) {
			Engine.RegisterScene("c" + i.ToString("000"), Stage);
		}
		Engine.RegisterScene("Credit", Credit);
		Engine.RegisterScene("DetectSample", DetectSample);
		Engine.RegisterScene("tk2dDemo", Tk2dDemo);
	}
}

public static partial class Scenes
{
	static readonly Shader Blank = Shader.Find("Diffuse");

	/// <summary>A new object at a local position under parent (or at the root).</summary>
	static GameObject Obj(string name, GameObject parent, float x, float y, float z)
	{
		GameObject go = new GameObject(name);
		if (parent != null) {
			go.transform.parent = parent.transform;
		}
		go.transform.localPosition = new Vector3(x, y, z);
		return go;
	}

	/// <summary>Blank placeholder art: a renderer with a plain material.</summary>
	static Renderer Art(GameObject go)
	{
		Renderer r = go.AddComponent<MeshRenderer>();
		r.sharedMaterial = new Material(Blank);
		return r;
	}

	static BoxCollider Box(GameObject go, float x, float y, float z, bool trigger)
	{
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = new Vector3(x, y, z);
		box.isTrigger = trigger;
		return box;
	}

	/// <summary>A GUITexture placed by pixel inset at a viewport point, as the game's HUDs are.</summary>
	static GUITexture Gui(string name, GameObject parent, float x, float y, Rect inset)
	{
		GameObject go = Obj(name, parent, x, y, 0);
		go.transform.localScale = Vector3.zero;
		GUITexture gui = go.AddComponent<GUITexture>();
		gui.pixelInset = inset;
		return gui;
	}

	/// <summary>A clip with events given as time, function name pairs.</summary>
	static AnimationClip Clip(string name, float length, params object[] events)
	{
		AnimationClip clip = new AnimationClip(name, length);
		for (int i = 0; i + 1 < events.Length; i += 2) {
			clip.AddEvent(new AnimationEvent { time = System.Convert.ToSingle(events[i]), functionName = (string)events[i + 1] });
		}
		return clip;
	}

	/// <summary>An Animation holding the clips; the first is the default clip.</summary>
	static Animation Clips(GameObject go, bool playAutomatically, params AnimationClip[] clips)
	{
		Animation anim = go.AddComponent<Animation>();
		anim.playAutomatically = playAutomatically;
		foreach (AnimationClip clip in clips) {
			anim.AddClip(clip, clip.name);
		}
		anim.clip = clips.Length > 0 ? clips[0] : null;
		return anim;
	}

	/// <summary>A named iTweenEvent with its values.</summary>
	static iTweenEvent Tween(GameObject go, string name, iTweenEvent.TweenType type, params object[] values)
	{
		iTweenEvent e = go.AddComponent<iTweenEvent>();
		e.tweenName = name;
		e.type = type;
		e.Values = iTween.Hash(values);
		return e;
	}

	/// <summary>The Loading overlay prefab that the menus, stage select and c000 instantiate before a load.</summary>
	static GameObject LoadingOverlay()
	{
		GameObject go = Gui("Loading", null, 0.5f, 0.5f, new Rect(0, 0, 64, 64)).gameObject;
		go.AddComponent<Loading>();
		return Prefab(go);
	}

	/// <summary>Keeps a built object out of the scene until the scripts instantiate it.</summary>
	static GameObject Prefab(GameObject go)
	{
		Engine.Prefab(go);
		return go;
	}
}
