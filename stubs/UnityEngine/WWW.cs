// Stand-in for Unity's engine: a web request. The game's only request goes to the device-check licence
// server, which can't be had here: the stand-in server answers at once and always refuses (result N).
namespace UnityEngine
{
	public sealed class WWW
	{
		public WWW(string url)
		{
		}

		internal bool isDone {
			get { return true; }
		}

		public string error {
			get { return null; }
		}

		public string text {
			get { return "<response><result>N</result></response>"; }
		}
	}
}
