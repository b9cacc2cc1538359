using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Hover trigger on each bag, target-bag and equipment slot. It tells MyBagControl which slot the
/// mouse is on, as the end area and end position of a touch; MyBagControl.InitializedData sets
/// myTp and myPos.
/// </summary>
public class MouseTouch : MonoBehaviour, IPointerEnterHandler, IEventSystemHandler, IPointerExitHandler {
    /// <summary>
    /// Container of the slot: 0 bag, 1 target container, 2 equipment.
    /// </summary>
    public int myTp;
    /// <summary>
    /// Slot index as a string.
    /// </summary>
    public string myPos;

    public void OnPointerEnter(PointerEventData eventData) {
        ManagerBase<MyBagControl>.Instance.endArea = myTp;
        ManagerBase<MyBagControl>.Instance.endTouchPos = ToolManager.GetNumberInt(myPos);
        ManagerBase<MyBagControl>.Instance.endTouchPosV2 = ManagerBase<DataHub>.Instance.bagGridDic[ManagerBase<MyBagControl>.Instance.endTouchPos];
    }

    /// <summary>
    /// Leaving a slot sets the end back to -1, meaning no slot, as BeOpened does.
    /// </summary>
    public void OnPointerExit(PointerEventData eventData) {
        ManagerBase<MyBagControl>.Instance.endArea = -1;
        ManagerBase<MyBagControl>.Instance.endTouchPos = -1;
    }
}
