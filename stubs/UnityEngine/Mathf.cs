// Stand-in for UnityEngine.Mathf: the sums the UI toolkit uses.
using System;

namespace UnityEngine
{
	public static class Mathf
	{
		public static float Clamp01(float value)
		{
			return Math.Clamp(value, 0, 1);
		}

		public static int RoundToInt(float value)
		{
			return (int)Math.Round(value);
		}
	}
}
