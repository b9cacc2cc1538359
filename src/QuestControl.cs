/*
 * Makes a Button show one quest title and, when clicked, pass its stored ID to
 * MissionControl.ChoiceQuest. ResetData must run first, since questID stays 0 until it does.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestControl : MonoBehaviour
{
    private int questID = 0;

    private void Awake()
    {
        transform.GetComponent<Button>().onClick.AddListener(delegate { ChoiceQuest(); });
    }

    private void ChoiceQuest()
    {
        ManagerBase<MissionControl>.Instance.ChoiceQuest(questID);
    }

    public void ResetData(int missionID)
    {
        questID = missionID;
        // The ID itself is the system text key. Below 61000 it is prefixed with system text 69,
        // from 62000 up with text 75, and 61000–61999 show the title alone; for example, 61500
        // shows only text 61500.
        if (questID < 61000)
        {
            transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(new string[]
                { ManagerBase<TextManager>.Instance.GetTextBySystem(69), " - " ,ManagerBase<TextManager>.Instance.GetTextBySystem(questID)});
        }
        else if (questID >= 62000)
        {
            transform.GetChild(0).GetComponent<Text>().text = ToolManager.StringSplicing(new string[]
                { ManagerBase<TextManager>.Instance.GetTextBySystem(75), " - " ,ManagerBase<TextManager>.Instance.GetTextBySystem(questID)});
        }
    else
        {
            transform.GetChild(0).GetComponent<Text>().text = ManagerBase<TextManager>.Instance.GetTextBySystem(questID);
        }
    }
}
