// Stand-in for Unity's engine: the device this runs on, which is no customer's device.
namespace UnityEngine
{
	public static class SystemInfo
	{
		public static string deviceModel {
			get { return "Stand-in Device"; }
		}

		public static string deviceUniqueIdentifier {
			get { return "standin-0000"; }
		}
	}
}
