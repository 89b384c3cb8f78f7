// Stand-in for UnityEngine.AudioListener: the volume of every sound, 0 to 1.
namespace UnityEngine
{
	public static class AudioListener
	{
		public static float volume = 1;
	}
}
