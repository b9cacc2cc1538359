/*
 * Drives four full-screen overlays from the current character's status, reading CharaState checks
 * and CurrentDataHub/GameManager timers every physics tick. Child 0 carries a material whose
 * _BlurAmount is nudged; children 1, 2 and 3 are black, red and white images whose alpha rises or
 * falls by a fixed step per tick. When no character is set, each overlay keeps its current value.
 * Awake starts the black overlay fully opaque, and ToAllBlack restores that state on demand.
 */
using UnityEngine;
using UnityEngine.UI;

public class MaskControl : ManagerBase<MaskControl>
{
    #region 数据
    //变化时长
    private int changeTime;
    /// <summary>
    /// Direction of the blur random walk: true raises _BlurAmount and false lowers it.
    /// </summary>
    private bool isAdd;
    #endregion
    #region 生命周期
    protected override void Awake()
    {
        base.Awake();
        //初始化
        changeTime = 50;
        isAdd = true;
        transform.GetChild(1).GetComponent<Image>().color = new Color(0, 0, 0, 1);
    }

    private void Update()
    {

    }
    private void FixedUpdate()
    {
        if(changeTime > 0)
        {
            changeTime--;
            // Resetting at 1 means changeTime never reaches 0, so flipping never stops. The first
            // flip comes after 49 ticks, and later ones every 14 to 39 ticks, because integer
            // Random.Range excludes 41.
            if (changeTime == 1)
            {
                changeTime = Random.Range(15, 41);
                isAdd = !isAdd;
            }
        }
        // The four effects are independent; each reads the state afresh and changes only its own
        // child.
        BlurShow();
        BlackShow();
        RedShow();
        WhiteShow();
    }
    #endregion
    #region 功能函数
    /// <summary>
    /// 模糊效果
    /// </summary>
    private void BlurShow()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            // Above 5, the blur wanders by 0.0001–0.0005 per tick in the direction isAdd gives.
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBlurredVision() > 5)
            {
                if (isAdd)
                {
                    transform.GetChild(0).GetComponent<Image>().material.SetFloat
                        ("_BlurAmount", transform.GetChild(0).GetComponent<Image>().material.GetFloat("_BlurAmount")
                        + Random.Range(0.0001f,0.0005f));
                }
                else
                {
                    transform.GetChild(0).GetComponent<Image>().material.SetFloat
                      ("_BlurAmount", transform.GetChild(0).GetComponent<Image>().material.GetFloat("_BlurAmount")
                      - Random.Range(0.0001f, 0.0005f));
                }

            }
            else if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBlurredVision() > 0
                && ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBlurredVision() <= 5)
            {
                //模糊自动降低
                if (transform.GetChild(0).GetComponent<Image>().material.GetFloat("_BlurAmount") > 0)
                {
                    // For a level above 0 and up to 5, the blur drains by 0.002 per tick while
                    // positive; for example, 0.01 clears in 5 ticks.
                    transform.GetChild(0).GetComponent<Image>().material.SetFloat
                       ("_BlurAmount", transform.GetChild(0).GetComponent<Image>().material.GetFloat("_BlurAmount") - 0.002f);
                }
            }
            else
            {
                // With no blur status, the amount is set straight to 0 instead of draining.
                if (transform.GetChild(0).GetComponent<Image>().material.GetFloat("_BlurAmount") != 0)
                {
                    transform.GetChild(0).GetComponent<Image>().material.SetFloat
                        ("_BlurAmount", 0f);
                }
            }
        }
    }
    /// <summary>
    /// 设置为1
    /// </summary>
    public void ToAllBlack()
    {
        transform.GetChild(1).GetComponent<Image>().color = new Color(0, 0, 0, 1);
    }
    /// <summary>
    /// 黑色遮罩显示
    /// </summary>
    private void BlackShow()
    {
        //防止无人物
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            // Branch order sets precedence: stun beats dizziness, which beats
            // GameManager.blackTime, and only the first match applies.
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsStun() > 10)
            {
                // The cap is checked before the 0.06 step, so alpha can pass it. From 0, stun ends
                // at 0.72 after twelve steps and dizziness at 0.42 after seven, and a higher alpha
                // left over from stun is not lowered while dizzy.
                if (transform.GetChild(1).GetComponent<Image>().color.a < 0.7f)
                {
                    transform.GetChild(1).GetComponent<Image>().color += new Color(0, 0, 0, 0.06f);
                }
            }
            else if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsDizzy() > 10)
            {
                if (transform.GetChild(1).GetComponent<Image>().color.a < 0.4f)
                {
                    transform.GetChild(1).GetComponent<Image>().color += new Color(0, 0, 0, 0.06f);
                }
            }
            else if (ManagerBase<GameManager>.Instance.blackTime > 0)
            {
                if (transform.GetChild(1).GetComponent<Image>().color.a < 1)
                {
                    // blackTime darkens slowly, at 0.02 per tick, taking about 50 ticks from clear
                    // to full black.
                    transform.GetChild(1).GetComponent<Image>().color += new Color(0, 0, 0, 0.02f);
                }
            }
            else
            {
                if (transform.GetChild(1).GetComponent<Image>().color.a > 0)
                {
                    // Otherwise the black overlay fades out at 0.01 per tick, so full black takes
                    // about 100 ticks to clear.
                    transform.GetChild(1).GetComponent<Image>().color -= new Color(0, 0, 0, 0.01f);
                }
            }
        }

    }
    /// <summary>
    /// 红色遮罩
    /// </summary>
    private void RedShow()
    {
        //防止无人物
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            // Aching above 5 or a running aedTime turns the red overlay on at 0.1 per tick, about
            // 10 ticks each way.
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsAching() > 5 || ManagerBase<CurrentDataHub>.Instance.aedTime > 0)
            {
                if (transform.GetChild(2).GetComponent<Image>().color.a < 1)
                {
                    transform.GetChild(2).GetComponent<Image>().color += new Color(0, 0, 0, 0.1f);
                }
            }
            else
            {
                if (transform.GetChild(2).GetComponent<Image>().color.a > 0)
                {
                    transform.GetChild(2).GetComponent<Image>().color -= new Color(0, 0, 0, 0.1f);
                }
            }
        }
    }
    /// <summary>
    /// 白色遮罩
    /// </summary>
    private void WhiteShow()
    {
        //防止无人物
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            if (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaState>().CheckIsBlinding() > 10)
            {
                if (transform.GetChild(3).GetComponent<Image>().color.a < 1)
                {
                    // White rises at 0.2 per tick but falls at 0.01, so a flash appears within 5
                    // ticks and takes about 100 to fade.
                    transform.GetChild(3).GetComponent<Image>().color += new Color(0, 0, 0, 0.2f);
                }
            }
            else
            {
                if (transform.GetChild(3).GetComponent<Image>().color.a > 0)
                {
                    transform.GetChild(3).GetComponent<Image>().color -= new Color(0, 0, 0, 0.01f);
                }
            }
        }
    }
    #endregion
}
