// Small working replacement of the GUI animation package (GAui, GUIAnimSystem): a panel that moves
// in is shown and one that moves out is hidden, at once and with no animation.
using UnityEngine;

public class GAui : MonoBehaviour
{
    public void MoveIn(GUIAnimSystem.eGUIMove move) => gameObject.SetActive(true);
    public void MoveOut(GUIAnimSystem.eGUIMove move) => gameObject.SetActive(false);
}

public class GUIAnimSystem
{
    public enum eGUIMove { Self, SelfAndChildren }

    public static readonly GUIAnimSystem Instance = new GUIAnimSystem();
    public bool m_AutoAnimation = true;

    // Nothing here takes pointer input, so there is no graphic raycaster to switch.
    public void SetGraphicRaycasterEnable(Canvas canvas, bool enable) { }
}
