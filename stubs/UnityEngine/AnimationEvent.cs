// Stand-in for Unity's engine: a message a clip sends when playback passes its time.
namespace UnityEngine
{
	public sealed class AnimationEvent
	{
		public float time;
		public string functionName;
		string stringValue;
		float floatValue;
		int intValue;
		// The parameter last set is the one sent; none set sends none.
		internal object argument;

		public string stringParameter {
			get { return stringValue; }
			set { stringValue = value; argument = value; }
		}

		public float floatParameter {
			get { return floatValue; }
			set { floatValue = value; argument = value; }
		}

		public int intParameter {
			get { return intValue; }
			set { intValue = value; argument = value; }
		}
	}
}
