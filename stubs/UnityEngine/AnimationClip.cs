// Stand-in for Unity's engine: an animation clip, known by its name, length and events (it moves nothing).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AnimationClip : Object
	{
		float clipLength;
		List<AnimationEvent> eventList = new List<AnimationEvent>();
		public WrapMode wrapMode;

		/// <summary>Stand-in only: Unity takes the length from the clip's curves.</summary>
		public AnimationClip(string name, float length)
		{
			this.name = name;
			clipLength = length;
		}

		internal float length {
			get { return clipLength; }
		}

		internal AnimationEvent[] events {
			get { return eventList.ToArray(); }
		}

		public void AddEvent(AnimationEvent evt)
		{
			int i = eventList.Count;
			while (i > 0 && eventList[i - 1].time > evt.time) {
				i--;
			}
			eventList.Insert(i, evt);
		}
	}
}
