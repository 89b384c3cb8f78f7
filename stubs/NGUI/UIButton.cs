// Stand-in for NGUI's UIButton: a button that a disabled state greys out of reach.
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}
