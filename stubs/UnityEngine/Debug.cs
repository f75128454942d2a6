// Stand-in for Unity's engine: the console log, printed one line an entry.
namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.Print("log: " + message);
		}

		public static void LogError(object message)
		{
			Engine.Print("error: " + message);
		}
	}
}
