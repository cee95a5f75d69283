// Stand-in for Unity's UnityEngine.SceneManagement.SceneManager: scenes are not written here,
// so loading one only makes its name the active scene's.
namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
		private static Scene activeScene;

		public static void LoadScene(string sceneName)
		{
			activeScene = new Scene() { name = sceneName };
		}

		public static Scene GetActiveScene()
		{
			return activeScene;
		}
	}
}
