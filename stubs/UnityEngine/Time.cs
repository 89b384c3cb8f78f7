// Stand-in for UnityEngine.Time: the engine's clock, moved on by Engine.Frame.
namespace UnityEngine
{
	public static class Time
	{
		public static float time;

		public static float deltaTime;
	}
}
