using UnityEngine;

/// <summary>
/// A screen's button; its clicks reach the screen as buttonPressed.
/// </summary>
public class MooButton : MonoBehaviour {
}
