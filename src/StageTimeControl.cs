/*
 * Shows the terrain manager's stage time as a seconds label while combat is running, the time is
 * above zero and no window is open, and hides it otherwise. Each frame it rereads the time and
 * divides it by 50 for display. As the value grows, the colour moves through white, yellow, orange
 * and red bands, and past the first band a system text line is added.
 */
using UnityEngine;
using UnityEngine.UI;

public class StageTimeControl : ManagerBase<StageTimeControl>
{
    private Text myTXT;

    protected override void Awake()
    {
        base.Awake();
        myTXT = transform.GetComponent<Text>();
    }

    private void Update()
    {
        if ((ManagerBase<TerrainManager>.Instance.GetCombatState()) && (ManagerBase<TerrainManager>.Instance.GetStageTime() > 0) && (!ManagerBase<GameManager>.Instance.CheckWindowOpen()))
        {
            // Enabled is only set when it changes, so it is not rewritten every frame.
            if (myTXT.enabled == false)
            {
                myTXT.enabled = true;
            }

            // Bands use inclusive upper bounds, so 15000 still shows white as 300.0 s, while 15001
            // already falls into the yellow band.
            if (ManagerBase<TerrainManager>.Instance.GetStageTime() <= 15000)
            {
                // Float division keeps the decimal, so 1234 becomes 24.7 s.
                myTXT.text = ToolManager.StringSplicing(((float)ManagerBase<TerrainManager>.Instance.GetStageTime() / 50).ToString("f1"), " s");
                myTXT.color = new Color(1,1,1,1);
            }
            else if (ManagerBase<TerrainManager>.Instance.GetStageTime() <= 30000)
            {
                myTXT.text = ToolManager.StringSplicing(((float)ManagerBase<TerrainManager>.Instance.GetStageTime() / 50).ToString("f1"), " s\n" , ManagerBase<TextManager>.Instance.GetTextBySystem(187));
                myTXT.color = new Color(1, 1, 0, 1);
            }
            else if (ManagerBase<TerrainManager>.Instance.GetStageTime() <= 45000)
            {
                myTXT.text = ToolManager.StringSplicing(((float)ManagerBase<TerrainManager>.Instance.GetStageTime() / 50).ToString("f1"), " s\n" , ManagerBase<TextManager>.Instance.GetTextBySystem(187));
                myTXT.color = new Color(1, 0.35f, 0, 1);
            }
            else  
            {
                myTXT.text = ToolManager.StringSplicing(((float)ManagerBase<TerrainManager>.Instance.GetStageTime() / 50).ToString("f1"), " s\n" , ManagerBase<TextManager>.Instance.GetTextBySystem(187));
                myTXT.color = new Color(1, 0, 0, 1);
            }
        }
        //close
        else
        {
            if (myTXT.enabled == true)
            {
                myTXT.enabled = false;
            }
        }
    }

    private void FixedUpdate()
    {

    }
}
