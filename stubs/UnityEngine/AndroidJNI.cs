// Stand-in for Unity's engine: the device's Java side, as far as the game reaches it. Handles index a small table
// of classes, fields, methods and objects; the running activity is the game's ad activity, and the calls made on
// it are printed as `ads: ...` lines.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class AndroidJNI
	{
		const string ActivityClass = "com/norletra/android/games/veggiedog/AdMobTestActivity";
		static List<string> table = new List<string>();

		static IntPtr Handle(string entry)
		{
			int i = table.IndexOf(entry);
			if (i < 0) {
				table.Add(entry);
				i = table.Count - 1;
			}
			return new IntPtr(i + 1);
		}

		static string Entry(IntPtr handle)
		{
			int i = handle.ToInt32() - 1;
			return i >= 0 && i < table.Count ? table[i] : "";
		}

		static string Name(IntPtr handle)
		{
			string entry = Entry(handle);
			return entry.Substring(entry.IndexOf(' ') + 1);
		}

		public static int AttachCurrentThread()
		{
			return 0;
		}

		public static IntPtr FindClass(string name)
		{
			return Handle("class " + name);
		}

		public static IntPtr GetStaticFieldID(IntPtr clazz, string name, string sig)
		{
			return Handle("field " + Name(clazz) + "." + name);
		}

		/// <summary>UnityPlayer.currentActivity is the activity object; other fields are null.</summary>
		public static IntPtr GetStaticObjectField(IntPtr clazz, IntPtr fieldID)
		{
			return Name(fieldID) == "com/unity3d/player/UnityPlayer.currentActivity" ? Handle("object " + ActivityClass) : IntPtr.Zero;
		}

		public static IntPtr GetMethodID(IntPtr clazz, string name, string sig)
		{
			return Handle("method " + Name(clazz) + "." + name);
		}

		public static bool IsInstanceOf(IntPtr obj, IntPtr clazz)
		{
			return Entry(obj) == "object " + Name(clazz);
		}

		public static void CallVoidMethod(IntPtr obj, IntPtr methodID, jvalue[] args)
		{
			string method = Name(methodID);
			Engine.Print("ads: " + method.Substring(method.LastIndexOf('/') + 1) + "()");
		}
	}
}
