// Stand-in for the Unity engine's text on screen.
namespace TMPro;

public class TextMeshProUGUI { public string text; }
