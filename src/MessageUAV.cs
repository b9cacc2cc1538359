/*
 * Builds a control hint for the current UAV on a Text component each physics step, from key
 * bindings and system text, and hides it when no UAV is set or a window or the minimap is open.
 */
using UnityEngine;
using UnityEngine.UI;

public class MessageUAV : MonoBehaviour
{
    private Text myTXT;


    private void Awake()
    {
        // Needs a Text on the same GameObject, since myTXT is used afterwards with no null check.
        myTXT = transform.GetComponent<Text>();
    }
    private void Update()
    {
        // Unity runs FixedUpdate before Update, so while a window or the minimap is open this hide
        // overrides the enable below.
        if (ManagerBase<GameManager>.Instance.CheckWindowOpen() || ManagerBase<MiniMapNew>.Instance.CheckOpen()){
            myTXT.enabled = false;
        }
    }
    private void FixedUpdate()
    {
        if (ManagerBase<CurrentDataHub>.Instance.nowUAV != null) {
            myTXT.enabled = true;
            if (ManagerBase<CurrentDataHub>.Instance.isUAVControl)
            {
                myTXT.text = ToolManager.StringSplicing("[", ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("XS").ToString(),"]"
                    ,ManagerBase<TextManager>.Instance.GetTextBySystem(319));
                // Only UAVs with myID 3158 or 3159 get extra lines; any other ID shows just the
                // first and last lines.
                if (ManagerBase<CurrentDataHub>.Instance.nowUAV.GetComponent<UAVControl>().myID == 3158)
                {
                    myTXT.text = ToolManager.StringSplicing(myTXT.text, "\n", ManagerBase<TextManager>.Instance.GetTextBySystem(320), "\n", ManagerBase<TextManager>.Instance.GetTextBySystem(321));
                }
                if (ManagerBase<CurrentDataHub>.Instance.nowUAV.GetComponent<UAVControl>().myID == 3159)
                {
                    myTXT.text = ToolManager.StringSplicing(myTXT.text, "\n", ManagerBase<TextManager>.Instance.GetTextBySystem(322));
                }
                // Appended last in control mode, so the "CREC" key line always ends the text.
                myTXT.text = ToolManager.StringSplicing(myTXT.text, "\n", "[", ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("CREC").ToString(),"]"
                    , ManagerBase<TextManager>.Instance.GetTextBySystem(323));
            }
            else
            {
                myTXT.text = ToolManager.StringSplicing("[", ManagerBase<KeyCustomizationManager>.Instance.GetKeyCode("XS").ToString(), "]",
                    ManagerBase<TextManager>.Instance.GetTextBySystem(318));
            }
        }
        else
        {
            myTXT.enabled=false;
        }
    }

}
