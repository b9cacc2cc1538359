/*
 * Shows a save notice. Show sets full opacity and system text 80 and holds it for 150 fixed steps,
 * then FixedUpdate fades alpha by 0.01 per step, about 100 steps more. Calling Show again restarts
 * both the hold and the fade.
 */
using UnityEngine;
using UnityEngine.UI;

//存档提示
public class GameSaveShow : ManagerBase<GameSaveShow>
{
    private CanvasGroup myGroup;
    private Text txt;
    private int keepTime;

    protected override void Awake()
    {
        base.Awake();
        myGroup = transform.GetComponent<CanvasGroup>();
        txt = transform.GetChild(0).GetComponent<Text>();
    }

    private void FixedUpdate()
    {
        if(myGroup.alpha > 0 && keepTime <= 0)
        {
            myGroup.alpha -= 0.01f;
        }
        if(keepTime > 0)
        {
            keepTime -= 1;
        }
    }

    public void Show()
    {
        myGroup.alpha = 1;
        txt.text = ManagerBase<TextManager>.Instance.GetTextBySystem(80);
        keepTime = 150;
    }
}
