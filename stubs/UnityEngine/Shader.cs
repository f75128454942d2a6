// Stand-in for Unity's engine: a shader, known by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Shader : Object
	{
		static Dictionary<string, Shader> loaded = new Dictionary<string, Shader>();

		Shader()
		{
		}

		public static Shader Find(string name)
		{
			Shader shader;
			if (!loaded.TryGetValue(name, out shader)) {
				shader = new Shader();
				shader.name = name;
				loaded[name] = shader;
			}
			return shader;
		}
	}
}
