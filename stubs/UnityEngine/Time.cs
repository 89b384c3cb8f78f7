// Stand-in for UnityEngine.Time: the length of the current frame, set by Engine.Frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime;
	}
}
