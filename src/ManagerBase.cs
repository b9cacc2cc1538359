using UnityEngine;

/// <summary>
/// 全局管理器统一抽象类：为所有管理器提供单例支持
/// 所有管理器必须继承此类
/// </summary>
/// <typeparam name="T">管理器具体类型（自身类名）</typeparam>
public class ManagerBase<T> : MonoBehaviour where T : ManagerBase<T>
{
    /// <summary>
    /// 存储当前管理器的单例对象
    /// </summary>
    private static T _instance;

    /// <summary>
    /// 获取管理器单例
    /// </summary>
    public static T Instance
    {
        get
        {
            // Unity's overloaded == also treats a destroyed manager as null, so it is recreated on
            // the next access.
            if (_instance == null)
            {
                // 创建空物体并挂载管理器
                _instance = new GameObject(typeof(T).Name).AddComponent<T>();
                // 自动标记为不销毁
                DontDestroyOnLoad(_instance);
            }

            return _instance;
        }
    }

    /// <summary>
    /// Awake 生命周期：初始化单例（只执行一次）
    /// virtual 允许子类重写
    /// </summary>
    protected virtual void Awake()
    {
        // 绑定当前对象为单例
        _instance = this as T;
    }
}
