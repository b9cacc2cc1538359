/*
 * Button handler that accepts the quest whose ID was passed in through InputData and then hides
 * its own button. InputData must run before the click, because Get reads myID at click time. The
 * quest is registered through CurrentDataHub only when the ID lies in 60000–62999, exists in
 * allMissionDic and has qstState 0. After the button is hidden, a few specific IDs also start a
 * WSTControl talk with fixed arguments.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class GetQuest : MonoBehaviour
{
    #region 数据
    public int myID;
    #endregion
    #region 生命周期
    /// <summary>
    /// Awake
    /// </summary>
    private void Awake()
    {
        // The listener is added once in Awake, so the same button calls Get with whatever myID
        // holds when it is clicked.
        transform.GetComponent<Button>().onClick.AddListener(delegate
        {
            Get();
        });
    }
    #endregion
    #region 功能函数
    /// <summary>
    /// 输入数据
    /// </summary>
    /// <param name="qstID"></param>
    public void InputData(int qstID)
    {
        myID = qstID;
    }
    /// <summary>
    /// 获取
    /// </summary>
    private void Get()
    {
        if (myID >= 60000 && myID < 63000)
        {
            if (ManagerBase<CurrentDataHub>.Instance.allMissionDic.ContainsKey(myID))
            {
                if (ManagerBase<CurrentDataHub>.Instance.allMissionDic[myID].qstState == 0)
                {
                    ManagerBase<CurrentDataHub>.Instance.GetNewQuest(myID);
                }
            }
        }
        // The button is hidden whether or not a quest was accepted, so an out-of-range or
        // already-started ID still uses up the click.
        transform.gameObject.SetActive(false);

        // IDs not listed here start no talk, even when they were accepted above.
        switch (myID)
        {
            case 61000:
                ManagerBase<WSTControl>.Instance.ToTalk(-13, 70457, 0, 1);
                break;
            case 61001:
                ManagerBase<WSTControl>.Instance.ToTalk(-13, 70459, 0, 1);
                break;
            case 61002:
                ManagerBase<WSTControl>.Instance.ToTalk(-13, 70461, 0, 1);
                break;
            case 61003:
                ManagerBase<WSTControl>.Instance.ToTalk(-13, 70463, 0, 1);
                break;
            case 61004:
                ManagerBase<WSTControl>.Instance.ToTalk(-13, 70465, 0, 1);
                break;
            case 61005:
                ManagerBase<WSTControl>.Instance.ToTalk(-11, 70467, 0, 1);
                break;
            case 61006:
                ManagerBase<WSTControl>.Instance.ToTalk(-11, 70469, 0, 1);
                break;
        }
    }
    #endregion
}
