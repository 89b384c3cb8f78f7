// Stand-in for UnityEngine.Resources: loads the art under a Resources folder by its path, here the
// PNG files copied beside the program; null where no such art exists.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Resources
	{
		static readonly Dictionary<string, Texture2D> loaded = new Dictionary<string, Texture2D>();

		public static T Load<T>(string path) where T : Object
		{
			return Load(path) as T;
		}

		public static Object Load(string path)
		{
			if (!loaded.TryGetValue(path, out Texture2D texture))
			{
				string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".png");
				if (File.Exists(file))
				{
					// A PNG gives its width and height in the first 24 bytes, big-endian.
					byte[] png = File.ReadAllBytes(file);
					texture = new Texture2D(png[16] << 24 | png[17] << 16 | png[18] << 8 | png[19], png[20] << 24 | png[21] << 16 | png[22] << 8 | png[23]);
					texture.name = Path.GetFileName(path);
				}
				loaded[path] = texture;
			}
			return texture;
		}
	}
}
