// Stand-in for the iTween library: iTweenEvent, a named tween (kind and values) set up on an object, played by name or on start.
using System;
using System.Collections;
using UnityEngine;

public class iTweenEvent : MonoBehaviour
{
	public enum TweenType { MoveTo, ScaleTo, RotateAdd }

	public string tweenName = "";
	public bool playAutomatically;
	public TweenType type;
	public Hashtable Values = new Hashtable();

	void Start()
	{
		if (playAutomatically) {
			Play();
		}
	}

	static readonly string[] kinds = { "move", "scale", "rotate" };

	public void Play()
	{
		iTween.Launch(gameObject, kinds[(int)type], type == TweenType.RotateAdd ? "add" : "to", Values);
	}

	public static iTweenEvent GetEvent(GameObject obj, string name)
	{
		foreach (iTweenEvent e in obj.GetComponents<iTweenEvent>()) {
			if (e.tweenName == name) {
				return e;
			}
		}
		throw new ArgumentException("no iTweenEvent named " + name + " on " + obj.name);
	}

	// A copy gets its own values, with references into the copied hierarchy.
	internal override void CopyFrom(Component source, Func<object, object> map)
	{
		base.CopyFrom(source, map);
		Values = new Hashtable();
		foreach (DictionaryEntry e in ((iTweenEvent)source).Values) {
			Values[e.Key] = map(e.Value);
		}
	}
}
