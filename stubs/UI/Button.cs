// Stand-in for Unity's UI Button: its onClick is invoked by the host when the player clicks.
namespace UnityEngine.UI;

public class Button : Behaviour
{
    public ButtonClickedEvent onClick = new ButtonClickedEvent();

    public class ButtonClickedEvent : Events.UnityEvent
    {
    }
}
