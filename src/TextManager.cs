/*
 * Keeps nine per-language text tables keyed by integer ID, covering system, item and dialogue
 * text. GetData fills them by calling the Chinese, English and Japanese loaders in that order.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// 处理游戏中的文字信息
/// </summary>
public partial class TextManager : ManagerBase<TextManager> {
    private Dictionary<int, string> systemTextDic_CN;       //系统文本字典，中文，键为ID
    private Dictionary<int, string> systemTextDic_EN;       //系统文本字典，英文，键为ID
    private Dictionary<int, string> systemTextDic_JP;       //系统文本字典，日语，键为ID
    private Dictionary<int, string> itemsTextDic_CN;        //物品文本字典，中文，键为物品ID
    private Dictionary<int, string> itemsTextDic_EN;        //物品文本字典，英文，键为物品ID
    private Dictionary<int, string> itemsTextDic_JP;        //物品文本字典，日语，键为物品ID
    private Dictionary<int, string> talkTextDic_CN;         //对话文本字典，中文，本字典键为对话组ID
    private Dictionary<int, string> talkTextDic_EN;         //对话文本字典，英语，本字典键为对话组ID
    private Dictionary<int, string> talkTextDic_JP;         //对话文本字典，日语，本字典键为对话组ID

    /// <summary>
    /// Adds nothing beyond the base class setup, so text is not loaded here.
    /// </summary>
    protected override void Awake() {
        base.Awake();
    }

    /// <summary>
    /// Loading is triggered by calling this method.
    /// </summary>
    public void GetData() {
        //获取各种数据
        GetDataByCN();
        GetDataByEN();
        GetDataByJP();
    }
}
