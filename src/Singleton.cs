using UnityEngine;

/// <summary>
/// Reaches the one object of type T in the scene, found at first use, and found again once the one
/// it had is destroyed.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (T)FindObjectOfType(typeof(T));
			}

			return instance;
		}
	}
}
