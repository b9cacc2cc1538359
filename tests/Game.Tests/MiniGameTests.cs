using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The computer's mini game: its lobby, the leader steered by the keys, the horde it shoots.</summary>
public class MiniGameTests : SceneTest
{
    /// <summary>Marks the live copies of a mini game prefab, the ones the engine's contacts reach.</summary>
    class Live : MonoBehaviour
    {
        internal static readonly List<GameObject> All = new List<GameObject>();
        void OnEnable() => All.Add(gameObject);
        void OnDisable() => All.Remove(gameObject);
    }

    /// <summary>A mini game prefab with its script and the parts its scripts take.</summary>
    static GameObject Prefab<T>(GameObject prefab, string tag = "Untagged") where T : Component
    {
        prefab.tag = tag;
        prefab.AddComponent<T>();
        prefab.AddComponent<Animator>();
        prefab.AddComponent<CircleCollider2D>();
        prefab.AddComponent<TrailRenderer>();
        prefab.AddComponent<Live>();
        return prefab;
    }

    /// <summary>
    /// The engine's trigger contacts: each live <typeparamref name="T"/> whose circle overlaps
    /// <paramref name="other"/>'s gets the message with the other's collider.
    /// </summary>
    static void Touch<T>(string message, Component other) where T : Component
    {
        var cld = other.GetComponent<CircleCollider2D>();
        foreach (T c in Live.All.ToList().Select(l => l.GetComponent<T>()).Where(c => c != null))
            if (c.gameObject.activeSelf && other.gameObject.activeSelf
                && Vector2.Distance(c.transform.position, other.transform.position) < c.GetComponent<CircleCollider2D>().radius + cld.radius)
                Send(c, message, cld);
    }

    [Fact]
    public void TheLeaderMovesWithTheKeysScoresAHitEnemyAndItsDeathPaysTheBPInTheLobby()
    {
        CurrentDataHub hub = LoadSave();
        for (int i = 0; i < 6; i++) new GameObject("Pool" + i).transform.SetParent(GameManager.Instance.pool.transform);
        new GameObject("MiniCamera").AddComponent<Camera>().gameObject.AddComponent<MiniCamera>();
        var res = ManagerBase<ResourcesHub>.Instance;
        GameObject[] prefabs =
        {
            Prefab<MiniCharaControl>(res.prefabsDic_Chara[700101], "Player"),
            Prefab<MiniEneControl>(res.prefabsDic_Chara[700300], "Enemy"),
            Prefab<FindArea>(res.prefabs_findArea), Prefab<FXMini>(res.prefabsDic_FX[8106]),
            Prefab<FXControl>(res.prefabsDic_FX[8104]), Prefab<FXControl>(res.prefabsDic_FX[8105]),
        };
        var main = new GameObject("MiniGameMain");
        int bp = hub.CheckPC(102);

        // Open, then the start button; the first enemy comes 102 ticks in. Each run starts on
        // fresh pools, as copies taken before a prefab grew lack its new parts.
        MiniGameControl mini = Grow<MiniGameControl>(m =>
        {
            m.mainControl = main;
            foreach (GameObject p in prefabs) ManagerBase<ObjectPoolManager>.Instance.ClearPool(p);
        }, m =>
        {
            m.Open();
            m.transform.GetChild(3).GetChild(1).GetComponent<Button>().onClick.Invoke();
            EngineLoop.Run(105);
        }, prefabs.Append(main).ToArray());
        Transform leader = ManagerBase<MiniCamera>.Instance.tar.transform;
        MiniEneControl enemy = mini.eneList.transform.GetChild(0).GetComponent<MiniEneControl>();

        // D held 11 frames: the first frame's physics step comes before the key is read, then
        // 10 steps of 0.02 s at 4.5 units a second.
        Vector3 from = leader.position;
        Input.Press(KeyCode.D);
        EngineLoop.Run(11);
        Input.Release(KeyCode.D);
        Assert.Equal(0.9f, leader.position.x - from.x, 3);
        Assert.Equal(from.y, leader.position.y);

        // The enemy comes into the leader's search circle, the leader shoots, a shot meets it.
        for (int i = 0; i < 600 && enemy.hp > 0; i++)
        {
            EngineLoop.Frame();
            Touch<FindArea>("OnTriggerEnter2D", enemy);
            Touch<FXMini>("OnTriggerStay2D", enemy);
        }
        Assert.Equal(1, mini.pp);

        // The horde reaches the leader and strikes it until it falls: back in the lobby with the
        // point paid as BP.
        for (int i = 0; i < 1300 && mini.isGaming; i++)
        {
            EngineLoop.Frame();
            Touch<MiniEneControl>("OnTriggerStay2D", leader);
        }
        Assert.True(mini.transform.GetChild(3).GetChild(1).gameObject.activeSelf);
        Assert.Equal(bp + 1, hub.CheckPC(102));
        Assert.EndsWith("1", mini.overDes_TXT.text);
    }
}
