// Stand-in for UnityEngine.Texture: a picture, known here by its name and size.
namespace UnityEngine
{
	public class Texture : Object
	{
		public int width;

		public int height;
	}
}
