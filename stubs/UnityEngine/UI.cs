// Stand-in for the Unity engine, not Unity.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
