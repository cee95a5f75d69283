// Stand-in for Unity's UnityEngine.Resources: loads Resources/<path>.txt beside the program as a TextAsset.
using System;
using System.IO;

namespace UnityEngine
{
	public class Resources
	{
		public static T Load<T>(string path) where T : TextAsset, new()
		{
			// Unity also loads .bytes; this stub only .txt.
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
			if (!File.Exists(file))
			{
				return null;
			}
			return new T() { text = File.ReadAllText(file) };
		}
	}
}
