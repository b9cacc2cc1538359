/*
 * Pooled floating text shown over a target during battle. BeOpened parents it to the FX canvas,
 * sets its text and places it just above the target in screen space. FixedUpdate counts duration
 * and returns the object to ObjectPoolManager once durationMax is reached. Update returns it at
 * once whenever the game is not in battle.
 */
using UnityEngine;
using UnityEngine.UI;

public class JumpShow : MonoBehaviour
{
    #region 数据
    [SerializeField]
    private int durationMax;
    private int duration;
    //升起速度
    [SerializeField]
    private float flySpeed;

    private GameObject target;
    private bool isFollow;
    #endregion
    #region 生命周期
    private void Awake()
    {

    }
    private void Update()
    {
        if (!ManagerBase<GameManager>.Instance.IsBattle())
        {
            Break();
        }
    }
    private void FixedUpdate()
    {
        // Only a following text moves: each tick it is placed above the target again and lifted by
        // flySpeed times the elapsed ticks. With isFlow false it stays where BeOpened put it.
        if (isFollow)
        {
            FollowTheTarget();
        }
        //持续时间
        if (duration <= durationMax)
        {
            duration++;
        }

        // With durationMax at 0, the text is recycled on the first tick.
        if(duration >= durationMax)
        {
            Break();
        }
    }
    #endregion
    #region 功能函数
    /// <summary>
    /// 被点开
    /// </summary>
    public void BeOpened(GameObject tgt, bool isFlow,int color,string contet)
    {
        //目标
        target = tgt;
        //跟随
        isFollow = isFlow;
        //初始化
        transform.SetParent(ManagerBase<GameManager>.Instance.CanvasFX.transform);
        transform.localScale = new Vector3(1, 1, 1);
        duration = 0;
        transform.position = Camera.main.WorldToScreenPoint(target.transform.position + new Vector3(0, 0.2f, 0))
        + new Vector3(0, flySpeed * duration, 0);
        transform.GetComponent<Text>().text= contet;
        duration = 0;
    }
    /// <summary>
    /// 跟随目标
    /// </summary>
    private void FollowTheTarget()
    {
        transform.position = Camera.main.WorldToScreenPoint(target.transform.position + new Vector3(0, 0.2f, 0))
        + new Vector3(0, flySpeed * duration, 0);
    }
    /// <summary>
    /// 消灭
    /// </summary>
    private void Break()
    {
        ManagerBase<ObjectPoolManager>.Instance.RecycleGameObject(this.gameObject);
    }
    #endregion
}
