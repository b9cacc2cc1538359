/*
 * Fires the player's current weapon and handles the sounds, effects and state changes tied to
 * attacking. Attack_Player first decides whether the shot jams, then spends ammo and durability,
 * applies aim spread and per-weapon damage rules, spawns projectiles through FXManager, and lowers
 * CurrentDataHub.nowAccuracy by recoil so the next shot spreads more. Most of the state it reads
 * and writes lives on shared singletons reached through ManagerBase. Attack_Melee, Reloading and
 * SwitchHeadLight are separate entry points. Reloading routes to MyBagControl by the selected
 * slot, and SwitchHeadLight reconfigures the sight's Light2D.
 */
using UnityEngine;
using System;

public partial class CharaControl : MonoBehaviour
{
    //玩家攻击
    void Attack_Player(int pos)
    {
        // Jam flag: true means the trigger only clicks. It is set by the two duration checks below
        // and can then be cleared by cuisine 209; because that check runs last, it overrides both.
        bool a = false;
        //突破本身是否会成功
        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 30)
        {
            // The Lottery argument grows as duration falls: 25 gives 2, 15 gives 2+3=5, and 5
            // gives 2+3+5=10. A true result jams the shot.
            if (ToolManager.Lottery(2 + (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 20 ? 3 : 0) + (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 10 ? 5 : 0)))
            { a = true; }
        }
        //跳弹
        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() <= 0)
        { a = true; }

        // Cuisine 209 cancels any jam, including the forced one at zero duration.
        if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 209)
        { a = false; }

        // Having ammo and not jamming fires. Having ammo while jammed runs the click-and-penalty
        // branch. With no ammo, only the throttled empty click runs.
        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount > 0)
        {
            // Everything below runs only for a shot that actually fires.
            if (!a)
            {
                // shootAmmoCount is incremented for every fired shot, even when the ammo and
                // durability costs below are skipped.
                ManagerBase<GameManager>.Instance.shootAmmoCount++;

                // Ammo and durability are spent only when CheckInitiAmmo is false and the terrain
                // reports a combat state. Otherwise the shot fires without consuming anything.
                if (!ManagerBase<GameManager>.Instance.CheckInitiAmmo() && ManagerBase<TerrainManager>.Instance.GetCombatState())
                {
                    // The decrement happens before the itemPos branch, so a shot from the launcher
                    // branch has already spent its round even if no modelID block below matches.
                    ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount--;
                    //武器耐久减少，系数受游戏难度和物品品质影响
                    ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowDurability -= ManagerBase<DataHub>.Instance.GetDuraCostByHard();
                    // Durability is clamped at zero so a large per-difficulty cost cannot leave it
                    // negative.
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowDurability < 0)
                    { ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowDurability = 0; }
                }

                // Values are snapshotted here. Later multipliers change only this local damage,
                // not the hub's totals.
                int damage = ManagerBase<CurrentDataHub>.Instance.totalDamage;
                int range = ManagerBase<CurrentDataHub>.Instance.totalEffectiveRange;
                int ammoID = ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoType;
                int weaponID = ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID;
                // The muzzle position is the weapon's first child's fourth child, so the weapon
                // model must have at least that hierarchy.
                Vector3 firePoint = myWeapon.transform.GetChild(0).GetChild(3).transform.position;

                // rollDir starts as the look direction and is rotated only when accuracy is below
                // 1000.
                Vector3 rollDir = lookDir;
                //如果精度低于100，会影响射击方向
                if (ManagerBase<CurrentDataHub>.Instance.nowAccuracy < 1000)
                {
                    // Spread grows linearly as accuracy falls: accuracy 500 gives (1000-500)*0.012
                    // = ±6, and accuracy 0 gives ±12. The random angle is drawn from that range
                    // and applied to the whole shot, so every shotgun pellet shares this base
                    // direction.
                    float rollPower = (1000 - ManagerBase<CurrentDataHub>.Instance.nowAccuracy) * 0.1f * 0.12f;
                    rollDir = ManagerBase<ToolManager>.Instance.RotateVec(rollDir, UnityEngine.Random.Range(-rollPower, rollPower));
                }


                // Progress for mission 60003 is added on every fired shot. Mission 60004 counts
                // only shots using ammo type 4001.
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60003))
                { ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60003, 3, 1); }
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60004) && ammoID == 4001)
                { ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60004, 2, 1); }

                //开枪方向的偏移量
                int addBias = 0;
                //预制体id
                int proI = 8000;
                // Default alert radius for an unsuppressed gunshot. The branches below overwrite
                // it before the SoundArea is started.
                int soundRange = 25;

                // itemPos 8 and 9 skip all firearm handling and go to the launcher branch, which
                // picks behaviour by modelID instead.
                if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos != 8 && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos != 9)
                {
                    // The cuisine 210 bonus applies only to firearms, and before any ammo-specific
                    // multiplier. For example, damage 20 becomes FloatToInt_ByUp(23.0).
                    if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 210)
                    { damage = ToolManager.FloatToInt_ByUp(damage * 1.15f); }

                    //如果是霰弹枪
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 3 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID == 1007)
                    {
                        //几颗子弹
                        int ball = 10;
                        // Sets the pellet count per model. Any shotgun model not listed keeps the
                        // default of 10, including an itemPos 3 weapon whose modelID is absent
                        // from this switch.
                        switch (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID)
                        {
                            //bxm-1
                            case 1007:
                            //季夏
                            case 1015: ball = 10; break;

                            //2-12
                            case 1105:
                            //统计学
                            case 1106: ball = 12; break;

                            //飞蝗
                            case 1016:
                            //三眼鸮
                            case 1017:
                            //蝠鲼
                            case 1018:
                            //vlk
                            case 1019:
                            //暴雨
                            case 1020:
                            //后期的霰爆类
                            case 1107:
                            case 1108:
                            case 1109:
                            case 1110: ball = 15; break;

                        }
                        // Ammo type 4021 turns the spread into a single projectile with ten times
                        // the damage.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoType == 4021)
                        { ball = 1; damage *= 10; }
                        // Ammo type 4688 halves the pellet count and doubles per-pellet damage.
                        // For example, 15 pellets pass 7.5 to FloatToInt_ByUp.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoType == 4688)
                        { ball = ToolManager.FloatToInt_ByUp(ball * 0.5f); damage *= 2; }
                        // Ammo type 4689 fires no pellets and no damage. With ball at 0 the loop
                        // below spawns nothing, and only the arc effects and sound are produced.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoType == 4689)
                        {
                            ball = 0;
                            damage = 0;
                            //电弧
                            ManagerBase<FXManager>.Instance.CreateNewFX(8099, this.gameObject, 0, 0, 0, 0, 0, 6, false, firePoint, Vector3.up);
                            ManagerBase<FXManager>.Instance.CreateNewFX(8019, this.gameObject, 0, 0, 0, 0, ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID, 1, false, firePoint, Vector3.up);
                            ManagerBase<AudioManager>.Instance.PlayGameSound(9068).transform.position = this.transform.position;
                        }

                        // The low-duration penalty is applied after the ammo multipliers. With
                        // 4021 ammo and damage 10 at duration 40, damage goes to 100 and then 70.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 50)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.7f); }

                        // Each pellet is its own projectile with its own random bias, all carrying
                        // the same damage.
                        for (int i = 0; i < ball; i++)
                        {
                            // Integer Random.Range excludes the upper bound, so the default spread
                            // is -15 to 14.
                            addBias = UnityEngine.Random.Range(-15, 15);
                            // The bias overrides are ordered so that the last matching rule wins.
                            // Ammo 4021 beats constrictive 2018/2278, which beats model 1019's
                            // wider spread.
                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID == 1019)
                            { addBias = UnityEngine.Random.Range(-20, 20); }

                            if (ManagerBase<CurrentDataHub>.Instance.totalShotGunConstrictive == 2018 || ManagerBase<CurrentDataHub>.Instance.totalShotGunConstrictive == 2278)
                            { addBias = UnityEngine.Random.Range(-7, 7); }

                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoType == 4021)
                            { addBias = UnityEngine.Random.Range(-3, 3); }


                            // Pellets are spawned from the character's position raised by 0.3, not
                            // from firePoint. firePoint is used only for the cosmetic effects.
                            ManagerBase<FXManager>.Instance.CreateNewFX(proI, this.gameObject, 0, damage, range, ammoID, weaponID, 0.4f, true, this.transform.position + new Vector3(0, 0.3f, 0), rollDir, addBias);
                            
                        }
                    }
                    else
                    {
                        // A single projectile gets the same low-duration penalty with addBias left
                        // at 0. The argument that is 0.4 for pellets is 1 here.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 50)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.7f); }
                        ManagerBase<FXManager>.Instance.CreateNewFX(proI, this.gameObject, 0, damage, range, ammoID, weaponID, 1, true, this.transform.position + new Vector3(0, 0.3f, 0), rollDir, addBias);
                    }

                    // Recoil is computed after the projectiles are spawned, so it affects only the
                    // following shots through nowAccuracy.
                    int recoilPower = ManagerBase<CurrentDataHub>.Instance.totalRecoil;
                    // Part 2066 reduces recoil by 60, but only while the scope reports accurate
                    // aiming.
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsD == 2066 && ManagerBase<ScopeControl>.Instance.accurateAiming)
                    { recoilPower -= 60; }

                    // The reduction is applied before doubling. Recoil 40 with the reduction gives
                    // (40-60)*2 = -40, which clamps to 0. Without it the result is 80.
                    recoilPower *= 2;
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoType == 4700)
                    { recoilPower = ToolManager.FloatToInt_ByUp(recoilPower * 1.3f); }

                    // The clamp keeps a negative recoil from raising nowAccuracy.
                    if (recoilPower < 0)
                    { recoilPower = 0; }

                    ManagerBase<CurrentDataHub>.Instance.nowAccuracy -= recoilPower;

                    ManagerBase<CameraFollow>.Instance.Shake(0.2f, 0.06f);


                    //不该有 火箭一类的武器
                    if (!ManagerBase<DataHub>.Instance.noAmmoJumpWeaponList.Contains(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID))
                    { ManagerBase<FXManager>.Instance.CreateNewFX(8009, this.gameObject, 0, 0, 0, 0, 0, 1, false, this.transform.position, Vector3.up); }

                    //是否有静音件，或者本身已经是包含静音件的武器
                    if (ManagerBase<CurrentDataHub>.Instance.totalMuzzleNoiseReduction > 0 || ManagerBase<DataHub>.Instance.silenceWeaponList.Contains(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID))
                    {
                        // The suppressed sound is chosen by itemPos 1–7, and models 1005 and 1006
                        // get their own variant within itemPos 1. Any other itemPos plays nothing
                        // here, but soundRange still drops to 6.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 1)
                        {
                            if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID == 1005 || ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID == 1006)
                            { ManagerBase<AudioManager>.Instance.PlayGameSound(9217).transform.position = this.transform.position; }
                            else
                            { ManagerBase<AudioManager>.Instance.PlayGameSound(9218).transform.position = this.transform.position; }
                        }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 2)
                        { ManagerBase<AudioManager>.Instance.PlayGameSound(9219).transform.position = this.transform.position; }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 3)
                        { ManagerBase<AudioManager>.Instance.PlayGameSound(9220).transform.position = this.transform.position; }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 4)
                        { ManagerBase<AudioManager>.Instance.PlayGameSound(9221).transform.position = this.transform.position; }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 5)
                        { ManagerBase<AudioManager>.Instance.PlayGameSound(9222).transform.position = this.transform.position; }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 6)
                        { ManagerBase<AudioManager>.Instance.PlayGameSound(9223).transform.position = this.transform.position; }
                        else if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().itemPos == 7)
                        { ManagerBase<AudioManager>.Instance.PlayGameSound(9224).transform.position = this.transform.position; }

                        // A suppressed shot alerts a radius of 6 instead of 25.
                        soundRange = 6;
                    }
                    else
                    {
                        GunSound(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID);
                        soundRange = 25;
                    }

                    // A pooled SoundArea is started at the muzzle with the radius chosen above.
                    ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, soundRange, firePoint);
                    ManagerBase<FXManager>.Instance.CreateNewFX(8008, this.gameObject, 0, 0, 0, 0, 0, 1, false, firePoint, Vector3.up);

                    // Shell effect 8007 is suppressed for built-in silenced models, and for a
                    // partsA above 1 that appears in silenceList.
                    bool canGetAmmoShellSound = true;
                    if (ManagerBase<DataHub>.Instance.silenceWeaponList.Contains(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID))
                    { canGetAmmoShellSound = false; }
                    else if (canGetAmmoShellSound && ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsA > 1 && ManagerBase<DataHub>.Instance.silenceList.Contains(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().partsA))
                    { canGetAmmoShellSound = false; }
                    
                    if (canGetAmmoShellSound)
                    {
                        ManagerBase<FXManager>.Instance.CreateNewFX(8007, this.gameObject, 0, 0, 0, 0, 0, 0.1f, false, firePoint, Vector3.up);
                    }

                    //受伤的情况下，手发抖
                    if (myState.CheckIsArmBoneFracture() > 0 || myState.CheckIsRibFracture() > 0)
                    {
                        // An arm or rib fracture adds 0.3 aching on every firearm shot.
                        myState.AddStates_Aching(0.3f);
                    }

                }
                else//投掷类武器
                {
                    //arr saw
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1053)
                    {
                        // Launcher models 1053–1057 are tested with independent ifs, so only the
                        // block matching the current modelID runs. Each one sets its projectile
                        // id, sound radius and extra effects.
                        proI = 8001;
                        // A duration under 0.6 halves launcher damage. This threshold is far lower
                        // than the 50 used for firearms.
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 0.6f)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.5f); }
                        ManagerBase<FXManager>.Instance.CreateNewFX(proI, this.gameObject, 0, damage, range, ammoID, weaponID, 2, true, this.transform.position + new Vector3(0, 0.3f, 0), rollDir, addBias);
                        ManagerBase<FXManager>.Instance.CreateNewFX(8008, this.gameObject, 0, 0, 0, 0, 0, 1, false, firePoint, Vector3.up);
                        GunSound(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID);
                        soundRange = 10;
                        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, soundRange, firePoint);

                    }

                    //发射类
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1054)
                    {
                        proI = 8004;
                        // Model 1054 ignores the weapon's damage total and starts from 1. Skill
                        // 80118 adds its level on top after any halving.
                        damage = 1;
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 0.6f)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.5f); }
                        //震骇电击
                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80118) > 0)
                        { damage += ManagerBase<CurrentDataHub>.Instance.CheckSkill(80118); }

                        // This projectile passes addBias as 0 directly instead of the local
                        // variable.
                        ManagerBase<FXManager>.Instance.CreateNewFX(proI, this.gameObject, 0, damage, range, ammoID, weaponID, 1.5f, false, this.transform.position + new Vector3(0, 0.3f, 0), rollDir, 0);
                        GunSound(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID);
                        soundRange = 5;
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 0.6f)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.5f); }
                        // The alert radius for this model is 5, narrower than the other launchers.
                        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, soundRange, firePoint);

                    }

                    //六联发
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1055)
                    {
                        // Model 1055 is the only launcher that shakes the camera, spawns effect
                        // 8008 and applies fracture aching.
                        proI = 8003;
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 0.6f)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.5f); }
                        ManagerBase<FXManager>.Instance.CreateNewFX(proI, this.gameObject, 0, damage, range, ammoID, weaponID, 2, true, this.transform.position + new Vector3(0, 0.3f, 0), rollDir, addBias);
                        GunSound(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID);
                        // The alert radius of 35 is the largest in this file.
                        soundRange = 35;
                        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, soundRange, firePoint);
                        ManagerBase<CameraFollow>.Instance.Shake(0.2f, 0.1f);

                        ManagerBase<FXManager>.Instance.CreateNewFX(8008, this.gameObject, 0, 0, 0, 0, 0, 1, false, firePoint, Vector3.up);
                        //受伤的情况下，手发抖
                        if (myState.CheckIsArmBoneFracture() > 0 || myState.CheckIsRibFracture() > 0)
                        {
                            myState.AddStates_Aching(0.3f);
                        }
                    }

                    //金蝉
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1056)
                    {
                        // Model 1056 uses an alert radius of 1, so it is nearly silent to
                        // listeners.
                        proI = 8002;
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 0.6f)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.5f); }
                        ManagerBase<FXManager>.Instance.CreateNewFX(proI, this.gameObject, 0, damage, range, ammoID, weaponID, 2, true, this.transform.position + new Vector3(0, 0.3f, 0), rollDir, addBias);
                        GunSound(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID);
                        soundRange = 1;
                        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, soundRange, firePoint);

                    }


                    //榴弹
                    if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().modelID == 1057)
                    {
                        // Skill 80116 adds its level to damage after the low-duration halving, so
                        // the bonus itself is never halved.
                        proI = 8005;
                        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetDuration() < 0.6f)
                        { damage = ToolManager.FloatToInt_ByUp(damage * 0.5f); }
                        //核子微粒
                        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80116) > 0)
                        { damage += ManagerBase<CurrentDataHub>.Instance.CheckSkill(80116); }

                        // This is launched with addBias 0 and 0.2 in the argument where the other
                        // launchers pass 2 or 1.5.
                        ManagerBase<FXManager>.Instance.CreateNewFX(proI, this.gameObject, 0, damage, range, ammoID, weaponID, 0.2f, false, this.transform.position + new Vector3(0, 0.3f, 0), rollDir, 0);
                        GunSound(ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().GetData().modelID);
                        soundRange = 30;
                        ManagerBase<ObjectPoolManager>.Instance.InstantiateGameObject(ManagerBase<ResourcesHub>.Instance.prefabs_sound).transform.GetComponent<SoundArea>().BeStart(0, this.gameObject, soundRange, firePoint);

                    }
                }

            }
            else
            {
                //咔哒
                ManagerBase<AudioManager>.Instance.PlayGameSound(9108).transform.position = this.transform.position;
                // A jam plays two sounds, adds 25 to atkRateTime and shows talk text 16. No ammo
                // or durability is spent.
                ManagerBase<AudioManager>.Instance.PlayGameSound(9002).transform.position = this.transform.position;
                // atkRateTime is increased on each jam, so repeated jams add up.
                atkRateTime += 25;
                // The message text comes from TextManager talk entry 16.
                ManagerBase<SystemMessageShow>.Instance.ShowMessage(ManagerBase<TextManager>.Instance.GetTextByTalk(16));
            }
        }
        //自动瞄准的情况下，如果没子弹就暂时不请求了
        else
        {
            // soundWaitTime limits the empty click: once set to 10, the click stays silent until
            // soundWaitTime is brought back to 0 or below.
            if (soundWaitTime <= 0)
            {
                // The cooldown is set before the sound plays, so holding the trigger on an empty
                // weapon clicks only once per cooldown.
                soundWaitTime = 10;
                //咔哒
                ManagerBase<AudioManager>.Instance.PlayGameSound(9108).transform.position = this.transform.position;
            }
            
        }

        //射击中，弹仓缓冲时间
        ManagerBase<MyBagControl>.Instance.changingMagazineTime = 0;

        // The weapon display and ammo counter are refreshed after every call, whether it fired,
        // jammed or clicked empty.
        RefreshWeapon();
        ManagerBase<BattleMessage>.Instance.ShowAmmo();

        //打光了
        if (ManagerBase<CurrentDataHub>.Instance.GetNowChoiceData().nowAmmoCount <= 0 && ManagerBase<GameManager>.Instance.flashEffect && ManagerBase<CurrentDataHub>.Instance.autoReloadWaitTime <= 0)
        {
            // Auto-reload triggers only when the magazine is empty, flashEffect is on and the wait
            // has elapsed.
            WantToReload();
            // The wait of 50 stops an empty weapon from requesting a reload on every call.
            ManagerBase<CurrentDataHub>.Instance.autoReloadWaitTime = 50;
        }
    }

    /// <summary>
    /// Plays the throw sound for an item ID. IDs not listed play nothing. Several groups share
    /// sound 9059.
    /// </summary>
    void ItemThrowVoice(int itemID)
    {
        //消音手雷
        if (itemID == 3057 || itemID == 3058 || itemID == 3059)
        {
            // Items 3057–3059 share this sound with the 3134/3135 group below.
            ManagerBase<AudioManager>.Instance.PlayGameSound(9059).transform.position = this.transform.position;
        }
        else if (itemID == 3060 || itemID == 3061)
        {
            // Items 3060 and 3061 share one sound.
            ManagerBase<AudioManager>.Instance.PlayGameSound(9061).transform.position = this.transform.position;
        }
        //突击榴弹
        else if (itemID == 3129 || itemID == 3130 || itemID == 3131 || itemID == 3132 || itemID == 3133)
        {
            // Items 3129–3133 all map to one sound.
            ManagerBase<AudioManager>.Instance.PlayGameSound(9060).transform.position = this.transform.position;
        }
        //震爆弹
        else if (itemID == 3134 || itemID == 3135)
        {
            // Items 3134 and 3135 reuse the same sound as 3057–3059.
            ManagerBase<AudioManager>.Instance.PlayGameSound(9059).transform.position = this.transform.position;
        }
        //心理抗干扰包
        else if (itemID == 3062)
        {
            // Item 3062 plays two sounds at once, the only entry here that does.
            ManagerBase<AudioManager>.Instance.PlayGameSound(9080).transform.position = this.transform.position;
            // Both sounds are placed at the character's position like the single-sound entries.
            ManagerBase<AudioManager>.Instance.PlayGameSound(9081).transform.position = this.transform.position;
        }
    }

    //枪械开火声音
    void GunSound(int weaponID)
    {
        //bxm1
        if (weaponID == 1000 || weaponID == 1001 || weaponID == 1002 || weaponID == 1003 || weaponID == 1004 || weaponID == 1005
            || weaponID == 1006 || weaponID == 1007)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8109).transform.position = this.transform.position; }

        //手枪组
        else if (weaponID == 1008 || weaponID == 1009 || weaponID == 1010 || weaponID == 1011 || weaponID == 1012 || weaponID == 1013
            || weaponID == 1014)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8110).transform.position = this.transform.position; }

        //大脚组
        else if (weaponID == 1015 || weaponID == 1016 || weaponID == 1017 || weaponID == 1018 || weaponID == 1019 || weaponID == 1020)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8111).transform.position = this.transform.position; }

        //突击步枪组
        else if (weaponID == 1021 || weaponID == 1022 || weaponID == 1023 || weaponID == 1024 || weaponID == 1025 || weaponID == 1026
            || weaponID == 1027 || weaponID == 1028 || weaponID == 1029 || weaponID == 1030 || weaponID == 1031 || weaponID == 1032
        || weaponID == 1033 || weaponID == 1034 || weaponID == 1035 || weaponID == 1036)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8112).transform.position = this.transform.position; }

        //机枪组
        else if (weaponID == 1037 || weaponID == 1038 || weaponID == 1039 || weaponID == 1040 || weaponID == 1041 || weaponID == 1042)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8113).transform.position = this.transform.position; }

        //射手组
        else if (weaponID == 1043 || weaponID == 1044 || weaponID == 1045 || weaponID == 1046 || weaponID == 1047 || weaponID == 1048
            || weaponID == 1049)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8114).transform.position = this.transform.position; }

        //spas
        else if (weaponID == 1050 || weaponID == 1051 || weaponID == 1052)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8115).transform.position = this.transform.position; }

        //单管锯
        else if (weaponID == 1053)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9247).transform.position = this.transform.position; }

        //软泥弹鞭
        else if (weaponID == 1054)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9257).transform.position = this.transform.position; }

        //六联发
        else if (weaponID == 1055)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9251).transform.position = this.transform.position; }

        //金蝉
        else if (weaponID == 1056)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9249).transform.position = this.transform.position; }

        //榴弹
        else if (weaponID == 1057)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9261).transform.position = this.transform.position; }

        //sks
        else if (weaponID == 1063)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9279).transform.position = this.transform.position; }

        //steyr小支
        else if (weaponID == 1064)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9281).transform.position = this.transform.position; }

        //RFB小支
        else if (weaponID == 1065)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9280).transform.position = this.transform.position; }

        //护身符
        else if (weaponID == 1066)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9121).transform.position = this.transform.position; }

        //kar98k
        else if (weaponID == 1067)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9280).transform.position = this.transform.position; }

        //伯莱塔
        else if (weaponID == 1068)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9147).transform.position = this.transform.position; }

        //格洛克
        else if (weaponID == 1069)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9153).transform.position = this.transform.position; }

        //USP
        else if (weaponID == 1070)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9219).transform.position = this.transform.position; }

        //微冲
        else if (weaponID == 1071)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9123).transform.position = this.transform.position; }

        //ak47 白银
        else if (weaponID == 1072)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9140).transform.position = this.transform.position; }

        //complex
        else if (weaponID == 1073)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9167).transform.position = this.transform.position; }

        //ocsw
        else if (weaponID == 1074)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9144).transform.position = this.transform.position; }

        //colt
        else if (weaponID == 1075)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9151).transform.position = this.transform.position; }

        //大炮
        else if (weaponID == 1076)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9292).transform.position = this.transform.position; }

        //电磁流
        else if (weaponID == 1077)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9293).transform.position = this.transform.position; }

        //mat 49
        else if (weaponID == 1081)
        { ManagerBase<AudioManager>.Instance.PlayGameSound(9118).transform.position = this.transform.position; }

        else if ((weaponID >= 1078 && weaponID <= 1080) || (weaponID >= 1082 && weaponID <= 1111))
        { ManagerBase<AudioManager>.Instance.PlayGameSound(weaponID + 8219).transform.position = this.transform.position; }
    }

    //近战攻击
    void Attack_Melee(int meleID)
    {
        // Base damage is read from the item table entry for meleID. Firearm totals and cuisine 210
        // do not apply to melee.
        int damage = ManagerBase<DataHub>.Instance.itemDataDic[meleID].damage;
        //强力的情况下，近战伤害提升
        if (myState.CheckIsPowerful() > 0)
        { damage = ToolManager.FloatToInt_ByUp(damage * 1.35f); }

        //锻炼加成
        if (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80105) > 0)
        { damage += ToolManager.FloatToInt_ByUp(damage * (ManagerBase<CurrentDataHub>.Instance.CheckSkill(80105) * 0.1f)); }

        // The melee modifiers compound in order: powerful ×1.35, then skill 80105 adds level×10%
        // of the current value, then cuisine 211 ×1.5. For example, 20 with skill level 2 becomes
        // 20+4=24, then 36.
        if (ManagerBase<CurrentDataHub>.Instance.CheckCuisine() == 211)
        { damage = ToolManager.FloatToInt_ByUp(damage * 1.5f); }

        // The hit centre is 0.3 above the character and 0.3 along the normalized look direction.
        Vector3 centerPos = this.transform.position + new Vector3(0, 0.3f, 0) + lookDir.normalized * 0.3f;

        // The melee hit is a single effect 8006 spawned at centerPos. meleID is passed in both ID
        // slots.
        ManagerBase<FXManager>.Instance.CreateNewFX(8006, this.gameObject, 0, damage, 1, meleID, meleID, 0.3f, false, centerPos, Vector3.up);
        //消防斧
        if (meleID == 1058 || meleID == 1059 || meleID == 1112 || meleID == 1113 || meleID == 1114 || meleID == 1115)
        {
            // Integer Random.Range excludes the upper bound, so this picks 9228 or 9229. Melee IDs
            // not listed in either group play no swing sound.
            ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9228, 9230)).transform.position = this.transform.position;
        }

        //片刃棍、镰刀、鞭头
        else if (meleID == 1060 || meleID == 1061 || meleID == 1062 || meleID == 1116 || meleID == 1117 || meleID == 1118)
        {
            // This group picks sound 9230 or 9231.
            ManagerBase<AudioManager>.Instance.PlayGameSound(UnityEngine.Random.Range(9230, 9232)).transform.position = this.transform.position;
        }
    }

    //换弹
    void Reloading(bool isMagazine)
    {
        // nowChoice 1 reloads the host slot and 2 reloads the sub slot. Any other value does
        // nothing.
        if (ManagerBase<CurrentDataHub>.Instance.nowChoice == 1)
        {
            // When isDownPartsChange is set, ChangeDownMagazine is used and isMagazine is ignored.
            if (ManagerBase<GameManager>.Instance.isDownPartsChange)
            { ManagerBase<MyBagControl>.Instance.ChangeDownMagazine(SlotTypes.host); }
            else
            { ManagerBase<MyBagControl>.Instance.ChangeMagazine(SlotTypes.host, isMagazine); }
        }


        // A separate if rather than else-if, but the two values are mutually exclusive, so at most
        // one slot reloads.
        if (ManagerBase<CurrentDataHub>.Instance.nowChoice == 2)
        {
            // This has the same down-parts choice as the host slot.
            if (ManagerBase<GameManager>.Instance.isDownPartsChange)
            { ManagerBase<MyBagControl>.Instance.ChangeDownMagazine(SlotTypes.sub); }
            else
            { ManagerBase<MyBagControl>.Instance.ChangeMagazine(SlotTypes.sub, isMagazine); }
        }

    }

    /// <summary>
    /// Turning the light on requires totalHeadLight above 0. With none equipped, the call changes
    /// nothing, not even isOpenHeadLight.
    /// </summary>
    void SwitchHeadLight(bool isOpen)
    {
        // Turning the light off always applies, whatever totalHeadLight is.
        if (isOpen)
        {
            //拥有强光手电
            if (ManagerBase<CurrentDataHub>.Instance.totalHeadLight > 0)
            {
                // The on state uses white light at intensity 1, outer radius 5.5 and inner angle
                // 100.
                isOpenHeadLight = true;
                // Each property is set through a separate GetComponent lookup on mySight, which
                // must carry a Light2D.
                mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().color = new Color(1, 1, 1, 1);
                mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 1;
                mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 5.5f;
                mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightInnerAngle = 100;

                //照明灯
                if (ManagerBase<CurrentDataHub>.Instance.totalHeadLight > 1)
                {
                    // A totalHeadLight above 1 overrides intensity to 1.5 and radius to 6. The
                    // inner angle stays at 100.
                    mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 1.5f;
                    mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 6;
                    mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightInnerAngle = 100;
                }

                // Volume intensity is enabled only if night vision is already open when the light
                // turns on.
                if (isOpenNightVision)
                { mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = true; }

                // The lights-on record and mission 60002 progress are counted on every successful
                // switch-on, including repeats while the light is already on.
                ManagerBase<DataHub>.Instance.GetRecord(RecordTypes.lightsOn);
                
                if (ManagerBase<CurrentDataHub>.Instance.myMission.Contains(60002))
                { ManagerBase<CurrentDataHub>.Instance.AddTermsCount(60002, 4, 1); }


            }

        }
        else
        {
            // The off state restores a dimmer bluish light with a smaller radius and a wider
            // angle, and always disables volume intensity.
            isOpenHeadLight = false;
            // Colour (0.5, 0.6, 1) gives the unlit sight its blue tint.
            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().color = new Color(0.5f, 0.6f, 1f, 1);
            // Intensity 0.8 is lower than the on state's 1 or 1.5.
            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().intensity = 0.8f;
            // An outer radius of 4 is smaller than the on state's 5.5 or 6.
            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightOuterRadius = 4f;
            // The inner angle of 120 is wider than the on state's 100.
            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().pointLightInnerAngle = 120;
            // Volume intensity is disabled even when night vision is open. It is re-enabled only
            // by switching the light on again.
            mySight.GetComponent<UnityEngine.Rendering.Universal.Light2D>().volumeIntensityEnabled = false;
        }

    }

}
