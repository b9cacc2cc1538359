/*
 * Keeps a Text filled with key-binding hints built from KeyCustomizationManager and TextManager.
 * The text is rebuilt on a fixed tick cycle and hidden while the bag is open. It is blanked while
 * MenuMessage's object is active, and Escape blanks it until the next rebuild.
 */
using UnityEngine;
using UnityEngine.UI;

public class HintShow : MonoBehaviour
{
    //计时
    private int tm;
    //提示文本
    private Text myTXT;
    private void Awake()
    {
        myTXT = transform.GetComponent<Text>();
    }
    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            myTXT.text = " ";
        }
    }
    private void FixedUpdate()
    {
        // tm counts from 0 to 25 and the rebuild happens on the following tick, so the text
        // refreshes every 26 physics ticks, first on the 26th.
        if (tm >= 25)
        {
            RefreshMessage();
            tm = 0;
        }
        else
        {
            tm += 1;
        }
        // This check runs every tick, so the text turns off as soon as the bag opens, independent
        // of the refresh cycle.
        if (ManagerBase<MyBagControl>.Instance.isOpen)
        {
            Show(false);
        }
        else
        {
            Show(true);
        }
    }
    /// <summary>
    /// 刷新提示
    /// </summary>
    private void RefreshMessage()
    {
        if (ManagerBase<MenuMessage>.Instance.gameObject.activeSelf)
        {
            myTXT.text = " ";
        }
        else
        {
            // Each StringSplicing call appends to the previous result, giving two bracketed key
            // lines followed by a plain system-text line.
            myTXT.text = ToolManager.StringSplicing("[",
                ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("TABAG").ToString(),
                "]",
                ManagerBase<TextManager>.Instance.GetTextBySystem(174), "\n");
            myTXT.text = ToolManager.StringSplicing(myTXT.text,
                "[",
                 ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("MISS").ToString(), "]",
                 ManagerBase<TextManager>.Instance.GetTextBySystem(74));
            myTXT.text = ToolManager.StringSplicing(myTXT.text, "\n", ManagerBase<TextManager>.Instance.GetTextBySystem(227));
        }
    }
    /// <summary>
    /// 展示提示
    /// </summary>
    /// <param name="isShow"></param>
    private void Show(bool isShow)
    {
        if (isShow)
        {
            if (!myTXT.enabled)
            {
                myTXT.enabled = true;
            }
        }
        else
        {
            if (myTXT.enabled)
            {
                myTXT.enabled = false;
            }
        }
    }
}
