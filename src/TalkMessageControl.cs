/*
 * Types a talk message onto a label one character at a time in real time and holds the finished
 * line for 200 fixed ticks. It then clears the line and, for certain talk IDs, goes straight on to
 * the next ID's text. ShowMessage resets state and starts the typing coroutine, FixedUpdate only
 * counts once the typed text matches the full text, and Cancel decides what follows.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TalkMessageControl : ManagerBase<TalkMessageControl>
{
    private int txtID;
    private Text myTXT;
    private int keepTime = 0;
    private string allTxt;
    private string tempTxt;
    private float readSpeed;

    protected override void Awake()
    {
        base.Awake();
        myTXT = transform.GetComponent<Text>();
        myTXT.color = new Color(0.2f, 0.8f, 0.2f, 0);
    }



    private void FixedUpdate()
    {
        // Before any message both strings are null and compare equal, so the counter also runs out
        // once at start and Cancel clears the label.
        if ((tempTxt == allTxt) && (keepTime < 200))
        {
            keepTime++;
        }

        if (keepTime >= 200)
        {
            Cancel();
        }
    }


    //show message
    public void ShowMessage(string txt, int talkID)
    {
        // This drops both an unfinished typing pass and any pending delayed message, so only the
        // newest line types.
        StopAllCoroutines();

        //text id
        txtID = talkID;

        keepTime = 0;
        allTxt = txt;
        tempTxt = "";

        switch (ManagerBase<GameManager>.Instance.language)
        {
            case 0: readSpeed = 0.08f; break;
            // Language 1 types twice as fast as the others.
            case 1: readSpeed = 0.04f; break;
            case 2: readSpeed = 0.08f; break;
            default: readSpeed = 0.08f; break;
        }

        myTXT.color = new Color(0.2f, 0.8f, 0.2f, 1);

        //audio
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9015);

        //show message
        StartCoroutine(ShowTheText(allTxt.Length));
    }


    //show message wait
    public void ShowMessageWait(string txt, int talkID, float wtTm)
    {
        StartCoroutine(ShowWait(txt, talkID, wtTm));
    }


    private IEnumerator ShowWait(string txt, int talkID, float wtTm)
    {
        yield return new WaitForSecondsRealtime(wtTm);
        ShowMessage(txt, talkID);
    }


    private IEnumerator ShowTheText(int len)
    {
        for (int i = 0; i < len; i++)
        {
            yield return new WaitForSecondsRealtime(readSpeed);
            tempTxt = tempTxt + allTxt[i];
            myTXT.text = tempTxt;

            //audio
            ManagerBase<AudioManager>.Instance.PlayUIAudio(9227);
        }

        // This also cancels any ShowMessageWait that is still waiting at that moment.
        StopAllCoroutines();
    }




    //cancel
    private void Cancel()
    {
        keepTime = 0;
        tempTxt = "";
        myTXT.text = tempTxt;
        myTXT.color = new Color(0.2f, 0.8f, 0.2f, 0);

        switch (txtID)
        {
            case 200:
                break;

            // Each of these IDs shows the next one, so starting at 70064 plays through to 70069,
            // and the end of 70069 clears waitHeliTimeFake.
            case 70064:
            case 70065:
            case 70066:
            case 70067:
            case 70068:
                ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(txtID + 1), txtID + 1);
                break;
            case 70069:
                ManagerBase<TerrainManager>.Instance.waitHeliTimeFake = false;
                break;
            case 70070:
                break;

            case 70071:
            case 70130:
            case 70131:
            case 70132:
                ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(txtID + 1), txtID + 1);
                break;

            default:
                break;
        }
    }
}
