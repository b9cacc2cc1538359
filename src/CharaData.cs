/*
 * Plain stat record for one character: identity fields, paired maximum and current values for
 * health, armor, stamina and survival meters, and combat stats. GetNew fills every field with
 * starting values, and IsAlive reads only the health field.
 */
using UnityEngine;
public class CharaData
{
    public int id;
    public int modelID;
    public int party;

    public int maxHP;
    public int currentMaxHp;
    public int currentHP;

    public int maxAmor;
    public int currentAmor;

    public int maxStamina;
    public int currentMaxStamina;
    public int currentStamina;

    public int maxHunger;
    public int currentHunger;

    public int maxThirst;
    public int currentThirst;

    public int currentTemperature;

    public int maxInfection;
    public int currentInfection;

    public int maxRadiation;
    public int currentRadiation;

    public int maxFatigue;
    public int currentFatigue;

    public int atk;
    public int def;
    public int crit;
    public int critRes;
    public int atkRate;//¹¥»÷¼Ó¹¥ËÙ
    public int movSpd;//½ÇÉ«µÄÒÆ¶¯ËÙ¶È¶à´ó

    /// <summary>
    /// A character counts as dead when currentHP is zero or below; no other field is checked.
    /// </summary>
    public bool IsAlive()
    {
        if (currentHP > 0)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    public void GetNew()//³õÊ¼»¯ÐÂÄ£ÐÍµÄÊý¾Ý
    {
        id = 0;
        modelID = 0;
        party = 0;

        maxHP = 1000;
        // maxHP is assigned first because the two lines below copy it, so a fresh character starts
        // at a full 1000 health.
        currentHP = maxHP;
        currentMaxHp = maxHP;

        maxAmor = 0;
        currentAmor = 0;

        maxStamina = 1000;
        currentStamina = maxStamina;
        currentMaxStamina = maxStamina;

        maxHunger = 1000;
        // Hunger, thirst, infection, radiation and fatigue all start at zero against a cap of
        // 1000.
        currentHunger = 0;

        maxThirst = 1000;
        currentThirst = 0;

        currentTemperature = 2500;

        maxInfection = 1000;
        currentInfection = 0;

        maxRadiation = 1000;
        currentRadiation = 0;

        maxFatigue = 1000;
        currentFatigue = 0;

        atk = 0;
        def = 0;
        crit = 0;
        critRes = 0;
        atkRate = 0;
        movSpd = 100;
    }
}
