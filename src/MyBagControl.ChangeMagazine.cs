/*
 * Reloads the weapon held at position 6 or 7 of area 2 from ammo stacks in the bags, and plays
 * reload sounds and effects chosen by the current weapon's modelID. ChangeMagazine picks the
 * position and moves rounds out of the bags into the reloadAmmoCount field. It then sets the
 * reload timer and plays the opening sound. The rounds only reach the weapon when GetNewMagazine
 * (whole magazine) or GetNewAmmo (one round at a time) adds them. The fields reloadingArea,
 * reloadingPos and reloadAmmoCount carry the pending reload between these calls, so ChangeMagazine
 * must run before either finishing method. GetNewAmmo queues the next single round until the
 * weapon is full, then plays the closing sound through MagazingOverSound.
 */
using UnityEngine;
using System.Collections;

public partial class MyBagControl : ManagerBase<MyBagControl> {

    /// <summary>
    /// Area ID passed to AreaIDTransToDic; together with reloadingPos it picks the entry being
    /// reloaded. ChangeMagazine always sets it to 2, and GetNewMagazine and GetNewAmmo read it
    /// back, so they depend on an earlier ChangeMagazine call.
    /// </summary>
    int reloadingArea;
    int reloadingPos;

    /// <summary>
    /// Set by ChangeMagazine to the opposite of its isMaga argument: true for round-by-round
    /// loading, false when a whole magazine is filled at once.
    /// </summary>
    bool isInfinitMaga;

    /// <summary>
    /// Rounds already taken out of the bags but not yet added to the weapon's nowAmmoCount. Between
    /// ChangeMagazine and GetNewMagazine/GetNewAmmo, these rounds exist only in this counter. Both
    /// finishing methods add it to the weapon and reset it to 0.
    /// </summary>
    int reloadAmmoCount;

    /// <summary>
    /// Plays the start-of-reload sound for the current weapon's modelID at the character's
    /// position; model IDs not listed play nothing. For some model groups it also spawns effect
    /// 8009 at the character. It reads nowChara, its CharaControl and the weapon's WeaponControl
    /// without null checks, so a character and weapon must be present.
    /// </summary>
    void ChangingMagaSound()
    {
        switch (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().myWeapon.
            GetComponent<WeaponControl>().myDT.modelID) { 
            case 1000:
            case 1005:
            case 1079:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9182).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // One effect per missing round of the current choice data. For example, GetAmmoMax
                // 8 and nowAmmoCount 3 give blt0 = 5 and five effects. ChangeMagazine calls this
                // before GetNewMagazine adds the rounds, so nowAmmoCount still holds the
                // pre-reload count here.
                int blt0 = ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetAmmoMax() - ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount;
                for (int i = 0; i < blt0; i++) {
                    ManagerBase<FXManager>.Instance.CreateNewFX(8009, this.gameObject, 0, 0, 0, 0, 0, 1f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up, 0);
                }
                break;
            case 1001:
            case 1002:
            case 1003:
            case 1004:
            case 1006:
            case 1078:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9185).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1008:
            case 1009:
            case 1010:
            case 1011:
            case 1012:
            case 1013:
            case 1014:
            case 1063:
            case 1064:
            case 1071:
            case 1080:
            case 1081:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9188).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            // These two models share sound 9191 with the 1016 group below, but they also spawn one
            // effect per missing round, the same way the first group does.
            case 1007:
            case 1015:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9191).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // Same count as blt0: ammo max minus current count of GetNowChoiceData, giving
                // zero effects when the weapon is already full.
                int blt1 = ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetAmmoMax() - ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount;
                for (int i = 0; i < blt1; i++) {
                    ManagerBase<FXManager>.Instance.CreateNewFX(8009, this.gameObject, 0, 0, 0, 0, 0, 1f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up, 0);
                }
                break;
            case 1016:
            case 1017:
            case 1018:
            case 1020:
            case 1109:
            case 1110:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9191).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1019:
            case 1021:
            case 1022:
            case 1023:
            case 1024:
            case 1025:
            case 1026:
            case 1027:
            case 1028:
            case 1029:
            case 1030:
            case 1031:
            case 1032:
            case 1033:
            case 1034:
            case 1035:
            case 1036:
            case 1065:
            case 1066:
            case 1067:
            case 1068:
            case 1069:
            case 1070:
            case 1072:
            case 1073:
            case 1074:
            case 1082:
            case 1083:
            case 1084:
            case 1085:
            case 1086:
            case 1087:
            case 1088:
            case 1089:
            case 1090:
            case 1091:
            case 1092:
            case 1093:
            case 1094:
            case 1095:
            case 1105:
            case 1106:
            case 1107:
            case 1108:
            case 1111:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9194).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1037:
            case 1038:
            case 1039:
            case 1040:
            case 1041:
            case 1042:
            case 1075:
            case 1076:
            case 1096:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9197).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            // Models 1043 and 1104 share sound 9200 with the next group, but they also get exactly
            // one effect whatever the missing count.
            case 1043:
            case 1104:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9200).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                ManagerBase<FXManager>.Instance.CreateNewFX(8009, this.gameObject, 0, 0, 0, 0, 0, 1f, false, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position, Vector3.up, 0);
                break;
            case 1044:
            case 1045:
            case 1046:
            case 1047:
            case 1048:
            case 1049:
            case 1077:
            case 1101:
            case 1102:
            case 1103:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9200).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1050:
            case 1051:
            case 1052:
            case 1097:
            case 1098:
            case 1099:
            case 1100:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9203).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1053:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9245).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1054:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9252).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1055:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9250).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1056:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9248).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1057:
            case 1058:
            case 1059:
            case 1060:
            case 1061:
            case 1062:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9252).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
        }

    }

    /// <summary>
    /// Clears kaka immediately, then waits waitTim seconds of scaled game time before playing the
    /// closing reload sound. As an iterator it only runs when passed to StartCoroutine; calling it
    /// directly does nothing.
    /// </summary>
    IEnumerator MagaOverWait(float waitTim)
    {
        kaka = false;
        yield return new WaitForSeconds(waitTim);
        MagazingOverSound();
    }

    /// <summary>
    /// Plays the end-of-reload sound for the current weapon's modelID at the character's position.
    /// Most groups then start a second clip through AudioManager.PlayAudio as a coroutine on this
    /// object. Models with no case here, such as 1043, 1054, 1055 and 1057 to 1062, play nothing,
    /// but kaka is still cleared.
    /// </summary>
    void MagazingOverSound()
    {
        // Cleared here as well as in MagaOverWait, so a direct call from GetNewAmmo resets kaka
        // the same way the delayed path does.
        kaka = false;
        switch (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().myWeapon.
            GetComponent<WeaponControl>().myDT.modelID)
        {
            case 1000:
            case 1005:
            case 1079:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9184).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1001:
            case 1002:
            case 1003:
            case 1004:
            case 1006:
            case 1078:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9186).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                // The second clip is given the character's current position and, as its third
                // argument, the length of the first clip looked up in ResourcesHub.audioClipDic
                // under the first clip's ID. Each pair below follows the same pattern of ID n and
                // n + 1.
                StartCoroutine( ManagerBase<AudioManager>.Instance.PlayAudio(9187, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position,
                 ManagerBase<ResourcesHub>.Instance.audioClipDic[9186].length));
                break;
            case 1008:
            case 1009:
            case 1010:
            case 1011:
            case 1012:
            case 1013:
            case 1014:
            case 1063:
            case 1064:
            case 1071:
            case 1080:
            case 1081:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9189).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayAudio(9190, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position,
                    ManagerBase<ResourcesHub>.Instance.audioClipDic[9189].length));
                break;
            // Models 1007 and 1015 share this single closing sound with the 1016 group. This
            // differs from ChangingMagaSound, where they also got effects.
            case 1007:
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1020:
            case 1109:
            case 1110:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9193).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1019:
            case 1021:
            case 1022:
            case 1023:
            case 1024:
            case 1025:
            case 1026:
            case 1027:
            case 1028:
            case 1029:
            case 1030:
            case 1031:
            case 1032:
            case 1033:
            case 1034:
            case 1035:
            case 1036:
            case 1065:
            case 1066:
            case 1067:
            case 1068:
            case 1069:
            case 1070:
            case 1072:
            case 1073:
            case 1074:
            case 1082:
            case 1083:
            case 1084:
            case 1085:
            case 1086:
            case 1087:
            case 1088:
            case 1089:
            case 1090:
            case 1091:
            case 1092:
            case 1093:
            case 1094:
            case 1095:
            case 1105:
            case 1106:
            case 1107:
            case 1108:
            case 1111:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9195).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayAudio(9196, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position,
                    ManagerBase<ResourcesHub>.Instance.audioClipDic[9195].length));
                break;
            case 1037:
            case 1038:
            case 1039:
            case 1040:
            case 1041:
            case 1042:
            case 1075:
            case 1076:
            case 1096:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9198).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayAudio(9199, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position,
                    ManagerBase<ResourcesHub>.Instance.audioClipDic[9198].length));
                break;
            case 1044:
            case 1045:
            case 1046:
            case 1047:
            case 1048:
            case 1049:
            case 1077:
            case 1101:
            case 1102:
            case 1103:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9201).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayAudio(9202, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position,
                    ManagerBase<ResourcesHub>.Instance.audioClipDic[9201].length));
                break;
            case 1050:
            case 1051:
            case 1052:
            case 1097:
            case 1098:
            case 1099:
            case 1100:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9204).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                StartCoroutine(ManagerBase<AudioManager>.Instance.PlayAudio(9205, ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position,
                    ManagerBase<ResourcesHub>.Instance.audioClipDic[9204].length));
                break;
            // Model 1053 plays the same ID, 9245, that ChangingMagaSound plays for it at the
            // start.
            case 1053:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9245).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1056:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9253).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
        }
    }

    /// <summary>
    /// Starts a reload. pos 1 maps to changingMagazinePos 6 and pos 2 to 7; any other pos keeps the
    /// previous changingMagazinePos. With isMaga true it draws every missing round at once. With
    /// isMaga false it draws a single round for GetNewAmmo. On success it closes via BeClosed, sets
    /// the timer, plays the start sound and sets kaka. When no usable stack is found, it shows text
    /// 0 from TextManager.
    /// </summary>
    public void ChangeMagazine(int pos,bool isMaga) {
        // The click menu is closed first, so it does not stay open over the reload.
        if(isMenuOpen)
            SwitchTheClickMenu(false, 0, 0);
        if (pos == 1)
        {
            changingMagazinePos = 6;
        }
        if(pos == 2)
        {
            changingMagazinePos = 7;
        }
        if (!isMaga)
        {
            isInfinitMaga = true;
        }
        else
        {
            isInfinitMaga = false;
        }
        // Resets the shared reload state: the target is always area 2 at changingMagazinePos, and
        // the pending count starts at zero before any stack is drawn.
        isDownShootAmmoChange = false;
        reloadingArea = 2;
        reloadingPos = changingMagazinePos;
        reloadAmmoCount = 0;
        if (isMaga)
        {
            // How many rounds the weapon can still take. For example, GetAmmoMax 30 and
            // nowAmmoCount 12 give lackAmmo 18. If the weapon is full, lackAmmo is 0 and both bag
            // loops are skipped.
            int lackAmmo = AreaIDTransToDic(reloadingArea)[reloadingPos].GetAmmoMax() - AreaIDTransToDic(reloadingArea)[reloadingPos].
                nowAmmoCount;
            bool ToF = false;
            // The extra bag inside equipment slot 4 is searched first, but only while rounds are
            // missing and that slot's item has a modelID above 1.
            if (lackAmmo > 0 && ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1)
            {
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic.Count; i++)
                {
                    // A stack qualifies only if its modelID is in the weapon's ammo type list and
                    // equals the weapon's current nowAmmoType. A different listed type is passed
                    // over, so this path never switches ammo type.
                    if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID))
                    {
                        bool ableGet = true;
                        if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID)
                        {
                                ableGet = false;
                        }
                        if(ableGet)
                        {
                            // A stack that covers the whole shortfall gives exactly lackAmmo.
                            // Otherwise the whole stack is taken and the loop goes on to the next
                            // one. For example, with lackAmmo 18: a stack of 10 is emptied
                            // (reloadAmmoCount 10, lackAmmo 8), then a stack of 20 gives 8
                            // (reloadAmmoCount 18, lackAmmo 0).
                            if (ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].nowStack >= lackAmmo)
                            {
                                reloadAmmoCount += lackAmmo;
                                AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID;
                                // A negative amount removes rounds from the bag stack. The rounds
                                // are not yet added to the weapon; they wait in reloadAmmoCount.
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic, i, (-lackAmmo));
                                lackAmmo = 0;
                            }
                            else
                            {
                                reloadAmmoCount = reloadAmmoCount + ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].nowStack;
                                // The stack size is saved before BagGoodsCountChange, so the
                                // amount subtracted from lackAmmo is the count that was actually
                                // removed.
                                int indexStack = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].nowStack;
                                AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID;
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic, i, (-indexStack));
                                lackAmmo -= indexStack;
                            }
                            // ToF records that at least one qualifying stack was drawn from, which
                            // decides whether the reload starts below.
                            ToF = true;
                            if (lackAmmo <= 0)
                                break;
                        }
                    }
                }
            }
            // The main bag is searched only for rounds still missing after the extra bag, using
            // the same type rule and the same whole-or-partial draw.
            if (lackAmmo > 0)
            {
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                {
                    if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID))
                    {
                        bool ableGet = true;
                        if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.myBag[i].GetData().modelID)
                        {
                            ableGet = false;
                        }
                        if(ableGet)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack >= lackAmmo)
                            {
                                reloadAmmoCount += lackAmmo;
                                AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].
                                    modelID;
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag, i, (-lackAmmo));
                                lackAmmo = 0;
                            }
                            else
                            {
                                reloadAmmoCount = reloadAmmoCount + ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;
                                int indexStack = ManagerBase<CurrentDataHub>.Instance.myBag[i].nowStack;
                                AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].
                                    modelID;
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag, i, (-indexStack));
                                lackAmmo -= indexStack;
                            }
                            ToF = true;
                            if (lackAmmo <= 0)
                                break;
                        }
                    }
                }
            }
            // The reload starts if any rounds were drawn, even if the weapon is still short. The
            // sound is played before GetNewMagazine runs, while the weapon's count is still
            // unchanged.
            if (ToF)
            {
                BeClosed();
                // The timer value comes from CurrentDataHub.GetChangeMagazineTime; this method
                // only sets it and does not count it down.
                changingMagazineTime = ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
                ChangingMagaSound();
                kaka = true;
            }
            else
            {
                // No qualifying stack in either bag: nothing is taken, and only the message is
                // shown.
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(0));
            }
        }
        else
        {
            // Single-round path. The first qualifying stack found gives exactly one round, so
            // reloadAmmoCount becomes 1. The search order is the extra bag in equipment slot 4,
            // then (for model 1053 only) bag items 4660 or 4661, then the main bag. Each later
            // search runs only while ToF is still false.
            bool ToF = false;
            if (!ToF && ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1)
            {
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic.Count; i++)
                {
                    if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID))
                    {
                        bool ableGet = true;
                        // As in the magazine path, the stack must match the weapon's current
                        // nowAmmoType exactly.
                        if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID)
                        {
                            ableGet = false;
                        }
                        if (ableGet)
                        {
                                reloadAmmoCount = 1;
                                AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID;
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic, i, -1);
                                changingMagazineTime = ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
                                ToF = true;
                                ChangingMagaSound();
                                kaka = true;
                                BeClosed();
                                break;
                        }
                    }
                }
            }
            // Only a weapon of model 1053 looks inside main-bag items whose modelID is 4660 or
            // 4661, searching their own exBagDic lists.
            if (!ToF && AreaIDTransToDic(reloadingArea)[reloadingPos].modelID == 1053)
            {
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID == 4660 || ManagerBase<CurrentDataHub>.Instance.myBag[i].
                    modelID == 4661)
                    {

                        // The inner loop walks the nested list of one such item, applying the same
                        // type rule as the other searches.
                        for (int ii = 0; ii < ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic.Count; ii++)
                        {
                            if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic[ii].modelID))
                            {
                                bool ableGet = true;
                                if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic[ii].modelID)
                                {
                                    ableGet = false;
                                }
                                if (ableGet)
                                {
                                    reloadAmmoCount = 1;
                                    AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic[ii].modelID;
                                    ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic, ii, -1);
                                    changingMagazineTime = ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
                                    ToF = true;
                                    ChangingMagaSound();
                                    kaka = true;
                                    BeClosed();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (!ToF)
            {
                // The last fallback checks the main bag's own stacks directly.
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                {
                    if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID))
                    {
                        bool ableGet = true;
                        if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID)
                        {
                            ableGet = false;
                        }
                        if (ableGet)
                        {
                            reloadAmmoCount = 1;
                            AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].
                                modelID;
                            ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag, i, -1);
                            changingMagazineTime = ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
                            ToF = true;
                            ChangingMagaSound();
                            kaka = true;
                            BeClosed();
                            break;
                        }
                    }
                }
            }
            // Reached only when all three searches found nothing; no round was taken.
            if (!ToF)
            {
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(0));
            }
        }
        // The weapon is refreshed whether or not a reload started, but only when a character
        // exists. The bag view is redrawn only while it is open.
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshWeapon();
        }
        if (isOpen)
        {
            RefreshAll();
        }
    }

    /// <summary>
    /// Completes a whole-magazine reload. It adds the pending count to the weapon, for example 12 +
    /// 18 = 30, then clears the counter. It then updates the ammo display, the character's weapon
    /// and character data, and the bag and equipment panels when the bag is open. Calling it again
    /// before another ChangeMagazine adds 0, because the counter was cleared.
    /// </summary>
    void GetNewMagazine()
    {
        AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoCount += reloadAmmoCount;
        reloadAmmoCount = 0;
        ManagerBase<BattleMessage>.Instance.ShowAmmo();
        if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
        {
            ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshWeapon();
        }
        ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(1);
        if (isOpen)
        {
            RefreshTheBagMessage();
            RefreshTheEquipmentMessage();
        }
    }

    /// <summary>
    /// Completes one step of round-by-round loading. It adds the pending round, plays the insert
    /// sound for a few models, and, if the weapon is still below max, draws the next round with the
    /// same search order as ChangeMagazine. Once the weapon is full, it refreshes data and plays
    /// the closing sound. Each call moves exactly one drawn round into the weapon.
    /// </summary>
    void GetNewAmmo()
    {
        AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoCount += reloadAmmoCount;
        reloadAmmoCount = 0;
        // Insert sound per model. Models without a case here load silently, but the rest of the
        // step still runs.
        switch (ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().myWeapon.
            GetComponent<WeaponControl>().myDT.modelID)
        {
            case 1000:
            case 1005:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9183).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1007:
            case 1015:
            case 1016:
            case 1017:
            case 1018:
            case 1020:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9192).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
            case 1053:
                ManagerBase<AudioManager>.Instance.PlayGameSound(9246).transform.position = ManagerBase<CurrentDataHub>.Instance.nowChara.transform.position;
                break;
        }
        ManagerBase<BattleMessage>.Instance.ShowAmmo();
        // Compared after adding the round, so a weapon reaching its max here goes straight to the
        // finishing branch without drawing another round.
        if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoCount < AreaIDTransToDic(reloadingArea)[reloadingPos].GetAmmoMax())
        {
            bool ToF = false;
            if(!ToF&& ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].modelID > 1)
            {
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic.Count; i++)
                {
                    if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID))
                    {
                        bool ableGet = true;
                        // Unlike ChangeMagazine, the type must match only while the weapon still
                        // holds rounds. With nowAmmoCount 0, any listed type is accepted, and
                        // nowAmmoType switches to it on the next line.
                        if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoCount > 0 && AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID)
                        {
                            ableGet = false;
                        }
                        if (ableGet)
                        {
                                // Queues the next single round and sets the timer again, with the
                                // same value ChangeMagazine uses for the first round.
                                reloadAmmoCount = 1;
                                AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic[i].modelID;
                                ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.equipmentBag[4].exBagDic, i, -1);
                                changingMagazineTime = ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
                                ToF = true;
                                BeClosed();
                                break;
                        }
                    }
                }
            }
            if (!ToF&& AreaIDTransToDic(reloadingArea)[reloadingPos].modelID == 1053)
            {
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                {
                    if (ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID == 4660 || ManagerBase<CurrentDataHub>.Instance.myBag[i].
                    modelID == 4661)
                    {

                        for (int ii = 0; ii < ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic.Count; ii++)
                        {
                            if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic[ii].modelID))
                            {
                                bool ableGet = true;
                                // This branch checks the type strictly even when the weapon is
                                // empty. It alone of the three searches here also replays the
                                // start sound and sets kaka.
                                if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic[ii].modelID)
                                {
                                    ableGet = false;
                                }
                                if (ableGet)
                                {
                                    reloadAmmoCount = 1;
                                    AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic[ii].modelID;
                                    ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag[i].exBagDic, ii, -1);
                                    changingMagazineTime = ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
                                    ToF = true;
                                    ChangingMagaSound();
                                    kaka = true;
                                    BeClosed();
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // If this last search also finds nothing, no further round is queued. The method then
            // ends without the closing sound, leaving the weapon partly filled.
            if (!ToF)
            {
                for (int i = 0; i < ManagerBase<CurrentDataHub>.Instance.myBag.Count; i++)
                {
                    if (ManagerBase<DataHub>.Instance.GetWeaponAmmoTypeList(AreaIDTransToDic(reloadingArea)[reloadingPos].modelID).Contains(ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID))
                    {
                        bool ableGet = true;
                        // The same empty-weapon rule as the extra bag search: a loaded weapon
                        // accepts only its current ammo type.
                        if (AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoCount > 0 && AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType != ManagerBase<CurrentDataHub>.Instance.myBag[i].modelID)
                        {
                            ableGet = false;
                        }
                        if (ableGet)
                        {
                            reloadAmmoCount = 1;
                            AreaIDTransToDic(reloadingArea)[reloadingPos].nowAmmoType = ManagerBase<CurrentDataHub>.Instance.myBag[i].
                                modelID;
                            ManagerBase<CurrentDataHub>.Instance.BagGoodsCountChange(ManagerBase<CurrentDataHub>.Instance.myBag, i, -1);
                            changingMagazineTime = ManagerBase<CurrentDataHub>.Instance.GetChangeMagazineTime();
                            ToF = true;
                            BeClosed();
                            break;
                        }
                    }
                }
            }
            
        }
        else
        {
            // The weapon is full: character data and weapon are refreshed before the closing sound
            // plays, and MagazingOverSound also clears kaka.
            ManagerBase<CurrentDataHub>.Instance.RefreshCharaData(1);
            if (ManagerBase<CurrentDataHub>.Instance.nowChara != null)
            {
                ManagerBase<CurrentDataHub>.Instance.nowChara.GetComponent<CharaControl>().RefreshWeapon();
            }
            MagazingOverSound();
        }


        // The bag and equipment panels are redrawn after either outcome, so they show the stack
        // that was just reduced.
        if (isOpen)
        {
            RefreshTheBagMessage();
            RefreshTheEquipmentMessage();
        }
    }

}
