// Stand-in for Unity's engine: the playback state of one named clip on an Animation.
namespace UnityEngine
{
	public sealed class AnimationState
	{
		public float time;
		public float speed = 1;
		public int layer;
		public WrapMode wrapMode;
		internal bool playing;
		// Set by Play: the first step also fires events lying on the start time.
		internal bool fresh;
		readonly string stateName;
		readonly AnimationClip stateClip;

		internal AnimationState(AnimationClip clip, string name)
		{
			stateClip = clip;
			stateName = name;
			wrapMode = clip.wrapMode;
		}

		public string name {
			get { return stateName; }
		}

		internal AnimationClip clip {
			get { return stateClip; }
		}

		public float length {
			get { return stateClip.length; }
		}

		internal bool enabled {
			get { return playing; }
			set {
				if (value && !playing) {
					fresh = true;
				}
				playing = value;
			}
		}
	}
}
