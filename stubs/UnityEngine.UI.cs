// Stand-in for the Unity engine's UI Text: it holds its string.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
