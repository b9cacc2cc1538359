/*
 * Opens or closes the refit window for one bag item, showing either the weapon or the equipment
 * parts panel by model ID, then refreshes character data and the bag message in both cases.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MyBagControl : ManagerBase<MyBagControl>
{
    /// <summary>
    /// With default arguments this closes the window; area and slot are stored first so every
    /// refresh call below reads the same item.
    /// </summary>
    private void SwitchTheRefitWindow(bool isOp = false, int are = 0, int pos = 0)
    {
        refitArea = are;
        refitPos = pos;
        // Hiding both parts panels first leaves at most one of them visible after opening.
        refitWindow.transform.GetChild(4).gameObject.SetActive(value: false);
        refitWindow.transform.GetChild(5).gameObject.SetActive(value: false);
        if (isOp)
        {
            if (isDepot)
            {
                CloseDepot();
            }
            isRefitting = true;
            refitWindow.SetActive(value: true);
            refitWindow.transform.GetChild(0).GetComponent<Text>().text = "Refit";
            RefreshRefitMainFrame(AreaIDTransToDic(refitArea)[refitPos]);
            RefreshRefitMessageFrame(AreaIDTransToDic(refitArea)[refitPos]);
            // Model IDs below 5000 use the weapon panel: 4999 shows child 4, while 5000 shows
            // child 5.
            if (AreaIDTransToDic(refitArea)[refitPos].modelID < 5000)
            {
                refitWindow.transform.GetChild(4).gameObject.SetActive(value: true);
                RefreshRefitPartsFrame_Weapon(AreaIDTransToDic(refitArea)[refitPos]);
            }
            else
            {
                refitWindow.transform.GetChild(5).gameObject.SetActive(value: true);
                RefreshRefitPartsFrame_Equipment(AreaIDTransToDic(refitArea)[refitPos]);
            }
            ManagerBase<DataHub>.Instance.GetRecord(32, 1);
        }
        else
        {
            isRefitting = false;
            refitWindow.SetActive(value: false);
        }
        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(1);
        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(2);
        RefreshTheBagMessage();
        // These buttons end up hidden whether the window opens or closes.
        getAll_BT.transform.gameObject.SetActive(value: false);
        getMark_BT.transform.gameObject.SetActive(value: false);
    }
}
