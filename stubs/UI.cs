/* Stand-in for Unity's UI button: it holds whether it takes clicks; the host delivers them. */
namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
