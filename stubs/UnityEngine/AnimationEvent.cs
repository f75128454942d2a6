// Stand-in for Unity's engine: a message a clip sends when playback passes its time.
namespace UnityEngine
{
	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
		float floatValue;
		// The parameter last set is the one sent; none set sends none.
		internal object argument;

		public float floatParameter {
			get { return floatValue; }
			set { floatValue = value; argument = value; }
		}
	}
}
