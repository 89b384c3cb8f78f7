// Stand-in for UnityEngine.Collider: the area that catches a tap, while enabled.
namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled = true;
	}
}
