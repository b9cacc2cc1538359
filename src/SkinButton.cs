/*
 * A skin choice button: InputData stores an ID and the target item data, and a click writes the ID
 * times 1000 into that data's skin and closes the skin panel.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkinButton : MonoBehaviour
{
    private int skinID;
    private CurrentItemData targetData;

    private void Awake()
    {
        transform.GetComponent<Button>().onClick.AddListener(delegate { Choice(); });
    }

    //input data
    public void InputData(int skIDD, CurrentItemData dt)
    {
        skinID = skIDD;
        targetData = dt;

        // Lower IDs leave the child image unchanged.
        if (skinID >= 111000)
        {
            transform.GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[skinID];
            transform.GetChild(0).GetComponent<Image>().SetNativeSize();
        }
    }

    //choice
    private void Choice()
    {
        targetData.skin = skinID * 1000;
        ManagerBase<SkinControl>.Instance.BeClosed();
    }
}
