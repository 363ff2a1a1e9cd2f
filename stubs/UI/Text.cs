// Stand-in for Unity's UI Text.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text;
}
