/*
 * Holds shared game lookup data as public fields, mostly lists and arrays of integer IDs and
 * dictionaries from one ID to another. Awake runs the base setup first and then builds the fixed
 * tables: two special CurrentItemData instances, a two-way map between bag grid indices and
 * 1-based cell coordinates, a table from part IDs to sequential IDs starting at 40000, an
 * item-to-effect ID table and a cloth-to-skin ID table. All of these tables except the
 * item-to-effect one are filled with Dictionary.Add, so a repeated key throws during Awake and
 * every step after it is skipped.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;

public partial class DataHub : ManagerBase<DataHub> {
    public List<int> bookList_Monster;

    public List<int> appearanceList;
    public List<int> formulaList;

    public Dictionary<int, CharaData> monsterDataDic;

    public Dictionary<int, ItemData> itemDataDic;
    public Dictionary<int, int> fileDataDic;
    public Dictionary<int, int> recordDataDic;

    public List<int> myBag;

    /// <summary>
    /// Created once in Awake and set up through GetNull, so everyone reading this field shares one
    /// instance, and a change made through any reference is seen by all of them.
    /// </summary>
    public CurrentItemData nullItemData;
    /// <summary>
    /// Built the same way as nullItemData, but set up through GetOccupy; it is likewise one shared
    /// instance.
    /// </summary>
    public CurrentItemData occupyItemData;

    public List<int> partsADis;
    public List<int> partsBDis;
    public List<int> partsCDis;
    public List<int> partsDDis;
    public List<int> partsEDis;
    public List<int> partsFDis;
    public List<int> partsGDis;

    public List<int> autoWeaponList;
    public List<int> noAmmoJumpWeaponList;
    public List<int> kakaWaitWeapon;
    public List<int> noMagazineShow;
    public List<int> spMagazineShow;
    public List<int> muzzleShow;
    /// <summary>
    /// Filled in Awake: each key is a part ID from the partsIDs array, and its value is 40000 plus
    /// that ID's position in the array.
    /// </summary>
    public Dictionary<int, int> partsToFinalPartsDic;


    public List<int> MiniWoba;
    public List<int> MiniStock;
    public List<int> MiniMelee;
    public List<int> MiniGunMu;
    public List<int> MiniScope;
    public List<int> MiniHighScope;
    public List<int> MiniMaga;
    public List<int> questNoJumpList;


    public int[] partsSkinIDToName;
    public List<int> disWeaponSkin;
    public List<int> disPartsSkin;

    public int[] muzzleRandom_Low;
    public int[] muzzleRandom_Mid;
    public int[] muzzleRandom_Hig;

    public int[] topPartsRandom_Low;
    public int[] topPartsRandom_Mid;
    public int[] topPartsRandom_Hig;

    public int[] midPartsRandom_Low;
    public int[] midPartsRandom_Mid;
    public int[] midPartsRandom_Hig;

    public int[] downPartsRandom_Low;
    public int[] downPartsRandom_Mid;
    public int[] downPartsRandom_Hig;

    public int[] magazinePartsRandom_Low;
    public int[] magazinePartsRandom_Mid;
    public int[] magazinePartsRandom_Hig;

    public int[] scopePartsRandom_Low;
    public int[] scopePartsRandom_Mid;
    public int[] scopePartsRandom_Hig;

    public int[] stockPartsRandom_Low;
    public int[] stockPartsRandom_Mid;
    public int[] stockPartsRandom_Hig;







    public List<int> craft01;
    public List<int> craft02;
    public List<int> craft03;
    public List<int> craft04;
    public List<int> craft05;





    public List<int> shortCutItemList;


    public List<int> bagList;
    public List<int> bagCheckList;
    public List<int> armorCheckList;
    public List<int> universBagList;
    public List<int> weaponBagList;
    public List<int> cardBagList;
    public List<int> fileBagList;
    public List<int> medicBagList;
    public List<int> toolBagList;
    public List<int> foodBagList;


    public List<int> foodTypeList;
    public List<int> cardTypeList;
    public List<int> fileTypeList;
    public List<int> medicTypeList;
    public List<int> toolTypeList;

    public List<int> magazineList;
    public List<int> ammoList;
    public List<int> ammoBoxList;
    public List<int> grenadeBoxList;
    public List<int> throwList;
    public List<int> metaList;

    public List<int> useToolList;
    public List<int> campBanItemList;
    public List<int> durationShowList;
    public List<int> clearAreaList;
    public List<int> weaponLightList;
    public List<int> weaponLaserList;

    public List<int> silenceList;
    public List<int> silenceWeaponList;
    public List<int> noScopeWeaponList;

    public List<int> zombieMelee_Low;
    public List<int> zombieMelee_Mid;
    public List<int> zombieMelee_High;
    public List<int> zombieRange_Low;
    public List<int> zombieRange_Mid;
    public List<int> zombieRange_High;

    public List<int> zombieMelee_Low_Prison;
    public List<int> zombieMelee_Mid_Prison;
    public List<int> zombieMelee_High_Prison;
    public List<int> zombieRange_Low_Prison;
    public List<int> zombieRange_Mid_Prison;
    public List<int> zombieRange_High_Prison;

    public List<int> meleeUnitMove;
    public List<int> rangeUnitMove;

    public List<int> humanEnemyList;
    public List<int> zombieEnemyList;

    public List<int> Item_UseList;
    public List<int> Item_UseBookList;
    public List<int> Item_RefitList;
    public List<int> Item_FillList;
    public List<int> Item_Unpack;



    public List<int> Goods_Weapon_LowHome;
    public List<int> Goods_Weapon_HighHome;
    public List<int> Goods_Weapon_LowPolice;
    public List<int> Goods_Weapon_MidPolice;
    public List<int> Goods_Weapon_HighPolice;
    public List<int> Goods_Weapon_LowArmy;
    public List<int> Goods_Weapon_MidArmy;
    public List<int> Goods_Weapon_HighArmy;
    public List<int> Goods_Weapon_Map1;
    public List<int> Goods_Weapon_Map2;
    public List<int> Goods_Weapon_Map3;
    public List<int> Goods_Weapon_Map4;
    public List<int> Goods_Weapon_Map5;
    public List<int> Goods_Weapon_Map6;





    public List<int> Goods_WeaponParts_Low;
    public List<int> Goods_WeaponParts_Hig;
    public List<int> Goods_EquipParts_Low;
    public List<int> Goods_EquipParts_Hig;

    public List<int> Goods_AllParts_Low;
    public List<int> Goods_AllParts_Hig;
    public List<int> Goods_AllParts_Mil;
    public List<int> Goods_CollectibleWeapon;

    public List<int> Goods_PartsWeapon_LowPolice;
    public List<int> Goods_PartsWeapon_HighPolice;
    public List<int> Goods_PartsWeapon_LowArmy;
    public List<int> Goods_PartsWeapon_HighArmy;
    public List<int> Goods_PartsEquip_Police;
    public List<int> Goods_PartsEquip_Army;
    public List<int> Goods_PartsEquip_Top;

    public List<int> Goods_Medic_Home;
    public List<int> Goods_Medic_HomeTop;
    public List<int> Goods_Medic_Low;
    public List<int> Goods_Medic_Mid;
    public List<int> Goods_Medic_High;
    public List<int> Goods_Medic_INJ;
    public List<int> Goods_Medic_Best;

    public List<int> Goods_Throw_Low;
    public List<int> Goods_Throw_High;
    public List<int> Goods_Ammo_Low;
    public List<int> Goods_Ammo_High;
    public List<int> Goods_Ammo_Sp;

    public List<int> Goods_Food_Fresh;
    public List<int> Goods_Food_Freeze;
    public List<int> Goods_Food_Snakes;

    public List<int> Goods_Drink_Normal;
    public List<int> Goods_Drink_Freeze;
    public List<int> Goods_Drink_Alcohol;
    public List<int> Goods_Drink_Cofee;

    public List<int> Goods_Key_Low;
    public List<int> Goods_Key_Mid;
    public List<int> Goods_Key_High;
    public List<int> Goods_Key_Drop;

    public List<int> Goods_Digi_Low;
    public List<int> Goods_Digi_High;

    public List<int> Goods_Hospi_Low;
    public List<int> Goods_Hospi_High;
    public List<int> Goods_Lab_Low;
    public List<int> Goods_Lab_High;

    public List<int> Goods_Tool_Low;
    public List<int> Goods_Tool_High;
    public List<int> Goods_CarRepair_Low;
    public List<int> Goods_CarRepair_High;
    public List<int> Goods_CarParts;
    public List<int> Goods_Office_Low;
    public List<int> Goods_Office_high;
    public List<int> Goods_Kids_Low;
    public List<int> Goods_Kids_High;
    public List<int> Goods_Book_Low;
    public List<int> Goods_Book_High;
    public List<int> Goods_Book_SkillLow;
    public List<int> Goods_Book_SkillHigh;

    public List<int> Goods_Kitchen_Low;
    public List<int> Goods_Kitchen_High;
    public List<int> Goods_LifeLive_Low;
    public List<int> Goods_LifeLive_High;
    public List<int> Goods_Cos_Low;
    public List<int> Goods_Cos_High;
    public List<int> Goods_Decorate_Low;
    public List<int> Goods_Decorate_High;
    public List<int> Goods_Figma;

    public List<int> Goods_Bank_Low;
    public List<int> Goods_Bank_Mid;
    public List<int> Goods_Bank_High;
    public List<int> Goods_WC_Low;
    public List<int> Goods_WC_High;

    public List<int> Goods_Cloth_Low;
    public List<int> Goods_Cloth_High;
    public List<int> Goods_ClothEX_Low;
    public List<int> Goods_ClothEX_High;
    public List<int> Goods_Cloth_Worker;
    public List<int> Goods_Cloth_Police;
    public List<int> Goods_Cloth_PoliceTop;
    public List<int> Goods_Cloth_Hospital;
    public List<int> Goods_Cloth_Army;
    public List<int> Goods_Cloth_ArmyTop;
    public List<int> Goods_ArmyBox;
    public List<int> Goods_Shoes_Low;
    public List<int> Goods_Shoes_High;
    public List<int> Goods_PieceCloth_Low;
    public List<int> Goods_PieceCloth_High;

    public List<int> Goods_Luxury_Low;
    public List<int> Goods_Luxury_Hight;
    public List<int> Goods_Sports_Low;
    public List<int> Goods_Sports_High;

    public List<int> Goods_DropHeli_High;

    public List<int> GoodsBag_Trash_Low;
    public List<int> GoodsBag_Trash_High;
    public List<int> GoodsBag_SaveSet;

    public List<int> Goods_HomeLive_Low;
    public List<int> Goods_HomeLive_Nor;
    public List<int> Goods_HomeLive_Hig;
    public List<int> Goods_TravalBox_Low;
    public List<int> Goods_TravalBox_Mid;
    public List<int> Goods_travalBox_High;

    public List<int> GoodsBag_GunShop_Low;
    public List<int> GoodsBag_GunShop_Mid;
    public List<int> GoodsBag_GunShop_High;
    public List<int> GoodsBag_MedicShop_Low;
    public List<int> GoodsBag_MedicShop_Mid;
    public List<int> GoodsBag_MedicShop_High;

    public List<int> GoodsBag_PCdesk_Low;
    public List<int> GoodsBag_PCdesk_Mid;
    public List<int> GoodsBag_PCdesk_High;
    public List<int> GoodsBag_PCwork_Low;
    public List<int> GoodsBag_PCwork_Mid;
    public List<int> GoodsBag_PCwork_High;


    public List<int> GoodsBag_DeskPolice_Low;
    public List<int> GoodsBag_DeskPolice_Mid;
    public List<int> GoodsBag_DeskPolice_High;

    public List<int> GoodsBag_DeskHospital_Low;
    public List<int> GoodsBag_DeskHospital_Mid;
    public List<int> GoodsBag_DeskHospital_High;

    public List<int> GoodsBag_BestPC_Low;
    public List<int> GoodsBag_BestPC_Mid;
    public List<int> GoodsBag_BestPC_High;


    public List<int> GoodsBag_SupBag_ThrowLow;
    public List<int> GoodsBag_SupBag_ThrowHigh;
    public List<int> GoodsBag_SupBag_MedicLow;
    public List<int> GoodsBag_SupBag_MedicHigh;
    public List<int> GoodsBag_SupBag_Food;

    public List<int> GoodsBag_Roll_FoodBox_Low;
    public List<int> GoodsBag_Roll_FoodBox_Hig;
    public List<int> GoodsBag_Roll_AmmoBox_Low;
    public List<int> GoodsBag_Roll_AmmoBox_Hig;
    public List<int> GoodsBag_Roll_PartBox_Low;
    public List<int> GoodsBag_Roll_PartBox_Hig;
    public List<int> GoodsBag_Roll_PartBox_Top;
    public List<int> GoodsBag_Roll_MetaBox_Low;
    public List<int> GoodsBag_Roll_MetaBox_Hig;
    public List<int> GoodsBag_Roll_MediBox_Low;
    public List<int> GoodsBag_Roll_MediBox_Hig;

    public List<int> GoodsHighShowList;

    public List<int> boomFXList;

    public int charaSkin_HairMax;
    public int charaSkin_CapMax;
    public int charaSkin_EyeMax;
    public int charaSkin_FaceMax;
    public int charaSkin_BackHairMax;
    public int charaSkin_BodyMax;
    public int charaSkin_FootMax;


    /// <summary>
    /// Filled in Awake by indexer assignment, so repeating a key replaces the earlier value instead
    /// of throwing.
    /// </summary>
    public Dictionary<int, int> itemToFXDic;
    /// <summary>
    /// Maps a bag grid index from 0 to 116 to a 1-based cell; bagGridTurnDic holds the exact
    /// inverse, so the two must always be rebuilt together.
    /// </summary>
    public Dictionary<int, Vector2Int> bagGridDic;
    public Dictionary<Vector2Int, int> bagGridTurnDic;
    /// <summary>
    /// Filled in Awake; most values come from the clothSkinIDs array minus one, and the rest are
    /// added one by one as written.
    /// </summary>
    public Dictionary<int, int> clothToSkinDic;

    public Vector2 move_up, move_down, move_left, move_right;
    public Vector2 move_leftUp, move_leftDown, move_rightUp, move_rightDown;
    public Vector3 flipV3, normalV3;

    public Vector3 shootPos;

    /// <summary>
    /// base.Awake runs before any table is built. Every Add below throws ArgumentException on a key
    /// already present, which would leave later tables null or half-filled.
    /// </summary>
    protected override void Awake() {
        base.Awake();
        nullItemData = new CurrentItemData();
        nullItemData.GetNull();

        occupyItemData = new CurrentItemData();
        occupyItemData.GetOccupy();

        bagGridDic = new Dictionary<int, Vector2Int>();
        bagGridTurnDic = new Dictionary<Vector2Int, int>();

        // The running index grows with y on the inner loop, so index = x * 9 + y and the grid
        // holds 13 * 9 = 117 cells.
        int grid = 0;
        for (int x = 0; x < 13; x++) {
            for (int y = 0; y < 9; y++) {
                // The components are swapped against the loop order: the first is y + 1 (1 to 9)
                // and the second is x + 1 (1 to 13). For example, index 0 gives (1,1), index 9
                // gives (1,2), index 10 gives (2,2) and index 116 gives (9,13).
                bagGridDic.Add(grid, new Vector2Int(y + 1, x + 1));
                grid += 1;
            }
        }
        // Reading bagGridDic[x] for x from 0 to Count - 1 works only because the keys are exactly
        // 0..116 with no gaps. Each cell vector is distinct, so the reverse Add cannot hit a
        // duplicate.
        for (int x = 0; x < bagGridDic.Count; x++) {
            bagGridTurnDic.Add(bagGridDic[x], x);
        }

        // 對應到的組件簡化版
        partsToFinalPartsDic = new Dictionary<int, int>();
        // The position of an ID in this array decides its mapped value, so inserting or removing
        // an entry shifts the value of every ID after it. Repeating an ID would make Add throw.
        int[] partsIDs = {
            2000, 2021, 2006, 2027, 2012, 2033, 2039, 2040, 2041, 2042, 2043, 2044, 2045, 2046, 2047, 2048, 2049, 2050, 2051, 2052, 2053, 2054, 2055, 2056, 2057, 2058, 2059, 2060, 2061, 2062, 2063, 2064, 2065, 
            2066, 2966, 2067, 2068, 2069, 2866, 2967, 2968, 2969, 2867, 2868, 2869, 2970, 2070, 2071, 2072, 2973, 2073, 2074, 2975, 2075, 2076, 2077, 2078, 2079, 2080, 2081, 2082, 2083, 2084, 2085, 2086, 
            2087, 2088, 2089, 2090, 2091, 2092, 2093, 2094, 2095, 2096, 2097, 2098, 2099, 2100, 2101, 2102, 2103, 2104, 2105, 2106, 2107, 2108, 2109, 2110, 2111, 2112, 2113, 2114, 2115, 2116, 2117, 2118, 
            2119, 2120, 2121, 2122, 2123, 2124, 2125, 2126, 2005, 2011, 2017, 2026, 2032, 2038, 2187, 2188, 2189, 2190, 2989, 2990, 2191, 2192, 2193, 2993, 2194, 2994, 2195, 2196, 2197, 2198, 2199, 2200, 
            2201, 2202, 2203, 2204, 2205, 2206, 2207, 2208, 2209, 2210, 2211, 2212, 2813, 2213, 2913, 2214, 2215, 2216, 2217, 2218, 2219, 2220, 2221, 2222, 2223, 2224, 2225, 2226, 2227, 2228, 2229, 2230, 
            2231, 2232, 2233, 2234, 2235, 2236, 2237, 2238, 2239, 2240, 2241, 2242, 2243, 2244, 2245, 2246, 2247, 2248, 2249, 2250, 2251, 2252, 2253, 2254, 2255, 2256, 2257, 2258, 2259, 2260, 2261, 2262, 
            2263, 2264, 2265, 2266, 2267, 2268, 2269, 2270, 2271, 2272, 2273, 2274, 2275, 2276, 2277
        };
        for (int i = 0; i < partsIDs.Length; i++) {
            // For example, 2000 at position 0 maps to 40000, 2021 at position 1 maps to 40001 and
            // 2006 at position 2 maps to 40002.
            partsToFinalPartsDic.Add(partsIDs[i], 40000 + i);
        }


        itemToFXDic = new Dictionary<int, int>();
        // The first block maps item IDs 3055 to 3065 onto effect IDs 8042 to 8052 in step.
        itemToFXDic[3055] = 8042;
        itemToFXDic[3056] = 8043;
        itemToFXDic[3057] = 8044;
        itemToFXDic[3058] = 8045;
        itemToFXDic[3059] = 8046;
        itemToFXDic[3060] = 8047;
        itemToFXDic[3061] = 8048;
        itemToFXDic[3062] = 8049;
        itemToFXDic[3063] = 8050;
        itemToFXDic[3064] = 8051;
        itemToFXDic[3065] = 8052;
        // This block continues the effect numbering: item IDs 3129 to 3135 map onto 8053 to 8059.
        itemToFXDic[3129] = 8053;
        itemToFXDic[3130] = 8054;
        itemToFXDic[3131] = 8055;
        itemToFXDic[3132] = 8056;
        itemToFXDic[3133] = 8057;
        itemToFXDic[3134] = 8058;
        itemToFXDic[3135] = 8059;


        clothToSkinDic = new Dictionary<int, int>();
        // Holds 91 entries, one for each position i of the loop below. Values may repeat: 960011
        // sits at positions 35 and 56, so keys 4321 and 4342 both map to 960010. Only a repeated
        // key would break Add.
        int[] clothSkinIDs = {
            940080, 940077, 920138, 920076, 920041, 920131, 920132, 920133, 920134, 920135, 920102, 920038, 920101, 920128, 0, 960084, 960212, 960221, 960222, 960232, 960134, 
            960271, 960193, 960123, 960175, 960100, 960089, 960124, 960181, 960099, 960119, 960101, 960038, 960032, 960031, 960011, 960003, 960110, 960138, 960160, 970019, 
            960030, 970031, 960174, 970037, 960049, 960045, 960047, 960107, 960091, 960019, 960041, 960270, 970027, 970013, 970009, 960011, 960003, 960144, 960211, 960268, 
            960210, 960065, 960202, 960201, 960242, 960243, 970032, 970045, 970046, 970044, 960097, 960245, 960244, 960252, 960269, 960253, 960165, 970003, 970055, 970056, 
            970033, 970057, 970035, 970042, 970006, 970029, 970007, 970002, 970004, 970017
        };

        // Covers cloth keys 4286 to 4376. Changing the count without resizing clothSkinIDs would read
        // past the end of the array or leave keys unmapped.
        for (int i = 0; i < 91; i++) {
            // For example, i = 0 gives key 4286 and i = 90 gives key 4376.
            int key = 4286 + i;
            // Key 4300 falls at i = 14, where the array holds 0, so that key gets no entry and
            // lookups for it find nothing.
            if (key != 4300) {
                // Only values from this loop are lowered by one. For example, 4286 stores 940080 -
                // 1 = 940079 and 4287 stores 940076, while 4280 below stores 940077 exactly as
                // written.
                clothToSkinDic.Add(4286 + i, clothSkinIDs[i] - 1);
            }
        }
        // 衣褲補不時裝的
        clothToSkinDic.Add(4472, 920112);
        // These keys, and all keys added one by one below, lie outside 4286–4376, so they do not
        // collide with the loop. Adding a key from that range here would throw.
        clothToSkinDic.Add(4475, 960093);
        // 4281 maps to 960049 as written, whereas position 45 of the array, also 960049, is stored
        // under key 4331 as 960048 because of the loop's minus one.
        clothToSkinDic.Add(4281, 960049);

        // 警上布料套裝
        clothToSkinDic.Add(4230, 930010);
        // The three suit keys 4230, 4231 and 4232 are consecutive, but their skin values are not
        // in order, so they are listed one by one.
        clothToSkinDic.Add(4231, 930003);
        clothToSkinDic.Add(4232, 930030);

        // 表演服
        clothToSkinDic.Add(4280, 940077); 
        // 4280 is just below the loop range and 4464 lies above it; both are stored without an
        // offset.
        clothToSkinDic.Add(4464, 940090);

        // The remaining single mappings follow. Each key appears only once across the whole table,
        // which Add requires.
        clothToSkinDic.Add(4282, 920147);
        clothToSkinDic.Add(4473, 920159);
        clothToSkinDic.Add(4107, 940085);
        clothToSkinDic.Add(4251, 970057);
        clothToSkinDic.Add(4451, 920031);
        clothToSkinDic.Add(4478, 940100);
        clothToSkinDic.Add(4552, 940030);
        clothToSkinDic.Add(4566, 940101);
        clothToSkinDic.Add(4578, 940102);
        clothToSkinDic.Add(4571, 940103);
        clothToSkinDic.Add(4642, 940078);
        // Keys 4595, 4596 and 4597 are consecutive, but their values are not a run, so each is
        // added on its own line.
        clothToSkinDic.Add(4595, 960271);
        clothToSkinDic.Add(4596, 960272);
        clothToSkinDic.Add(4597, 960045);
    }
}
