/*
 * Spawns effect objects by id from the object pool and configures each through its FXControl, and
 * spawns floating text popups the same way. The delayed variant runs a coroutine on this manager
 * that waits, then calls the same spawn path with unchanged arguments.
 */
using UnityEngine;
using System.Collections;


//得到特殊效果的管理器
public class FXManager : ManagerBase<FXManager>
{
    protected override void Awake()
    {
        base.Awake();
    }

    //创建一种特效、返回这个特效的GameObject!这个很有用果然。
    public GameObject CreateNewFX(int fxID, GameObject mst, int pt, int dmg, int effRange, int ammTp, int wpTp, float durTm, bool isOneTm, Vector3 startPos, Vector3 dis, int rotat = 0)
    {
        //我们用物体池对象
        GameObject fxObj = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.prefabsDic_FX[fxID]);
        
        //我们引用脚本
        FXControl fxCtrl = fxObj.transform.GetComponent<FXControl>();
        // Pooled objects can come back with state from an earlier use, so every spawn passes its
        // full settings to ResetData before the object is returned.
        fxCtrl.ResetData(mst, pt, dmg, effRange, ammTp, wpTp, durTm, isOneTm, startPos, dis, rotat);

        return fxObj;
    }


    public void WaitFX(float tm, int fxID, GameObject mst, int pt, int dmg, int effRange, int ammTp, int wpTp, float durTm, bool isOneTm, Vector3 startPos, Vector3 dis, int rotat)
    {
        // The coroutine belongs to this manager, so the pending spawn is dropped if the manager is
        // disabled or destroyed first.
        StartCoroutine(Wait(tm, fxID, mst, pt, dmg, effRange, ammTp, wpTp, durTm, isOneTm, startPos, dis, rotat));
    }

    IEnumerator Wait(float tm, int fxID, GameObject mst, int pt, int dmg, int effRange, int ammTp, int wpTp, float durTm, bool isOneTm, Vector3 startPos, Vector3 dis, int rotat)
    {
        // WaitForSeconds follows scaled time, so a time scale of zero holds the spawn back.
        yield return new WaitForSeconds(tm);
        CreateNewFX(fxID, mst, pt, dmg, effRange, ammTp, wpTp, durTm, isOneTm, startPos, dis, rotat);
    }

    //这个是生成跳字动效的服务器函数
    //NO1:在这里加了物体池
    public void ShowJump(GameObject target, string txt) {
        GameObject jumpObj = ObjectPoolManager.Instance.InstantiateGameObject(ResourcesHub.Instance.jumpShow_PFB);
        jumpObj.transform.GetComponent<JumpShow>().BeOpened(target, true, 0, txt);
    }

}
