/*
 * Plays a timed crisis banner. StartCris resets the panel, chooses a title and description by ID
 * and sets a 500-step countdown. FixedUpdate turns that countdown into phases: the panel opens,
 * the text fades in, the banner holds, then the text fades out and the panel closes and hides.
 * ToWarning queues 30 delayed warning sounds at a position, and each also spawns a pooled sound
 * area. StopAllWarning cancels everything this component has started.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CrisSystem : ManagerBase<CrisSystem> {
    Image bg;
    RectTransform myRec;
    Text title_TXT, des_TXT;

    /// <summary>
    /// Remaining fixed steps of the banner; at 0 the panel is inactive.
    /// </summary>
    int keepTime;

    protected override void Awake() {
        base.Awake();

        bg = transform.GetChild(0).GetComponent<Image>();
        myRec = transform.GetChild(0).GetComponent<RectTransform>();

        title_TXT = transform.GetChild(0).GetChild(0).GetComponent<Text>();
        des_TXT = transform.GetChild(0).GetChild(1).GetComponent<Text>();
    }

    void FixedUpdate() {
        if(keepTime > 0) {
            keepTime--;
        }

        if(keepTime <= 0) {
            if(bg.transform.gameObject.activeSelf == true) {
                bg.transform.gameObject.SetActive(false);
            }
        }

        //显示期间
        if(keepTime > 500 - 25) {
            if(myRec.localScale.y < 1) {
                myRec.localScale += new Vector3(0, 0.04f, 0);
            }
            if(bg.color.a < 0.7f) {
                bg.color += new Color(0, 0, 0, 0.04f);
            }
        }

        // Steps 475–451: width grows from 0 by 0.04 per step and reaches about 1 after these 25
        // steps.
        if(keepTime > 500 - 50 && keepTime <= 500 - 25) {
            if(myRec.localScale.x < 1) {
                myRec.localScale += new Vector3(0.04f, 0, 0);
            }
            if(bg.color.a < 0.7f) {
                bg.color += new Color(0, 0, 0, 0.04f);
            }
        }

        if(keepTime <= 500 - 50 && keepTime > 500 - 100) {
            if(title_TXT.color.a < 1) {
                title_TXT.color += new Color(0, 0, 0, 0.02f);
            }
        }

        // Steps 450–301 at 0.007 per step: the description reaches 1 after about 143 steps, while
        // the title reaches it after 50. Steps 300–101 then hold.
        if(keepTime <= 500 - 50 && keepTime > 500 - 200) {
            if(des_TXT.color.a < 1) {
                des_TXT.color += new Color(0, 0, 0, 0.007f);
            }
        }

        //消失期间
        if(keepTime <= 100 && keepTime > 50) {
            if(title_TXT.color.a > 0) {
                title_TXT.color -= new Color(0, 0, 0, 0.02f);
            }
            if(des_TXT.color.a > 0) {
                des_TXT.color -= new Color(0, 0, 0, 0.02f);
            }
        }

        // Background alpha falls 0.01 per step over the last 50 steps, only 0.5 in total, so it
        // sits near 0.2 when hidden. StartCris zeroes it again.
        if(keepTime <= 50 && keepTime > 25) {
            if(myRec.localScale.y > 0.1f) {
                myRec.localScale -= new Vector3(0, 0.04f, 0);
            }
            if(bg.color.a > 0) {
                bg.color -= new Color(0, 0, 0, 0.01f);
            }
        }

        if(keepTime <= 25) {
            if(myRec.localScale.x > 0) {
                myRec.localScale -= new Vector3(0.04f, 0, 0);
            }
            if(bg.color.a > 0) {
                bg.color -= new Color(0, 0, 0, 0.01f);
            }
        }
    }

    /// <summary>
    /// Resets every animated value, so a call during a running banner restarts the animation from
    /// the opening phase.
    /// </summary>
    public void StartCris(int crisID) {
        bg.transform.gameObject.SetActive(true);
        myRec.localScale = new Vector3(0, 0.1f, 1);
        bg.color = new Color(1, 1, 1, 0);
        title_TXT.color = new Color(1, 1, 1, 0);
        des_TXT.color = new Color(1, 1, 1, 0);

        keepTime = 500; // 10秒

        // IDs other than 0–3 keep the previous texts.
        switch(crisID) {
            case 0:
                title_TXT.text = TextManager.Instance.GetTextByTalk(32);
                des_TXT.text = TextManager.Instance.GetTextByTalk(33);
                break;
            case 1:
                title_TXT.text = TextManager.Instance.GetTextByTalk(34);
                des_TXT.text = TextManager.Instance.GetTextByTalk(35);
                break;
            case 2:
                title_TXT.text = TextManager.Instance.GetTextByTalk(36);
                des_TXT.text = TextManager.Instance.GetTextByTalk(37);
            break;
            case 3:
                title_TXT.text = TextManager.Instance.GetTextByTalk(38);
                des_TXT.text = TextManager.Instance.GetTextByTalk(39);
            break;
        }

        StartCoroutine(AudioManager.Instance.PlayUI(9019, 0.7f));
    }

    public void ToWarning(Vector3 pos) {
        // Delays are 2, 4, … 60 seconds. Each call adds 30 more coroutines rather than replacing
        // earlier ones.
        for(int i = 0; i < 30; i++) {
            StartCoroutine(Warning(pos, (i + 1) * 2));
        }
    }

    IEnumerator Warning(Vector3 pos, float tm) {
        yield return new WaitForSeconds(tm);
        AudioManager.Instance.PlayGameSound(9331).transform.position = pos;
        ManagerBase<ObjectPoolManager>.Instance
            .InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound)
            .transform.GetComponent<SoundArea>().BeStart(0, ManagerBase<CurrentDataHub>.Instance.nowChara, 50, pos);
    }

    /// <summary>
    /// Also stops a PlayUI coroutine still running from StartCris, because it runs on this
    /// component too.
    /// </summary>
    public void StopAllWarning() {
        StopAllCoroutines();
    }
}
