// Stand-in for the Unity engine: only what the game's code calls.
namespace UnityEngine
{
	public class MonoBehaviour
	{
	}

	public class GameObject
	{
		public bool activeSelf = true;

		public void SetActive(bool value)
		{
			activeSelf = value;
		}
	}

	public class SerializeField : System.Attribute
	{
	}
}
