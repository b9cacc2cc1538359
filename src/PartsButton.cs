/*
 * Wires a Button so that a click sends its stored position and part ID to
 * RefitControl.ButtonParts. InputData must run first to fill those values and, for IDs of 2000 or
 * more, to set the icon.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class PartsButton : MonoBehaviour
{
    private int partsID;
    private int partsPos;

    private void Awake()
    {
        transform.GetComponent<Button>().onClick.AddListener(delegate { Choice(); });
    }

    public void InputData(int partsModelID,int ps)
    {
        partsID = partsModelID;
        partsPos = ps;
        // IDs below 2000 leave the child image's sprite and size unchanged.
        if (partsModelID >= 2000)
        {
            transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[partsModelID];
            transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        }
    }

    private void Choice()
    {
        ManagerBase<RefitControl>.Instance.ButtonParts(partsPos,partsID);
    }
}
