/*
 * Keeps an on-screen debug log in a Text two levels below this object, inside its first child,
 * which acts as the panel. It also exposes three flags for other code to read. WriteDebugContent
 * appends one entry per call, and error entries also open the panel, which ShowTheDebugContent and
 * CloseTheDebugContent switch on and off.
 */
using UnityEngine;
using UnityEngine.UI;

public class DebugController : ManagerBase<DebugController>
{
    // 调试面板中的内容文本
    private Text content;
    // 调试面板中的内容行数
    private int contentLineCount;
    // 是否开启无敌模式
    public bool isUndead;
    // 是否开启DebugMode
    public bool isDbg;
    // 是否保存调试存档
    public bool noFile;
    // 当前玩家坐标
    private Vector3 markPos;

    /// <summary>
    /// Content types for WriteDebugContent. E1 is type 1, the red error line.
    /// </summary>
    public static class ErrorCodeType
    {
        public const int E1 = 1;
    }

    protected override void Awake()
    {
        base.Awake();
        content = transform.GetChild(0).GetChild(0).GetComponent<Text>();
        content.text = "";
        contentLineCount = 0;
        // Resets the flags, so any values set in the Inspector are overwritten at startup.
        isUndead = false;
        isDbg = false;
        noFile = false;
    }

    private void Update()
    {
    }

    /// <summary>
    /// 以指定格式添加调试内容
    /// </summary>
    /// <param name="contentType">调试内容的类型</param>
    /// <param name="contentText">调试内容文本</param>
    public void WriteDebugContent(int contentType, string contentText)
    {
        // Type 0 appends the text plus a newline without opening the panel. Type 1 appends it in
        // red and opens the panel. Any other type appends a fixed red message in place of the
        // text.
        switch (contentType)
        {
            case 0:
                contentText = ToolManager.StringSplicing(contentText, "\n");
                content.text = ToolManager.StringSplicing(content.text, contentText);
                break;
            case 1:
                content.text = ToolManager.StringSplicing(content.text, ToolManager.StringSplicing("<color=#FF0000>", contentText, "</color>\n"));
                ShowTheDebugContent();
                break;
            default:
                content.text = ToolManager.StringSplicing(content.text, "<color=#FF0000>DebugController.Error:Wrong content Type!</color>\n");
                ShowTheDebugContent();
                break;
        }
        contentLineCount++;
    }
    /// <summary>
    /// 展示调试内容
    /// </summary>
    public void ShowTheDebugContent()
    {
        if (!transform.GetChild(0).gameObject.activeSelf)
        {
            transform.GetChild(0).gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 隐藏调试内容
    /// </summary>
    public void CloseTheDebugContent()
    {
        // Checks this object's own active state, not the panel's.
        if (this.gameObject.activeSelf)
        {
            transform.GetChild(0).gameObject.SetActive(false);
        }
    }

}
