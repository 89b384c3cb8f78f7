// Stand-in for UnityEngine.Renderer: what an object is drawn with.
namespace UnityEngine
{
	public class Renderer : Component
	{
		public Material sharedMaterial;

		public Material material;
	}
}
