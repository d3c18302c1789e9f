// Part of the stand-in for the Unity engine: the UI that the scripts set.
namespace UnityEngine.UI;

public class Text : Component { public string text; }

public class Image : Component { public Color color = Color.white; }
