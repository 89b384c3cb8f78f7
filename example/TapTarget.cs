using UnityEngine;

/// <summary>
/// What a button calls when it is tapped, as NGUI's click event is set in the inspector: a handler
/// of a panel's script, with its argument, or with the tapped object where it takes a GameObject.
/// </summary>
public class TapTarget : MonoBehaviour
{
	public MonoBehaviour receiver;

	public string handler;

	public string argument;
}
