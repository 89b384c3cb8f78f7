using UnityEngine;

/// <summary>
/// Base of the panels that GameNavigationController makes from their prefabs.
/// </summary>
public class BasePanel : MonoBehaviour
{
}
