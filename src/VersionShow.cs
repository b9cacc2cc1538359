/*
 * Fills its label with system text 75 plus a space, once, on the 26th fixed tick after startup.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionShow : MonoBehaviour
{
    private Text myTXT;
    private int tm = 0;


    private void Awake()
    {
        myTXT = transform.GetComponent<Text>();
    }

    private void FixedUpdate()
    {
        // The counter stops at 26, so later ticks do nothing.
        if (tm <= 25)
        {
            if (tm == 25)
            {
                Message();
            }
            tm++;
        }
    }



    //message
    private void Message()
    {
        myTXT.text = ToolManager.StringSplicing(ManagerBase<TextManager>.Instance.GetTextBySystem(75), " ");
    }
}
