// Stand-in for Unity's engine: the scenes in build order, level loads at the end of the frame, URLs and quitting.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel = -1;
		public static string loadedLevelName = "";

		public static RuntimePlatform platform {
			// This stub always reports Android, unlike Unity, which reports the actual running
			// platform.
			get { return RuntimePlatform.Android; }
		}

		public static void LoadLevel(int index)
		{
			if (index < 0 || index >= Engine.sceneNames.Count) {
				Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			Engine.pendingLoad = index;
		}

		public static void LoadLevel(string name)
		{
			int index = Engine.sceneNames.IndexOf(name);
			if (index < 0) {
				Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
				return;
			}
			LoadLevel(index);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			Engine.Print("open: " + url);
		}

		public static void Quit()
		{
			Engine.Print("quit");
			Engine.QuitRequested = true;
			PlayerPrefs.Save();
		}
	}
}
