/*
 * Pops up a system message that starts large and opaque, then shrinks, rises and fades. A
 * countdown drives this: ShowMessage resets it and FixedUpdate lowers it once per tick.
 */
using UnityEngine;
using UnityEngine.UI;

public class SystemMessageShow : ManagerBase<SystemMessageShow>
{
    private int keepTime = 0;
    private Text myTXT;
    private Vector3 startPos;

    protected override void Awake()
    {
        base.Awake();
        myTXT = transform.GetComponent<Text>();
        startPos = transform.position;
        myTXT.color = new Color(1, 1, 1, 0);
    }



    private void FixedUpdate()
    {
        // Over the first 75 ticks the font drops one size every fourth tick, from 35 down to its
        // floor of 28.
        if (keepTime > 25)
        {
            if ((myTXT.fontSize > 28) && (keepTime % 4 == 0))
            {
                myTXT.fontSize--;
            }
        }
        else
        {
            // In the last 25 ticks the text climbs 2 units per tick and loses 0.04 alpha per tick,
            // fading from full opacity over about 25 ticks.
            if (keepTime > 0)
            {
                transform.position = transform.position + new Vector3(0, 2, 0);
            }
            if (myTXT.color.a > 0)
            {
                myTXT.color = myTXT.color - new Color(0, 0, 0, 0.04f);
            }
        }

        if (keepTime > 0)
        {
            keepTime--;
        }
    }



    //show message
    public void ShowMessage(string txt)
    {
        myTXT.text = txt;
        myTXT.color = new Color(1, 1, 1, 1);
        keepTime = 100;
        transform.position = startPos;

        //size
        myTXT.fontSize = 35;

        //audio
        ManagerBase<AudioManager>.Instance.PlayUIAudio(9226);
    }
}
