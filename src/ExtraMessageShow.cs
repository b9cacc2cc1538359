using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Shows the BaseMessageShow text for myID as soon as the pointer enters and hides it on exit, with
/// no delay. Only type 0 does anything. Both fields are serialized, so they come from the Inspector
/// unless ResetData overwrites them.
/// </summary>
public class ExtraMessageShow : MonoBehaviour, IPointerEnterHandler, IEventSystemHandler, IPointerExitHandler {
    [SerializeField] private int myID;

    [SerializeField] private int myType;

    public void ResetData(int textID, int tp) {
        myID = textID;
        myType = tp;
    }

    public void OpenTheEXMessageWindow() {
        if (myType == 0) {
            ManagerBase<BaseMessageShow>.Instance.BeOpened(myID);
        }
    }

    public void CloseTheEXMessageWindow() {
        if (myType == 0) {
            ManagerBase<BaseMessageShow>.Instance.BeClosed();
        }
    }

    public void OnPointerEnter(PointerEventData eventData) {
        OpenTheEXMessageWindow();
    }

    public void OnPointerExit(PointerEventData eventData) {
        CloseTheEXMessageWindow();
    }
}
