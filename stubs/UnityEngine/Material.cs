// Stand-in for UnityEngine.Material: only its render queue, the order it is drawn in.
namespace UnityEngine
{
	public class Material : Object
	{
		public int renderQueue;

		public Material()
		{
		}

		public Material(Material source)
		{
			name = source.name;
			renderQueue = source.renderQueue;
		}
	}
}
