using System.Collections.Generic;


/// <summary>
/// 管理文本管理器
/// </summary>
public partial class TextManager : ManagerBase<TextManager>
{
    /// <summary>
    /// 数据获取
    /// </summary>
    public void GetDataByCN()
    {
        // All three Chinese tables are rebuilt here, so calling this again discards any earlier
        // Chinese entries.
        systemTextDic_CN = new Dictionary<int, string>();
        itemsTextDic_CN = new Dictionary<int, string>();
        talkTextDic_CN = new Dictionary<int, string>();


        #region UI

        string[] itemTexts = new string[] {};

        // Item IDs are the array index plus 1000, as in the Japanese tables.
        for (int i = 0; i < itemTexts.Length; i++)
            itemsTextDic_CN.Add(1000 + i, itemTexts[i]);

        #endregion

        #region Skin/Weapon/Parts/Big

        string[] skinWeaponPartsTexts = new string[] { };

        // Skin, weapon and part names start at 5000.
        for (int i = 0; i < skinWeaponPartsTexts.Length; i++)
            itemsTextDic_CN.Add(5000 + i, skinWeaponPartsTexts[i]);

        #endregion

    }


    /// <summary>
    /// 数据获取
    /// </summary>
    public void GetDataByEN()
    {
        // All three English tables are rebuilt here, so calling this again discards any earlier
        // English entries.
        systemTextDic_EN = new Dictionary<int, string>();
        itemsTextDic_EN = new Dictionary<int, string>();
        talkTextDic_EN = new Dictionary<int, string>();


        #region UI

        string[] itemTexts = new string[] {};

        // Item IDs are the array index plus 1000, as in the Japanese tables.
        for (int i = 0; i < itemTexts.Length; i++)
            itemsTextDic_EN.Add(1000 + i, itemTexts[i]);

        #endregion

        #region Skin/Weapon/Parts/Big

        string[] skinWeaponPartsTexts = new string[] { };

        // Skin, weapon and part names start at 5000.
        for (int i = 0; i < skinWeaponPartsTexts.Length; i++)
            itemsTextDic_EN.Add(5000 + i, skinWeaponPartsTexts[i]);

        #endregion

    }


    /// <summary>
    /// 数据获取
    /// </summary>
    public void GetDataByJP()
    {
        // All three Japanese tables are rebuilt here, so calling this again discards any earlier
        // Japanese entries.
        systemTextDic_JP = new Dictionary<int, string>();
        itemsTextDic_JP = new Dictionary<int, string>();
        talkTextDic_JP = new Dictionary<int, string>();


        #region UI

        string[] itemTexts = new string[] {};

        // Item IDs are the array index plus 1000. Reordering the array shifts every ID after the
        // change. Two blocks whose ranges overlap would make Add throw on the duplicate key.
        for (int i = 0; i < itemTexts.Length; i++)
            itemsTextDic_JP.Add(1000 + i, itemTexts[i]);

        #endregion

        #region Skin/Weapon/Parts/Big

        string[] skinWeaponPartsTexts = new string[] { };

        // Skin, weapon and part names start at 5000, so the UI block above must hold fewer than
        // 4000 entries.
        for (int i = 0; i < skinWeaponPartsTexts.Length; i++)
            itemsTextDic_JP.Add(5000 + i, skinWeaponPartsTexts[i]);

        #endregion

    }


    /// <summary>
    /// 通过ID获取系统文本
    /// </summary>
    /// <param name="txtID"></param>
    /// <returns></returns>
    public string GetTextBySystem(int txtID)
    {
        string txtStr = " ";

        // The language index selects the table: 0 is Chinese, 1 is English and 2 is Japanese. Any
        // other value, or an ID that is not in the table, returns a single space, never null. The
        // CN and EN tables are not created in this file, so they must be filled before this runs.
        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0:
                if (systemTextDic_CN.ContainsKey(txtID))
                    txtStr = systemTextDic_CN[txtID];
                break;
            case 1:
                if (systemTextDic_EN.ContainsKey(txtID))
                    txtStr = systemTextDic_EN[txtID];
                break;
            case 2:
                if (systemTextDic_JP.ContainsKey(txtID))
                    txtStr = systemTextDic_JP[txtID];
                break;
        }


        return txtStr;
    }



    /// <summary>
    /// 通过ID获取物品文本
    /// </summary>
    /// <param name="txtID"></param>
    /// <returns></returns>
    public string GetTextByItems(int txtID)
    {
        string txtStr = " ";

        // This uses the same language switch as the system lookup, falling back to a single space.
        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0:
                if (itemsTextDic_CN.ContainsKey(txtID))
                    txtStr = itemsTextDic_CN[txtID];
                break;
            case 1:
                if (itemsTextDic_EN.ContainsKey(txtID))
                    txtStr = itemsTextDic_EN[txtID];
                break;
            case 2:
                if (itemsTextDic_JP.ContainsKey(txtID))
                    txtStr = itemsTextDic_JP[txtID];
                break;
        }


        return txtStr;
    }



    /// <summary>
    /// 通过ID获去对话文本
    /// </summary>
    /// <param name="txtID"></param>
    /// <returns></returns>
    public string GetTextByTalk(int txtID)
    {
        string txtStr = " ";

        // This uses the same language switch as the system lookup, falling back to a single space.
        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0:
                if (talkTextDic_CN.ContainsKey(txtID))
                    txtStr = talkTextDic_CN[txtID];
                break;
            case 1:
                if (talkTextDic_EN.ContainsKey(txtID))
                    txtStr = talkTextDic_EN[txtID];
                break;
            case 2:
                if (talkTextDic_JP.ContainsKey(txtID))
                    txtStr = talkTextDic_JP[txtID];
                break;
        }


        return txtStr;
    }


    /// <summary>
    /// 使用TMP给字体压色
    /// </summary>
    /// <param name="txtStr"></param>
    /// <param name="colorStr"></param>
    /// <returns></returns>
    public string AddColorForString(string txtStr, string colorStr)
    {
        string txtStrNew = " ";

        //要加颜色的语句，插在中间
        txtStrNew = ToolManager.StringSplicing(colorStr, txtStr, "</color>");


        return txtStrNew;
    }
}
