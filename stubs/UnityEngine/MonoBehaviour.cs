// Stand-in for UnityEngine.MonoBehaviour: a script. Awake runs when it is made in the scene, Start
// before its first frame, Update every frame; Invoke calls a method by name on the engine's clock.
namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;

		internal bool started;

		public void Invoke(string methodName, float time)
		{
			Engine.Schedule(this, methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Engine.Schedule(this, methodName, time, repeatRate);
		}

		public void CancelInvoke()
		{
			Engine.Cancel(this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
