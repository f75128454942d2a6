// Stand-in for Unity's engine: the legacy Animation component, playing named clips in time (the clips move nothing).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Animation : Behaviour, IEnumerable
	{
		public AnimationClip clip;
		public bool playAutomatically = true;
		public WrapMode wrapMode;
		[NonSerialized] List<AnimationState> states = new List<AnimationState>();
		[NonSerialized] bool autoPlayed;

		public AnimationState this[string name] {
			get { return states.Find(s => s.name == name); }
		}

		public bool isPlaying {
			get {
				AutoPlay();
				return states.Exists(s => s.playing);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return states.GetEnumerator();
		}

		public void AddClip(AnimationClip clip, string newName)
		{
			states.RemoveAll(s => s.name == newName);
			states.Add(new AnimationState(clip, newName));
		}

		public bool IsPlaying(string name)
		{
			AutoPlay();
			AnimationState state = this[name];
			return state != null && state.playing;
		}

		/// <summary>Plays the default clip.</summary>
		public bool Play()
		{
			AutoPlay();
			if (clip == null) {
				return false;
			}
			if (this[clip.name] == null) {
				AddClip(clip, clip.name);
			}
			return Play(clip.name);
		}

		/// <summary>Stops the others on the clip's layer; a clip already playing goes on, a stopped one starts from its time.</summary>
		public bool Play(string animation)
		{
			AutoPlay();
			AnimationState state = this[animation];
			if (state == null) {
				return false;
			}
			foreach (AnimationState s in states) {
				if (s != state && s.layer == state.layer && s.playing) {
					Rewind(s);
				}
			}
			state.enabled = true;
			return true;
		}

		public void CrossFade(string animation)
		{
			Play(animation);
		}

		public void CrossFade(string animation, float fadeLength)
		{
			Play(animation);
		}

		public void Stop()
		{
			AutoPlay();
			states.ForEach(Rewind);
		}

		static void Rewind(AnimationState s)
		{
			s.playing = false;
			s.time = 0;
		}

		// The default clip starts once the component is first enabled on an active object.
		void AutoPlay()
		{
			if (!autoPlayed && enabled && gameObject.activeInHierarchy) {
				autoPlayed = true;
				if (playAutomatically) {
					Play();
				}
			}
		}

		internal override void EngineFrame()
		{
			AutoPlay();
			foreach (AnimationState s in states.ToArray()) {
				if (s.playing) {
					Advance(s, Time.deltaTime * s.speed);
				}
			}
		}

		void Advance(AnimationState s, float delta)
		{
			float from = s.time, to = from + delta, end = s.length;
			bool withFrom = s.fresh && from == 0;
			s.fresh = false;
			WrapMode mode = s.wrapMode != WrapMode.Default ? s.wrapMode : wrapMode;
			List<AnimationEvent> due = new List<AnimationEvent>();
			if (mode == WrapMode.Loop && end > 0) {
				for (; delta > 0 && to > end; to -= end, from = 0, withFrom = true) {
					Due(s, from, end, withFrom, due);
				}
				for (; delta < 0 && to < 0; to += end, from = end, withFrom = true) {
					Due(s, from, 0, withFrom, due);
				}
			} else if (delta > 0 ? to >= end : delta < 0 && to <= 0) {
				to = delta > 0 ? end : 0;
				s.playing = mode == WrapMode.ClampForever;
			}
			Due(s, from, to, withFrom, due);
			s.time = s.playing ? to : 0;
			foreach (AnimationEvent e in due) {
				gameObject.SendMessage(e.functionName, e.argument, SendMessageOptions.DontRequireReceiver);
			}
		}

		// Events passed going from one time to the other, in playing order.
		static void Due(AnimationState s, float from, float to, bool withFrom, List<AnimationEvent> due)
		{
			AnimationEvent[] events = s.clip.events;
			bool forward = to >= from;
			for (int k = 0; k < events.Length; k++) {
				AnimationEvent e = events[forward ? k : events.Length - 1 - k];
				if (forward ? e.time > from && e.time <= to : e.time < from && e.time >= to) {
					due.Add(e);
				} else if (withFrom && e.time == from) {
					due.Add(e);
				}
			}
		}

		/// <summary>An instantiated copy gets its own states of the same clips.</summary>
		internal override void CopyFrom(Component source, Func<object, object> map)
		{
			base.CopyFrom(source, map);
			foreach (AnimationState s in ((Animation)source).states) {
				AddClip(s.clip, s.name);
			}
		}
	}
}
