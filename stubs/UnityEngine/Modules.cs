// Stand-in for Unity's UI, scene management and event system modules, not Unity itself: only
// the members the game's scripts, play/ and the tests call.
namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text = "";
	}

	public class Button : Component
	{
		public bool interactable = true;
	}

	public class Slider : Component
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		// Scene names match without regard to case; the scene loads at the end of the frame.
		public static void LoadScene (string sceneName)
		{
			Engine.pending = Engine.IndexOf (sceneName);
		}
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}
}
