// A plain stand-in for the Unity engine's UI: the two members the game calls.
namespace UnityEngine.UI;

public class Text : Component { public string text; }

public class Button : Component { public bool interactable = true; }
