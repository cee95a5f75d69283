// Stand-in for Unity's UnityEngine.TextAsset: the text of a resource file.
namespace UnityEngine
{
	public class TextAsset
	{
		public string text;
	}
}
