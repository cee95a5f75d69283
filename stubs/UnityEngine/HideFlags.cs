// Stand-in for Unity's UnityEngine.HideFlags.
namespace UnityEngine
{
	public enum HideFlags
	{
		None = 0,
		HideInHierarchy = 1
	}
}
