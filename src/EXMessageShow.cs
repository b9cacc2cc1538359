/*
 * Lets a UI element open EXMessageControl after the pointer rests on it. Pointer enter arms a
 * countdown, FixedUpdate runs it down from GameManager's mouseStopMessageTime, and at 1 it opens
 * the panel chosen by myType. Pointer exit cancels the countdown and closes the panel. Types 1 and
 * 2 open the stat panel and types 3 and 4 the small one. Id 0 and other types open nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class EXMessageShow : MonoBehaviour, IPointerEnterHandler, IEventSystemHandler, IPointerExitHandler {
    public int myID;
    public int myType;
    private CurrentItemData myData;
    private bool isTouch;
    private int waitTime;

    public CurrentItemData OutputMyData() {
        return myData;
    }

    /// <summary>
    /// For example, with mouseStopMessageTime 30, the window opens on the 29th fixed step after
    /// entering. The setting must be at least 2, or the countdown passes 1 without stopping there.
    /// Clearing isTouch after opening keeps the window from reopening until the pointer leaves and
    /// enters again.
    /// </summary>
    private void FixedUpdate() {
        if (isTouch) {
            if (waitTime > 0) {
                waitTime--;
            }

            if (waitTime == 1) {
                isTouch = false;
                waitTime = ManagerBase<GameManager>.Instance.mouseStopMessageTime;
                OpenTheEXMessageWindow();
            }
        } else {
            if (waitTime != ManagerBase<GameManager>.Instance.mouseStopMessageTime) {
                waitTime = ManagerBase<GameManager>.Instance.mouseStopMessageTime;
            }
        }
    }

    /// <summary>
    /// Type defaults to 1 and the data to null. BeOpened copes with null data only in the ranges
    /// that check for it.
    /// </summary>
    public void ResetData(int id, int tp = 1, CurrentItemData dt = null) {
        myID = id;
        myType = tp;
        myData = dt;
    }

    public void OpenTheEXMessageWindow() {
        switch (myType) {
            case 1: {
                if (myID != 0) {
                    ManagerBase<EXMessageControl>.Instance.BeOpened(myID, myData);
                }

                break;
            }
            case 2: {
                if (myID != 0) {
                    ManagerBase<EXMessageControl>.Instance.BeOpened(myID, myData);
                }

                break;
            }
            case 3:
            case 4: {
                if (myID != 0) {
                    ManagerBase<EXMessageControl>.Instance.SmallOpened(myID);
                }

                break;
            }
        }
    }

    public void CloseTheEXMessageWindow() {
        switch (myType) {
            case 1:
            case 2:
            case 3:
            case 4:
                ManagerBase<EXMessageControl>.Instance.BeClosed();
                break;
        }
    }

    public void OnPointerEnter(PointerEventData eventData) {
        if (myType > 0) {
            isTouch = true;
        }
    }

    public void OnPointerExit(PointerEventData eventData) {
        isTouch = false;
        CloseTheEXMessageWindow();
    }
}
