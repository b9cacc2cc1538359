/*
 * Applies delayed drug side effects to the current character during combat, and looks up item
 * templates from item instances. WantToGetSideEffect checks combat and that the character is
 * alive, then starts a coroutine. The coroutine waits the given seconds and checks again before
 * applying anything, so a fight that ends or a death during the wait cancels the effect. The game
 * count captured by the caller must still equal the current one. This stops an effect from an
 * earlier game landing in a new one. SideEffect maps each item ID to one or more timed states on
 * the character's CharaState.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class CurrentDataHub : ManagerBase<CurrentDataHub>
{
    /// <summary>
    /// oldGamCount is the game count the caller read when the item was used, and wtTm is the delay
    /// in seconds. Outside combat or when dead, nothing is scheduled and no coroutine starts.
    /// </summary>
    public void WantToGetSideEffect(int itemID, int oldGamCount, float wtTm)
    {
        if (TerrainManager.Instance.GetCombatState() && IsAlive())
        {
            StartCoroutine(SideEffectWait(itemID, oldGamCount, wtTm));
        }
    }
    IEnumerator SideEffectWait(int itemID, int oldGameCount, float wtTim) //延迟一会儿获得副作用
    {
        yield return new WaitForSeconds(wtTim);
        // All conditions are rechecked after the wait. A positive value under key 3006 in medicDic
        // blocks every side effect. For example, if the item was used at game count 4 and a new
        // game has since raised nowGameCount to 5, nothing is applied.
        if(TerrainManager.Instance.GetCombatState() && IsAlive() && medicDic[3006] <= 0 && oldGameCount == GameManager.Instance.nowGameCount)
        {
            SideEffect(itemID);
        }
    }
    void SideEffect(int itemID) //获得药物副作用
    {
        // IDs listed with no statements, and any ID not listed, apply no state. Cases look up
        // CharaState on nowChara again for each state they add.
        switch(itemID)
        {
            case 3008:
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(3);
                break;
            case 3009:
            case 3010:
            case 3011:
            case 3012:
            case 3013:
            case 3015:
            case 3016:
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(30);
                break;
            case 30121:
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(5);
                break;
            case 3017:
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(90);
                nowChara.GetComponent<CharaState>().AddStates_Digestive(90);
                break;
            case 30171:
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(20);
                nowChara.GetComponent<CharaState>().AddStates_Palsy(20);
                nowChara.GetComponent<CharaState>().AddStates_Stun(1);
                break;
            case 3018:
            case 3026:
            case 30241:
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(10);
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3019:
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3020:
            case 3022:
                // These states are added only when ToolManager.Lottery returns true, so the effect
                // may not happen at all. Case 3021 below works the same way.
                if(ToolManager.Lottery(1))
                {
                    nowChara.GetComponent<CharaState>().AddStates_Poisoning(5);
                }
                break;
            case 3021:
                if(ToolManager.Lottery(3))
                {
                    nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                }
                break;
            case 3023:
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(30);
                nowChara.GetComponent<CharaState>().AddStates_Emesis(30);
                break;
            case 3024:
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(180);
                nowChara.GetComponent<CharaState>().AddStates_Digestive(180);
                break;
            case 3025:
                nowChara.GetComponent<CharaState>().AddStates_Aching(10);
                break;
            case 3027:
                nowChara.GetComponent<CharaState>().AddStates_Digestive(30);
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3028:
                nowChara.GetComponent<CharaState>().AddStates_Debility(1);
                break;
            case 3029:
                nowChara.GetComponent<CharaState>().AddStates_Aching(10);
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3030:
            case 3040:
            case 3041:
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(10);
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3031:
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3034:
            case 3035:
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(60);
                nowChara.GetComponent<CharaState>().AddStates_Digestive(60);
                break;
            case 3036:
                nowChara.GetComponent<CharaState>().AddStates_Desiccative(30);
                nowChara.GetComponent<CharaState>().AddStates_Digestive(30);
                nowChara.GetComponent<CharaState>().AddStates_Dizzy(5);
                break;
            case 3038:
                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10);
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3039:
                nowChara.GetComponent<CharaState>().AddStates_Diarrhea(10);
                nowChara.GetComponent<CharaState>().AddStates_Emesis(10);
                break;
            case 3014:
            case 3032:
            case 3033:
            case 3037:
                break;
        }
    }
    
    /// <summary>
    /// itID is an instance key, not a template ID.
    /// </summary>
    public ItemData GetItemModel(int itID) //传入实例ID，获得模板
    {
        // This is a two-step lookup. The instance entry in currentItemDic gives a modelID, and
        // that modelID selects the shared template in DataHub's itemDataDic.
        return DataHub.Instance.itemDataDic[currentItemDic[itID].modelID];
    }
}
