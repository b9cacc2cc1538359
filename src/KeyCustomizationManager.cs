/*
 * Maintains the map from action names to KeyCodes, seeded from a built-in default set and then
 * overridden during Awake by a JSON file in the persistent data folder. StartAssignKey arms one
 * action name, and every Update then polls all KeyCode values. The first key pressed either
 * cancels (Escape), is rejected if another action already owns it, or becomes the new binding and
 * is written back to the file. Each outcome clears the pending name and asks SettingManager to
 * refresh its button text. KeyMapData bridges the dictionary to JsonUtility as two parallel lists.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;
using System.IO;
using System;

public class KeyCustomizationManager : ManagerBase<KeyCustomizationManager>
{
    #region 原有变量
    public Dictionary<string,KeyCode> keyMapDic;
    private Dictionary<string, KeyCode> defaultKeyMapDic;
    private string waitingForKeyAssign;
    #endregion

    #region 新增：存储路径变量
    private string savePath; // KeyBindings.json 保存+读取的完整路径
    #endregion
    /// <summary>
    /// True from StartAssignKey until the frame on which a key press is handled.
    /// </summary>
    public bool CheckWaiting()
    {
        if(waitingForKeyAssign != null) { return true; }
        return false;
    }
    protected override void Awake()
    {
        base.Awake();
        // Save and load share this one path.
        savePath = Path.Combine(Application.persistentDataPath, "KeyBindings.json");
        // Defaults must exist before loading, because LoadKeyMap falls back to them and keeps them
        // when no file exists.
        InitDefaultKeyMap();
        LoadKeyMap();
    }
    private void Update()
    {
        ListenForKeyAssignment();
    }

    /// <summary>
    /// 初始化默认按键
    /// </summary>
    private void InitDefaultKeyMap()
    {
        defaultKeyMapDic = new Dictionary<string, KeyCode>
        {
            // 移动
            { "UP",   KeyCode.W },
            { "DOWN", KeyCode.S },
            { "LEFT", KeyCode.A },
            { "RIGHT",KeyCode.D },
            { "SPACE",KeyCode.Space},

            // 操作
            { "MOUSE0",    KeyCode.Mouse0 },
            { "MOUSE1",   KeyCode.Mouse1},
            { "MISS", KeyCode.Q },
            { "FIN",KeyCode.F },
            { "RELO",KeyCode.R},
            { "MP",KeyCode.M},
            { "HB",KeyCode.H},

            // 系统
            { "XS",KeyCode.X},
            { "VS",KeyCode.V},
            { "BCHANGE",KeyCode.B},
            { "ECHANGE",KeyCode.E},
            { "YCHANGE",KeyCode.Y},
            { "KLIGHT",KeyCode.K},
            { "TLIGHT",KeyCode.T},
            { "NLIGHT",KeyCode.N},
            { "LLASER",KeyCode.L},
            { "CREC",KeyCode.C},
            { "ZCOM",KeyCode.Z},
            { "PPET",KeyCode.P},
            { "SHIF_L",KeyCode.LeftShift},
            { "CTL_L",KeyCode.LeftControl},
            { "TABAG",KeyCode.Tab},
            { "ALP1",KeyCode.Alpha1},
            { "ALP2",KeyCode.Alpha2},
            { "ALP3",KeyCode.Alpha3},
            { "ALP4",KeyCode.Alpha4},
            { "ALP5",KeyCode.Alpha5},
            { "ALP6",KeyCode.Alpha6},
            { "ALP7",KeyCode.Alpha7},
            { "ALP8",KeyCode.Alpha8},
            { "ALP9",KeyCode.Alpha9},
            { "ALP0",KeyCode.Alpha0},
        };

        // A copy, so rebinding never alters defaultKeyMapDic, which ResetToDefaultKeys and failed
        // loads restore from.
        keyMapDic = new Dictionary<string, KeyCode>(defaultKeyMapDic);
    }

    #region 核心方法
    /// <summary>
    /// 获取焦点：开始监听按键
    /// </summary>
    /// <param name="keyName">按键名称</param>
    public void StartAssignKey(string keyName)
    {
        // Unknown names are ignored and leave any pending assignment unchanged.
        if (keyMapDic.ContainsKey(keyName))
        {
            waitingForKeyAssign = keyName;
        }
    }

    /// <summary>
    /// 监听玩家按键
    /// </summary>
    private void ListenForKeyAssignment()
    {
        // 没有按键需要设置 → 退出
        if (string.IsNullOrEmpty(waitingForKeyAssign))
        {// 没有等待设置的按键，但按钮文本还是【按键中】→ 刷新为正常按键
            if (ManagerBase<SettingManager>.Instance.CheckChangeTwo()) { ManagerBase<SettingManager>.Instance.ClearChange(); }
            return;
        }

        // 遍历所有按键
        foreach (KeyCode code in System.Enum.GetValues(typeof(KeyCode)))
        {
            // Mouse buttons are KeyCode values too, so they can be bound; the first pressed value
            // in enum order wins.
            if (Input.GetKeyDown(code))
            {
                // Escape is checked first, so it cancels and can never become a binding.
                if (code == KeyCode.Escape)
                {
                    waitingForKeyAssign = null;
                    // 刷新按钮文本（不动逻辑）
                    if (ManagerBase<SettingManager>.Instance.CheckChangeTwo()) { ManagerBase<SettingManager>.Instance.ClearChange(); ManagerBase<SettingManager>.Instance.RefreshButtonText(); }
                    return;
                }

                // 按键已存在 且 不是自己 → 重复
                if (IsKeyAlreadyUsed(code) && code != keyMapDic[waitingForKeyAssign])
                {
                    string oldKeyName = GetKeyNameByCode(code);

                    waitingForKeyAssign = null;
                    // Rejection plays a different UI sound from acceptance.
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9021);
                    // 【关键】刷新按钮文本（不动逻辑）
                    if (ManagerBase<SettingManager>.Instance.CheckChangeTwo()) { ManagerBase<SettingManager>.Instance.ClearChange();ManagerBase<SettingManager>.Instance.RefreshButtonText(); }
                    return;
                }

                // 设置新按键
                if (SetKeyMap(waitingForKeyAssign, code))
                {
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
                    if (ManagerBase<SettingManager>.Instance.CheckChangeTwo()) { ManagerBase<SettingManager>.Instance.ClearChange(); ManagerBase<SettingManager>.Instance.RefreshButtonText(); }
                    // The file is written only when the binding actually changed.
                    SaveKeyMap();
                }
                // 完成设置
                else
                {
                    waitingForKeyAssign = null;
                    ManagerBase<AudioManager>.Instance.PlayUIAudio(9000);
                    // 【关键】刷新按钮文本（不动逻辑）
                    if (ManagerBase<SettingManager>.Instance.CheckChangeTwo()) { ManagerBase<SettingManager>.Instance.ClearChange(); ManagerBase<SettingManager>.Instance.RefreshButtonText(); }
                }

                // Clears the pending name on every handled path, and the return stops the scan
                // after the first key.
                waitingForKeyAssign = null;
                return;
            }
        }
    }

    /// <summary>
    /// 设置按键
    /// </summary>
    public bool SetKeyMap(string keyName, KeyCode newKey)
    {
        // Returns true only when the name exists and the key differs; a null map, an unknown name
        // or the same key gives false. It does not check for duplicates and never adds names.
        bool keyChanged = true;
        if (keyMapDic == null) return false;

        if (keyMapDic.ContainsKey(keyName))
        {
            if (keyMapDic[keyName] != newKey)
            {
                keyMapDic[keyName] = newKey;
            }
            else
            {
                keyChanged = false;
            }
        }
        else
        {
            keyChanged = false;
        }
        return keyChanged;
    }

    /// <summary>
    /// 判断按键是否已被使用
    /// </summary>
    public bool IsKeyAlreadyUsed(KeyCode key)
    {
        foreach (var pair in keyMapDic)
        {
            if (pair.Value == key)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 通过按键获取按键名
    /// </summary>
    public string GetKeyNameByCode(KeyCode key)
    {
        // Returns the first matching action in dictionary order, or a fixed placeholder string
        // when the key is unbound.
        foreach (var pair in keyMapDic)
        {
            if (pair.Value == key)
            {
                return pair.Key;
            }
        }
        return "未知按键";
    }

    /// <summary>
    /// 恢复默认按键
    /// </summary>
    public void ResetToDefaultKeys()
    {
        // Refills the existing dictionary rather than replacing it, then persists the defaults.
        keyMapDic.Clear();
        foreach (var pair in defaultKeyMapDic)
        {
            keyMapDic.Add(pair.Key, pair.Value);
        }
        SaveKeyMap();
    }
    #endregion

    #region 新增：0玩家数据 加载/保存
    /// <summary>
    /// 保存玩家按键配置到本地JSON文件
    /// </summary>
    public void SaveKeyMap()
    {
        try
        {
            // 将Dictionary转换为可序列化的类（解决Unity JsonUtility不支持直接序列化Dictionary的问题）
            string json = JsonUtility.ToJson(new KeyMapData(keyMapDic));
            // Write errors are swallowed, so the in-memory map can differ from the file.
            File.WriteAllText(savePath, json);
        }
        catch (Exception)
        {
        }
    }

    /// <summary>
    /// 从本地JSON文件加载玩家按键配置（文件不存在则加载默认配置）
    /// </summary>
    public void LoadKeyMap()
    {
        try
        {
            // Without a file, the defaults from InitDefaultKeyMap stay in place.
            if (File.Exists(savePath))
            {
                string json = File.ReadAllText(savePath);
                KeyMapData data = JsonUtility.FromJson<KeyMapData>(json);
                // 把可序列化类转换回Dictionary
                keyMapDic.Clear();
                // The file replaces the map wholesale: names missing from it become unbound
                // (GetKeyCode returns None), and extra names are added. Duplicate names, a codes
                // list shorter than keys, or malformed JSON throw and land in the catch, which
                // restores defaults.
                for (int i = 0; i < data.keys.Count; i++)
                {
                    keyMapDic.Add(data.keys[i], data.codes[i]);
                }
            }
        }
        catch (Exception)
        {
            // 加载失败时恢复默认配置，避免程序报错
            keyMapDic = new Dictionary<string, KeyCode>(defaultKeyMapDic);
        }
    }

    /// <summary>
    /// 获取指定动作的按键值
    /// </summary>
    /// <param name="keyName">按键名称</param>
    /// <returns>按键值</returns>
    public KeyCode GetKeyCode(string keyName)
    {
        // Unknown names yield KeyCode.None rather than throwing.
        if (keyMapDic.ContainsKey(keyName)) return keyMapDic[keyName];
        return KeyCode.None;
    }

    // 内部类：用于JSON序列化（必须实现，Unity序列化Dictionary不支持）
    [Serializable]
    private class KeyMapData
    {
        /// <summary>
        /// Parallel lists: keys[i] is bound to codes[i], in the order the dictionary enumerates.
        /// </summary>
        public List<string> keys = new List<string>();
        public List<KeyCode> codes = new List<KeyCode>();

        public KeyMapData(Dictionary<string, KeyCode> keyMap)
        {
            foreach (var pair in keyMap)
            {
                keys.Add(pair.Key);
                codes.Add(pair.Value);
            }
        }

        /// <summary>
        /// Both lists are still created empty by the field initializers when this constructor runs.
        /// </summary>
        public KeyMapData()
        {
        }
    }
    #endregion
}
