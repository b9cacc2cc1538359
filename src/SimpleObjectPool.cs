// The pool's older name, still used by the mini game's spawns, reaches the same pool.
global using SimpleObjectPool = ObjectPoolManager;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 简易GameObject对象池，池化普通Unity游戏物体
/// 作用：避免频繁Instantiate/Destroy，大幅降低GC压力，优化卡顿
/// 适用场景：弹药、碰撞箱、特效、掉落物等临时游戏物体
/// </summary>
public class ObjectPoolManager : ManagerBase<ObjectPoolManager>
{
    // 核心数据结构：以预制体InstanceID作为key，存储对应物体的闲置列表
    private readonly Dictionary<int, Stack<GameObject>> _poolDict = new Dictionary<int, Stack<GameObject>>();
    // 正在被游戏使用的对象集合（避免重复回收）
    private readonly HashSet<GameObject> _inUseObjects = new HashSet<GameObject>();
    // 预制体InstanceID和预制体的映射缓存（回收时按名称匹配预制体）
    private readonly Dictionary<int, GameObject> _prefabMap = new Dictionary<int, GameObject>();
    // 使用中对象与其预制体InstanceID的对应关系
    private readonly Dictionary<GameObject, int> _objPrefabIds = new Dictionary<GameObject, int>();

    protected override void Awake()
    {
        base.Awake(); // 初始化单例
    }

    #region 核心方法
    /// <summary>
    /// 从池中获取指定预制体的游戏物体（自动生成/复用）
    /// </summary>
    /// <param name="prefab">物体预制体</param>
    /// <returns>可直接使用的游戏物体</returns>
    public GameObject Get(GameObject prefab)
    {
        // 空值防护
        if (prefab == null)
        {
            Debug.LogError("预制体不能为空！");
            return null;
        }

        // Pools are keyed by the prefab's instance ID, and Recycle finds the pool by the ID recorded here.
        int prefabId = prefab.GetInstanceID();

        // 池中无该类型对象，创建新池
        if (!_poolDict.ContainsKey(prefabId))
        {
            _poolDict[prefabId] = new Stack<GameObject>();
            _prefabMap[prefabId] = prefab;
        }

        GameObject obj = null;
        // 取闲置对象
        if (_poolDict[prefabId].Count > 0)
        {
            obj = _poolDict[prefabId].Pop();
            // 规避意外状态：强制修正为闲置状态
            if (obj.activeSelf)
            {
                Debug.LogWarning($"修正异常：{obj.name} 本应闲置却处于激活状态，重新新建");
                // The popped object goes into neither the stack nor the in-use set; only the fresh
                // instance is tracked.
                obj = Instantiate(prefab);
                obj.name = prefab.name + "_Pooled";
            }
        }
        else
        {
            obj = Instantiate(prefab);
            // 去掉(Clone)后缀，方便回收时匹配预制体
            obj.name = prefab.name + "_Pooled";
        }

        // 标记为使用中
        _objPrefabIds[obj] = prefabId;
        _inUseObjects.Add(obj);
        obj.SetActive(true);
        return obj;
    }

    /// <summary>
    /// 回收物体到池中（卸载代替销毁）
    /// </summary>
    /// <param name="obj">要回收的游戏物体</param>
    public void Recycle(GameObject obj)
    {
        if (obj == null) return;

        // 校验：仅允许回收处于使用中状态的对象（避免重复回收）
        if (!_inUseObjects.Contains(obj))
        {
            Debug.LogWarning($"{obj.name} 不是正在使用的池化对象，跳过回收");
            return;
        }

        // 还原名称（去掉_Pooled后缀，匹配预制体）
        string originalName = obj.name.Replace("_Pooled", "");
        // 匹配对应池子
        int targetPrefabId = -1;
        if (_objPrefabIds.TryGetValue(obj, out int trackedId))
        {
            _objPrefabIds.Remove(obj);
            if (_prefabMap.ContainsKey(trackedId)) targetPrefabId = trackedId;
        }
        // Without a recorded ID, this is a linear scan over all registered prefabs, and the first name match wins.
        if (targetPrefabId == -1)
        {
            foreach (var kv in _prefabMap)
            {
                if (kv.Value.name == originalName)
                {
                    targetPrefabId = kv.Key;
                    break;
                }
            }
        }

        if (targetPrefabId == -1)
        {
            // 无对应池，直接销毁
            _inUseObjects.Remove(obj);
            Destroy(obj);
            Debug.LogWarning($"{obj.name} 无法匹配对应预制体，销毁");
            return;
        }

        // 清空状态并入池
        _inUseObjects.Remove(obj);
        // Deactivating before pushing keeps the stack consistent with the activeSelf check in Get.
        obj.SetActive(false);
        // Idle objects live under the pool object and share its lifetime across scene loads.
        obj.transform.SetParent(transform); // 集中整理，避免场景杂乱
        _poolDict[targetPrefabId].Push(obj);
    }

    /// <summary>
    /// The name the game's callers use for Get.
    /// </summary>
    public GameObject InstantiateGameObject(GameObject prefab)
    {
        return Get(prefab);
    }

    /// <summary>
    /// The name the game's callers use for Recycle.
    /// </summary>
    public void RecycleGameObject(GameObject obj)
    {
        Recycle(obj);
    }

    /// <summary>
    /// 清空指定预制体的池（场景切换时使用）
    /// </summary>
    /// <param name="prefab">预制体</param>
    public void ClearPool(GameObject prefab)
    {
        if (prefab == null) return;
        int prefabId = prefab.GetInstanceID();

        if (_poolDict.ContainsKey(prefabId))
        {
            // 销毁池中所有对象
            foreach (var obj in _poolDict[prefabId])
            {
                _inUseObjects.Remove(obj);
                Destroy(obj);
            }
            _poolDict.Remove(prefabId);
            _prefabMap.Remove(prefabId);
        }
    }
    #endregion

    /// <summary>
    /// 清空所有池化对象（释放内存）
    /// </summary>
    private void OnDestroy()
    {
        // 清理所有池内对象，避免内存泄漏
        foreach (var pool in _poolDict.Values)
        {
            // Only idle objects are destroyed here, while objects still in use stay in the scene.
            foreach (var obj in pool)
            {
                Destroy(obj);
            }
        }
        _poolDict.Clear();
        _prefabMap.Clear();
        _objPrefabIds.Clear();
        _inUseObjects.Clear();
    }
}
