/*
 * Singleton popup that shows up to three reward icons under a title, fades them in stage by stage
 * and then fades everything out. ShowGet, or its delayed form ShowGetWait, fills the slots from
 * ResourcesHub.imageDic, zeroes every alpha and sets tim to 360. FixedUpdate then counts tim down
 * by one per physics tick and uses its range to decide which CanvasGroup brightens or dims.
 * Hierarchy order matters: Awake caches child 0 as the background, its first child as the title
 * and the three children of its second child as the icon slots.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GetSkinMessage: ManagerBase<GetSkinMessage>
{
    private CanvasGroup bg;
    private Text title_TXT;
    private GameObject content;
    private CanvasGroup txt01;
    private CanvasGroup content01;
    private CanvasGroup content02;
    private CanvasGroup content03;
    /// <summary>
    /// Countdown that drives the fade timeline; 0 means idle and 360 starts a new show.
    /// </summary>
    private int tim;

    /// <summary>
    /// 初始化
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        bg = transform.GetChild(0).GetComponent<CanvasGroup>();
        title_TXT = transform.GetChild(0).GetChild(0).GetComponent<Text>();
        txt01 = transform.GetChild(0).GetChild(0).GetComponent<CanvasGroup>();
        content = transform.GetChild(0).GetChild(1).gameObject;
        content01 = content.transform.GetChild(0).GetComponent<CanvasGroup>();
        content02 = content.transform.GetChild(1).GetComponent<CanvasGroup>();
        content03 = content.transform.GetChild(2).GetComponent<CanvasGroup>();
    }
    /// <summary>
    /// 渐显渐隐
    /// </summary>
    private void FixedUpdate()
    {
        // Decrementing before the checks means the first tick after ShowGet sees 359. Ticks
        // 359–341 give 19 steps, so content01 climbs to about 0.95, while bg reaches 1 after 10
        // steps.
        if (tim > 0)
        {
            tim -= 1;
        }
        if (tim > 340)
        {
            if (content01.alpha < 1)
            {
                content01.alpha += 0.05f;
            }
            if (bg.alpha < 1)
            {
                bg.alpha += 0.1f;
            }
        }
        // The second slot fades in over the next 20 ticks, from 340 down to 321.
        if (340 >= tim && tim > 320)
        {
            if (content02.alpha < 1)
            {
                content02.alpha += 0.05f;
            }
        }
        // The third slot and the title fade in together over ticks 320–301; from 300 down to 101
        // nothing changes, so the popup holds.
        if (320 >= tim && tim > 300)
        {
            if (content03.alpha < 1)
            {
                content03.alpha += 0.05f;
            }
        }
        if (320 >= tim && tim > 300)
        {
            if (txt01.alpha < 1)
            {
                txt01.alpha += 0.1f;
            }
        }
        // From 100 on, every group loses 0.01 per tick. tim stops at 0, but this branch keeps
        // running, so each alpha keeps dropping until it is no longer above 0.
        if (tim <= 100)
        {
            if (txt01.alpha > 0)
            {
                txt01.alpha -= 0.01f;
            }
            if (content01.alpha > 0)
            {
                content01.alpha -= 0.01f;
            }
            if (content02.alpha > 0)
            {
                content02.alpha -= 0.01f;
            }
            if (content03.alpha > 0)
            {
                content03.alpha -= 0.01f;
            }
            if (bg.alpha > 0)
            {
                bg.alpha -= 0.01f;
            }
        }
    }

    /// <summary>
    /// 輸入数据，延时展示
    /// </summary>
    public void ShowGetWait(int a,int b,int c, float wtTim)
    {
        // The coroutine runs on this object, so the delay only elapses while the object stays
        // active. When the wait ends, ShowGet resets the popup even if another show started in the
        // meantime.
        StartCoroutine(ShowWait(a, b, c,wtTim));
    }
    //进行延时
    IEnumerator ShowWait(int a, int b, int c,float wtTim)
    {
        yield return new WaitForSeconds(wtTim);
        ShowGet(a, b, c);
    }
    /// <summary>
    /// 輸入数据，展示
    /// </summary>
    public void ShowGet(int a,int b = 0,int c = 0)
    {
        bg.alpha = 0;
        title_TXT.text = ManagerBase<TextManager>.Instance.GetTextBySystem(94);
        title_TXT.transform.GetChild(0).gameObject.SetActive(false);
        title_TXT.transform.GetChild(1).gameObject.SetActive(false);
        content.transform.GetChild(1).gameObject.SetActive(false);
        content.transform.GetChild(2).gameObject.SetActive(false);
        content.transform.GetChild(1).GetChild(0).gameObject.SetActive(false);
        content.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
        // A value of 0 or below leaves that slot's sprite as it was; the first icon is never
        // deactivated, so it keeps its previous sprite.
        if (a > 0)
        {
            content.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[a];
        }
        if (b > 0)
        {
            content.transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[b];
            content.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
        }
        if (c > 0)
        {
            content.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = ManagerBase<ResourcesHub>.Instance.imageDic[c];
            content.transform.GetChild(2).GetChild(0).gameObject.SetActive(true);
        }
        // When either b or c is positive, both extra slot containers and both title sub-texts are
        // shown, but only the icons set above are active. A single extra reward therefore shows
        // its sibling container with no icon.
        if(b>0 || c > 0)
        {
            title_TXT.transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(94);
            title_TXT.transform.GetChild(1).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(94);
            title_TXT.transform.GetChild(0).gameObject.SetActive(true);
            title_TXT.transform.GetChild(1).gameObject.SetActive(true);
            content.transform.GetChild(1).gameObject.SetActive(true);
            content.transform.GetChild(2).gameObject.SetActive(true);
        }
        txt01.alpha = 0;
        content01.alpha = 0;
        content02.alpha = 0;
        content03.alpha = 0;
        tim = 360;
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9332);
    }
}
