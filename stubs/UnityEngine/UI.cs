// Stands in for the Unity engine's UI.
namespace UnityEngine.UI;

public class Text : Component {
	public string text;
}

/// <summary>
/// Unlike Unity's Button, this one has no onClick event.
/// </summary>
public class Button : Component {
}
