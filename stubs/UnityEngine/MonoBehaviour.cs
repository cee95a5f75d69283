// Stand-in for Unity's UnityEngine.MonoBehaviour: the base of the project's scripts.
namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
	}
}
