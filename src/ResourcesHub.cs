using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

/// <summary>
/// Loads sprites, audio clips, tiles and prefabs from Resources into id-keyed tables, and switches
/// between the reticle and the system cursor. Awake fills only the single prefab fields; the tables
/// stay null until LoadData runs.
/// </summary>
public class ResourcesHub : ManagerBase<ResourcesHub>
{
    public Dictionary<int, Sprite> imageDic;
    public Dictionary<int, AudioClip> audioClipDic;
    public Dictionary<int, TileBase> tileBaseDic;
    public Dictionary<TileBase, int> tileBaseTurnDic;
    public Dictionary<int, GameObject> prefabsDic_Chara;
    public GameObject prefabs_Chara;
    public Dictionary<int, GameObject> prefabsDic_Enemy;
    public Dictionary<int, GameObject> prefabsDic_FX;
    public Dictionary<TerrainThings, GameObject> prefabsDic_Terrain;
    public Dictionary<int, GameObject> prefabsDic_Building;
    public Dictionary<int, GameObject> prefabsDic_BuildingGroup;
    public GameObject prefabs_Floor;
    public GameObject prefabs_DropItem;
    public Dictionary<int, GameObject> prefabsDic_Weapon;
    public GameObject prefabs_Weapon;
    public GameObject prefabs_Item;
    public GameObject prefabs_SoundFX;
    public GameObject prefabs_sound;
    public GameObject prefabs_deadBody;
    public GameObject prefabs_heli;
    public GameObject prefabs_supBox;
    public GameObject prefabs_obj;
    public GameObject prefabs_look;
    public GameObject prefabs_Sign;
    public GameObject prefabs_DropBag;
    public GameObject prefabs_BuildingSign;
    public GameObject prefabs_wavePoint;
    public GameObject prefabs_petSearch;
    public GameObject prefabs_uavSearch;
    public GameObject prefabs_rollItem;
    public GameObject prefabs_parts;
    public GameObject prefabs_questBar;
    public GameObject prefabs_talkBar;
    public GameObject prefabs_missionPoint;
    public GameObject prefabs_saveBody;
    public GameObject prefabs_escape_Down;
    public GameObject prefabs_escape_Car;
    public GameObject prefabs_npc;
    public GameObject prefabs_messageMach;
    public GameObject prefabs_fallHeli;
    public GameObject prefabs_clear;
    public GameObject prefabs_drunk;
    public GameObject prefabs_skinWeapon;
    public GameObject prefabs_skinParts;
    public GameObject prefabs_findArea;
    public Dictionary<int, Sprite> terrainImageDic_Base;
    public GameObject jumpShow_PFB;
    public GameObject playerHPBar_PFB;
    public GameObject enemyHPBar_PFB;
    public GameObject bossHPBar_PFB;
    public Material baseMar_MAR;
    public Material whiteMar_MAR;
    public Texture2D uiMouse;
    public Texture2D defaultMouse;

    protected override void Awake()
    {
        base.Awake();
        this.prefabs_Chara = this.GetResourceByGameObject("Prefabs/Chara" + "/PMC");
        this.prefabs_Weapon = this.GetResourceByGameObject("Prefabs/Item" + "/wpMod");
        this.prefabs_Item = this.GetResourceByGameObject("Prefabs/Item" + "/item");
        this.jumpShow_PFB = Resources.Load("Prefabs/UI" + "/jumpShow") as GameObject;
        this.playerHPBar_PFB = Resources.Load("Prefabs/UI" + "/currentHPBar_Player") as GameObject;
        this.enemyHPBar_PFB = Resources.Load("Prefabs/UI" + "/currentHPBar") as GameObject;
        this.prefabs_SoundFX = Resources.Load("Prefabs/Game" + "/soundFX") as GameObject;
        this.prefabs_sound = Resources.Load("Prefabs/Game" + "/sound") as GameObject;
        this.prefabs_DropItem = Resources.Load("Prefabs/Game" + "/dropitem") as GameObject;
        this.prefabs_deadBody = Resources.Load("Prefabs/Game" + "/deadBody") as GameObject;
        this.prefabs_heli = Resources.Load("Prefabs/Game" + "/heliFly") as GameObject;
        this.prefabs_supBox = Resources.Load("Prefabs/Game" + "/supBox") as GameObject;
        this.prefabs_obj = Resources.Load("Prefabs/Item" + "/obj") as GameObject;
        this.prefabs_look = Resources.Load("Prefabs/Game" + "/lokEnemy") as GameObject;
        this.prefabs_Sign = Resources.Load("Prefabs/Game" + "/sign") as GameObject;
        this.prefabs_DropBag = Resources.Load("Prefabs/Game" + "/bag") as GameObject;
        this.prefabs_BuildingSign = Resources.Load("Prefabs/UI" + "/buildingSigh") as GameObject;
        this.prefabs_wavePoint = Resources.Load("Prefabs/Game" + "/zombieWavePoint") as GameObject;
        this.prefabs_petSearch = Resources.Load("Prefabs/Game" + "/petSearch") as GameObject;
        this.prefabs_uavSearch = Resources.Load("Prefabs/Game" + "/uavSearch") as GameObject;
        this.prefabs_rollItem = Resources.Load("Prefabs/Item" + "/rollItem") as GameObject;
        this.prefabs_parts = Resources.Load("Prefabs/Item" + "/partsButton") as GameObject;
        this.prefabs_questBar = Resources.Load("Prefabs/UI" + "/questBar") as GameObject;
        this.prefabs_talkBar = Resources.Load("Prefabs/UI" + "/talkFrame") as GameObject;
        this.prefabs_missionPoint = Resources.Load("Prefabs/Game" + "/footPoint") as GameObject;
        this.prefabs_saveBody = Resources.Load("Prefabs/Game" + "/saveBody") as GameObject;
        this.prefabs_escape_Down = Resources.Load("Prefabs/Game" + "/escapePoint_Down") as GameObject;
        this.prefabs_escape_Car = Resources.Load("Prefabs/Game" + "/escapePoint_Car") as GameObject;
        this.prefabs_npc = Resources.Load("Prefabs/Game" + "/npcPoint") as GameObject;
        this.prefabs_messageMach = Resources.Load("Prefabs/Game" + "/messageMachine") as GameObject;
        this.prefabs_fallHeli = Resources.Load("Prefabs/Game" + "/escapePoint_Heli") as GameObject;
        this.prefabs_clear = Resources.Load("Prefabs/Game" + "/clearEne") as GameObject;
        this.prefabs_drunk = Resources.Load("Prefabs/Game" + "/drunk") as GameObject;
        this.prefabs_skinWeapon = Resources.Load("Prefabs/Item" + "/WeaponSkinButton") as GameObject;
        this.prefabs_skinParts = Resources.Load("Prefabs/Item" + "/partsSkinButton") as GameObject;
        this.prefabs_findArea = Resources.Load("Prefabs/TheyAreComing" + "/findArea") as GameObject;
        // This depends on GameManager's instance already existing and having a first child with a
        // SpriteRenderer. Otherwise this line throws in Awake, so Awake order between the two
        // managers matters.
        this.baseMar_MAR = ManagerBase<GameManager>.Instance.transform.GetChild(0).GetComponent<SpriteRenderer>().sharedMaterial;
        this.whiteMar_MAR = Resources.Load("Material/Custom_BeHitFlash") as Material;
        // Resources.Load paths are relative to a Resources folder. This path begins with
        // "Resources/", unlike every other path here, so it resolves only if a nested Resources
        // folder holds it; when it doesn't, the field is null.
        this.uiMouse = Resources.Load("Resources/Image/UI" + "/Mouse") as Texture2D;
        this.defaultMouse = Resources.Load("Resources/Image/UI" + "/MouseA") as Texture2D;
    }

    private void Start()
    {
    }

    /// <summary>
    /// Fills every lookup table. Each loader creates a new dictionary and uses Add, so a second
    /// call rebuilds the tables from scratch rather than throwing on duplicate keys. Callers must
    /// run this before reading any of the dictionaries, or they are null.
    /// </summary>
    public void LoadData()
    {
        this.LoadImageData();
        this.LoadPrefabsData();
        this.LoadAudioData();
        this.LoadTerrainImageData();
        this.LoadTileBaseData();
    }

    /// <summary>
    /// Builds imageDic from fixed id bases plus running offsets. Every entry uses Add, so two
    /// ranges that overlap throw ArgumentException and stop the rest of the load. A folder that
    /// grows past the gap before the next base collides with that base.
    /// </summary>
    private void LoadImageData()
    {
        this.imageDic = new Dictionary<int, Sprite>();
        this.imageDic.Add(0, this.GetResourceBySprite("Image/UI" + "/UI_PhotoNone"));
        this.imageDic.Add(-1, this.GetResourceBySprite("Image/UI" + "/UI_PhotoGroup"));
        // Most sheets skip element 0 of the LoadAll result and key the rest from their base, which
        // assumes element 0 of each sheet is not a wanted sprite. Loops that start at 0 use "index
        // - 1" instead, so element 0 lands one below the base. For example, UI_Cuisine element 0
        // gets key 199 and element 1 gets 200.
        Object[] objArray = Resources.LoadAll("Image/UI/talkImg");
        // Here the key equals the array index and starts at 1. With 40 elements the keys are
        // 1..39, so this sheet must hold fewer than 51 elements or it runs into the Quest_Save
        // range at 50.
        for (int index = 1; index < objArray.Length; ++index)
            this.imageDic.Add(index, objArray[index] as Sprite);
        Object[] questSaveArray = Resources.LoadAll("Image/Item/Quest_Save");
        // Keys run from 50 upward. With 43 or more elements this reaches 93, where the fixed
        // PetHouse keys start, and Add throws.
        for (int index = 0; index < questSaveArray.Length; ++index)
            this.imageDic.Add(index + 50, questSaveArray[index] as Sprite);
        // The keys here are fixed and count down from 99, using elements 1..7. The sheet needs at
        // least 8 elements, or the indexer throws IndexOutOfRangeException.
        Object[] objArray1 = Resources.LoadAll("Image/Terrain/PetHouse");
        this.imageDic.Add(99, objArray1[1] as Sprite);
        this.imageDic.Add(98, objArray1[2] as Sprite);
        this.imageDic.Add(97, objArray1[3] as Sprite);
        this.imageDic.Add(96, objArray1[4] as Sprite);
        this.imageDic.Add(95, objArray1[5] as Sprite);
        this.imageDic.Add(94, objArray1[6] as Sprite);
        this.imageDic.Add(93, objArray1[7] as Sprite);
        Object[] objArray2 = Resources.LoadAll("Image/UI/UI_Cuisine");
        for (int index = 0; index < objArray2.Length; ++index)
            this.imageDic.Add(200 + index - 1, objArray2[index] as Sprite);
        // Loads UI_Build_1 through UI_Build_29 one at a time into keys 301..329. A missing file
        // still gets its key, with a null value.
        for (int index = 1; index < 30; ++index)
            this.imageDic.Add(300 + index, this.GetResourceBySprite("Image/UI" + "/UI_Build_" + index.ToString()));
        Object[] objArray3 = Resources.LoadAll("Image/Item/DieEnemey");
        Object[] objArray4 = Resources.LoadAll("Image/Item/DieBoss");
        // The DieBoss range is keyed at 499 and up, so it collides with this DieEnemey range from
        // 599 if it has more than 101 elements. This range itself runs into pet_Image at 899 if it
        // has more than 301 elements.
        for (int index = 0; index < objArray3.Length; ++index)
            this.imageDic.Add(600 + index - 1, objArray3[index] as Sprite);
        for (int index = 0; index < objArray4.Length; ++index)
            this.imageDic.Add(500 + index - 1, objArray4[index] as Sprite);
        Object[] objArray5 = Resources.LoadAll("Image/Chara/pet_Image");
        for (int index = 0; index < objArray5.Length; ++index)
            this.imageDic.Add(900 + index - 1, objArray5[index] as Sprite);
        // The weapon sheets from pistol to newMelee share one range starting at 1000. Each sheet's
        // offset is the sum of (Length - 1) over the sheets before it. With 11 pistol and 9 smg
        // elements, pistol takes 1000..1009, smg takes 1010..1017 and sg starts at 1018.
        // Reordering or inserting a sheet shifts every later id.
        Object[] objArray6 = Resources.LoadAll("Image/Item/pistol");
        for (int index = 1; index < objArray6.Length; ++index)
            this.imageDic.Add(1000 + index - 1, objArray6[index] as Sprite);
        Object[] objArray7 = Resources.LoadAll("Image/Item/smg");
        for (int index = 1; index < objArray7.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1, objArray7[index] as Sprite);
        Object[] objArray8 = Resources.LoadAll("Image/Item/sg");
        for (int index = 1; index < objArray8.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1, objArray8[index] as Sprite);
        Object[] objArray9 = Resources.LoadAll("Image/Item/ar");
        for (int index = 1; index < objArray9.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1, objArray9[index] as Sprite);
        Object[] objArray10 = Resources.LoadAll("Image/Item/dmr");
        for (int index = 1; index < objArray10.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1 + objArray9.Length - 1, objArray10[index] as Sprite);
        Object[] objArray11 = Resources.LoadAll("Image/Item/sr");
        for (int index = 1; index < objArray11.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1 + objArray9.Length - 1 + objArray10.Length - 1, objArray11[index] as Sprite);
        Object[] objArray12 = Resources.LoadAll("Image/Item/mg");
        for (int index = 1; index < objArray12.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1 + objArray9.Length - 1 + objArray10.Length - 1 + objArray11.Length - 1, objArray12[index] as Sprite);
        Object[] objArray13 = Resources.LoadAll("Image/Item/ot");
        for (int index = 1; index < objArray13.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1 + objArray9.Length - 1 + objArray10.Length - 1 + objArray11.Length - 1 + objArray12.Length - 1, objArray13[index] as Sprite);
        Object[] objArray14 = Resources.LoadAll("Image/Item/ng");
        for (int index = 1; index < objArray14.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1 + objArray9.Length - 1 + objArray10.Length - 1 + objArray11.Length - 1 + objArray12.Length - 1 + objArray13.Length - 1, objArray14[index] as Sprite);
        Object[] objArray15 = Resources.LoadAll("Image/Item/nt2");
        for (int index = 1; index < objArray15.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1 + objArray9.Length - 1 + objArray10.Length - 1 + objArray11.Length - 1 + objArray12.Length - 1 + objArray13.Length - 1 + objArray14.Length - 1, objArray15[index] as Sprite);
        Object[] objArray16 = Resources.LoadAll("Image/Item/newMelee");
        for (int index = 1; index < objArray16.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + objArray6.Length - 1 + objArray7.Length - 1 + objArray8.Length - 1 + objArray9.Length - 1 + objArray10.Length - 1 + objArray11.Length - 1 + objArray12.Length - 1 + objArray13.Length - 1 + objArray14.Length - 1 + objArray15.Length - 1, objArray16[index] as Sprite);
        // The partsIcon ids stack from 2000 the same way, and the combined count must stay under
        // 1000 to keep clear of itemIconA at 3000.
        Object[] objArray17 = Resources.LoadAll("Image/Item/partsIcon");
        for (int index = 1; index < objArray17.Length; ++index)
            this.imageDic.Add(2000 + index - 1, objArray17[index] as Sprite);
        Object[] objArray18 = Resources.LoadAll("Image/Item/partsIcon2");
        for (int index = 1; index < objArray18.Length; ++index)
            this.imageDic.Add(2000 + index - 1 + objArray17.Length - 1, objArray18[index] as Sprite);
        Object[] objArray19 = Resources.LoadAll("Image/Item/weaponParts");
        for (int index = 1; index < objArray19.Length; ++index)
            this.imageDic.Add(40000 + index - 1, objArray19[index] as Sprite);
        Object[] objArray20 = Resources.LoadAll("Image/Item/weaponParts2");
        for (int index = 1; index < objArray20.Length; ++index)
            this.imageDic.Add(40000 + index - 1 + objArray19.Length - 1, objArray20[index] as Sprite);
        Object[] objArray21 = Resources.LoadAll("Image/Item/weaponParts3");
        for (int index = 1; index < objArray21.Length; ++index)
            this.imageDic.Add(40000 + index - 1 + objArray19.Length - 1 + objArray20.Length - 1, objArray21[index] as Sprite);
        Object[] objArray22 = Resources.LoadAll("Image/Item/equipmentCutParts");
        for (int index = 1; index < objArray22.Length; ++index)
            this.imageDic.Add(50000 + index - 1, objArray22[index] as Sprite);
        // itemIconA has its own base of 3000 and does not join the itemIconB..G chain at 4000.
        // That chain must stay under 1000 entries before it reaches equipment at 5000.
        Object[] objArray23 = Resources.LoadAll("Image/Item/itemIconA");
        for (int index = 1; index < objArray23.Length; ++index)
            this.imageDic.Add(3000 + index - 1, objArray23[index] as Sprite);
        Object[] objArray24 = Resources.LoadAll("Image/Item/itemIconB");
        for (int index = 1; index < objArray24.Length; ++index)
            this.imageDic.Add(4000 + index - 1, objArray24[index] as Sprite);
        Object[] objArray25 = Resources.LoadAll("Image/Item/itemIconC");
        for (int index = 1; index < objArray25.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + objArray24.Length - 1, objArray25[index] as Sprite);
        Object[] objArray26 = Resources.LoadAll("Image/Item/itemIconD");
        for (int index = 1; index < objArray26.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + objArray24.Length - 1 + objArray25.Length - 1, objArray26[index] as Sprite);
        Object[] objArray27 = Resources.LoadAll("Image/Item/itemIconE");
        for (int index = 1; index < objArray27.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + objArray24.Length - 1 + objArray25.Length - 1 + objArray26.Length - 1, objArray27[index] as Sprite);
        Object[] objArray28 = Resources.LoadAll("Image/Item/itemIconF");
        for (int index = 1; index < objArray28.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + objArray24.Length - 1 + objArray25.Length - 1 + objArray26.Length - 1 + objArray27.Length - 1, objArray28[index] as Sprite);
        Object[] objArray29 = Resources.LoadAll("Image/Item/itemIconG");
        for (int index = 1; index < objArray29.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + objArray24.Length - 1 + objArray25.Length - 1 + objArray26.Length - 1 + objArray27.Length - 1 + objArray28.Length - 1, objArray29[index] as Sprite);
        Object[] objArray30 = Resources.LoadAll("Image/Item/equipment");
        for (int index = 1; index < objArray30.Length; ++index)
            this.imageDic.Add(5000 + index - 1, objArray30[index] as Sprite);
        Object[] objArray31 = Resources.LoadAll("Image/Terrain/door");
        for (int index = 1; index < objArray31.Length; ++index)
        {
            // The door ids start at 7000. Element 31 also goes in under 7051 and element 32 under
            // 7052, in addition to their regular keys 7030 and 7031.
            this.imageDic.Add(7000 + index - 1, objArray31[index] as Sprite);
            if (index == 31)
            {
                this.imageDic.Add(7051, objArray31[index] as Sprite);
                this.imageDic.Add(7052, objArray31[index + 1] as Sprite);
            }
        }
        Object[] objArray32 = Resources.LoadAll("Image/Item/WeaponBox");
        for (int index = 1; index < objArray32.Length; ++index)
            this.imageDic.Add(-200 - index + 1, objArray32[index] as Sprite);
        Object[] objArray33 = Resources.LoadAll("Image/Item/WeaponBoxKey");
        for (int index = 1; index < objArray33.Length; ++index)
            this.imageDic.Add(-300 - index + 1, objArray33[index] as Sprite);
        Object[] objArray34 = Resources.LoadAll("Image/Item/weaponSkin_Blue01");
        // Each weapon skin sheet has a base 10000 above the previous one, with weapon skins at
        // x1000 and part skins at x2000. Any sheet of more than 1000 usable elements reaches the
        // next block's base.
        for (int index = 1; index < objArray34.Length; ++index)
            this.imageDic.Add(111000 + index - 1, objArray34[index] as Sprite);
        Object[] objArray35 = Resources.LoadAll("Image/Item/weaponSkin_Blue02");
        for (int index = 1; index < objArray35.Length; ++index)
            this.imageDic.Add(121000 + index - 1, objArray35[index] as Sprite);
        Object[] objArray36 = Resources.LoadAll("Image/Item/weaponSkin_Blue03");
        for (int index = 1; index < objArray36.Length; ++index)
            this.imageDic.Add(131000 + index - 1, objArray36[index] as Sprite);
        Object[] objArray37 = Resources.LoadAll("Image/Item/weaponSkin_Green01");
        for (int index = 1; index < objArray37.Length; ++index)
            this.imageDic.Add(141000 + index - 1, objArray37[index] as Sprite);
        Object[] objArray38 = Resources.LoadAll("Image/Item/weaponSkin_Green02");
        for (int index = 1; index < objArray38.Length; ++index)
            this.imageDic.Add(151000 + index - 1, objArray38[index] as Sprite);
        Object[] objArray39 = Resources.LoadAll("Image/Item/weaponSkin_Green03");
        for (int index = 1; index < objArray39.Length; ++index)
            this.imageDic.Add(161000 + index - 1, objArray39[index] as Sprite);
        Object[] objArray40 = Resources.LoadAll("Image/Item/weaponSkin_Orange01");
        for (int index = 1; index < objArray40.Length; ++index)
            this.imageDic.Add(171000 + index - 1, objArray40[index] as Sprite);
        Object[] objArray41 = Resources.LoadAll("Image/Item/weaponSkin_Orange02");
        for (int index = 1; index < objArray41.Length; ++index)
            this.imageDic.Add(181000 + index - 1, objArray41[index] as Sprite);
        Object[] objArray42 = Resources.LoadAll("Image/Item/weaponSkin_Orange03");
        for (int index = 1; index < objArray42.Length; ++index)
            this.imageDic.Add(191000 + index - 1, objArray42[index] as Sprite);
        Object[] objArray43 = Resources.LoadAll("Image/Item/weaponSkin_Pink01");
        for (int index = 1; index < objArray43.Length; ++index)
            this.imageDic.Add(201000 + index - 1, objArray43[index] as Sprite);
        Object[] objArray44 = Resources.LoadAll("Image/Item/weaponSkin_Pink02");
        for (int index = 1; index < objArray44.Length; ++index)
            this.imageDic.Add(211000 + index - 1, objArray44[index] as Sprite);
        Object[] objArray45 = Resources.LoadAll("Image/Item/weaponSkin_Pink03");
        for (int index = 1; index < objArray45.Length; ++index)
            this.imageDic.Add(221000 + index - 1, objArray45[index] as Sprite);
        Object[] objArray46 = Resources.LoadAll("Image/Item/weaponSkin_PP01");
        for (int index = 1; index < objArray46.Length; ++index)
            this.imageDic.Add(231000 + index - 1, objArray46[index] as Sprite);
        Object[] objArray47 = Resources.LoadAll("Image/Item/weaponSkin_PP02");
        for (int index = 1; index < objArray47.Length; ++index)
            this.imageDic.Add(241000 + index - 1, objArray47[index] as Sprite);
        Object[] objArray48 = Resources.LoadAll("Image/Item/weaponSkin_PP03");
        for (int index = 1; index < objArray48.Length; ++index)
            this.imageDic.Add(251000 + index - 1, objArray48[index] as Sprite);
        Object[] objArray49 = Resources.LoadAll("Image/Item/weaponSkin_Red01");
        for (int index = 1; index < objArray49.Length; ++index)
            this.imageDic.Add(261000 + index - 1, objArray49[index] as Sprite);
        Object[] objArray50 = Resources.LoadAll("Image/Item/weaponSkin_Red02");
        for (int index = 1; index < objArray50.Length; ++index)
            this.imageDic.Add(271000 + index - 1, objArray50[index] as Sprite);
        Object[] objArray51 = Resources.LoadAll("Image/Item/weaponSkin_Red03");
        for (int index = 1; index < objArray51.Length; ++index)
            this.imageDic.Add(281000 + index - 1, objArray51[index] as Sprite);
        Object[] objArray52 = Resources.LoadAll("Image/Item/weaponSkin_White01");
        for (int index = 1; index < objArray52.Length; ++index)
            this.imageDic.Add(291000 + index - 1, objArray52[index] as Sprite);
        Object[] objArray53 = Resources.LoadAll("Image/Item/weaponSkin_White02");
        for (int index = 1; index < objArray53.Length; ++index)
            this.imageDic.Add(301000 + index - 1, objArray53[index] as Sprite);
        Object[] objArray54 = Resources.LoadAll("Image/Item/weaponSkin_White03");
        for (int index = 1; index < objArray54.Length; ++index)
            this.imageDic.Add(311000 + index - 1, objArray54[index] as Sprite);
        Object[] objArray55 = Resources.LoadAll("Image/Item/weaponSkin_White04");
        for (int index = 1; index < objArray55.Length; ++index)
            this.imageDic.Add(321000 + index - 1, objArray55[index] as Sprite);
        Object[] objArray56 = Resources.LoadAll("Image/Item/weaponSkin_Yellow01");
        for (int index = 1; index < objArray56.Length; ++index)
            this.imageDic.Add(331000 + index - 1, objArray56[index] as Sprite);
        Object[] objArray57 = Resources.LoadAll("Image/Item/weaponSkin_Yellow02");
        for (int index = 1; index < objArray57.Length; ++index)
            this.imageDic.Add(341000 + index - 1, objArray57[index] as Sprite);
        Object[] objArray58 = Resources.LoadAll("Image/Item/weaponSkin_Yellow03");
        for (int index = 1; index < objArray58.Length; ++index)
            this.imageDic.Add(351000 + index - 1, objArray58[index] as Sprite);
        Object[] objArray59 = Resources.LoadAll("Image/Item/weaponPartsSkin_Blue01");
        for (int index = 1; index < objArray59.Length; ++index)
            this.imageDic.Add(112000 + index - 1, objArray59[index] as Sprite);
        Object[] objArray60 = Resources.LoadAll("Image/Item/weaponPartsSkin_Blue02");
        for (int index = 1; index < objArray60.Length; ++index)
            this.imageDic.Add(122000 + index - 1, objArray60[index] as Sprite);
        Object[] objArray61 = Resources.LoadAll("Image/Item/weaponPartsSkin_Blue03");
        for (int index = 1; index < objArray61.Length; ++index)
            this.imageDic.Add(132000 + index - 1, objArray61[index] as Sprite);
        Object[] objArray62 = Resources.LoadAll("Image/Item/weaponPartsSkin_Green01");
        for (int index = 1; index < objArray62.Length; ++index)
            this.imageDic.Add(142000 + index - 1, objArray62[index] as Sprite);
        Object[] objArray63 = Resources.LoadAll("Image/Item/weaponPartsSkin_Green02");
        for (int index = 1; index < objArray63.Length; ++index)
            this.imageDic.Add(152000 + index - 1, objArray63[index] as Sprite);
        Object[] objArray64 = Resources.LoadAll("Image/Item/weaponPartsSkin_Green03");
        for (int index = 1; index < objArray64.Length; ++index)
            this.imageDic.Add(162000 + index - 1, objArray64[index] as Sprite);
        Object[] objArray65 = Resources.LoadAll("Image/Item/weaponPartsSkin_Orange01");
        for (int index = 1; index < objArray65.Length; ++index)
            this.imageDic.Add(172000 + index - 1, objArray65[index] as Sprite);
        Object[] objArray66 = Resources.LoadAll("Image/Item/weaponPartsSkin_Orange02");
        for (int index = 1; index < objArray66.Length; ++index)
            this.imageDic.Add(182000 + index - 1, objArray66[index] as Sprite);
        Object[] objArray67 = Resources.LoadAll("Image/Item/weaponPartsSkin_Orange03");
        for (int index = 1; index < objArray67.Length; ++index)
            this.imageDic.Add(192000 + index - 1, objArray67[index] as Sprite);
        Object[] objArray68 = Resources.LoadAll("Image/Item/weaponPartsSkin_Pink01");
        for (int index = 1; index < objArray68.Length; ++index)
            this.imageDic.Add(202000 + index - 1, objArray68[index] as Sprite);
        Object[] objArray69 = Resources.LoadAll("Image/Item/weaponPartsSkin_Pink02");
        for (int index = 1; index < objArray69.Length; ++index)
            this.imageDic.Add(212000 + index - 1, objArray69[index] as Sprite);
        Object[] objArray70 = Resources.LoadAll("Image/Item/weaponPartsSkin_Pink03");
        for (int index = 1; index < objArray70.Length; ++index)
            this.imageDic.Add(222000 + index - 1, objArray70[index] as Sprite);
        Object[] objArray71 = Resources.LoadAll("Image/Item/weaponPartsSkin_PP01");
        for (int index = 1; index < objArray71.Length; ++index)
            this.imageDic.Add(232000 + index - 1, objArray71[index] as Sprite);
        Object[] objArray72 = Resources.LoadAll("Image/Item/weaponPartsSkin_PP02");
        for (int index = 1; index < objArray72.Length; ++index)
            this.imageDic.Add(242000 + index - 1, objArray72[index] as Sprite);
        Object[] objArray73 = Resources.LoadAll("Image/Item/weaponPartsSkin_PP03");
        for (int index = 1; index < objArray73.Length; ++index)
            this.imageDic.Add(252000 + index - 1, objArray73[index] as Sprite);
        Object[] objArray74 = Resources.LoadAll("Image/Item/weaponPartsSkin_Red01");
        for (int index = 1; index < objArray74.Length; ++index)
            this.imageDic.Add(262000 + index - 1, objArray74[index] as Sprite);
        Object[] objArray75 = Resources.LoadAll("Image/Item/weaponPartsSkin_Red02");
        for (int index = 1; index < objArray75.Length; ++index)
            this.imageDic.Add(272000 + index - 1, objArray75[index] as Sprite);
        Object[] objArray76 = Resources.LoadAll("Image/Item/weaponPartsSkin_Red03");
        for (int index = 1; index < objArray76.Length; ++index)
            this.imageDic.Add(282000 + index - 1, objArray76[index] as Sprite);
        Object[] objArray77 = Resources.LoadAll("Image/Item/weaponPartsSkin_White01");
        for (int index = 1; index < objArray77.Length; ++index)
            this.imageDic.Add(292000 + index - 1, objArray77[index] as Sprite);
        Object[] objArray78 = Resources.LoadAll("Image/Item/weaponPartsSkin_White02");
        for (int index = 1; index < objArray78.Length; ++index)
            this.imageDic.Add(302000 + index - 1, objArray78[index] as Sprite);
        Object[] objArray79 = Resources.LoadAll("Image/Item/weaponPartsSkin_White03");
        for (int index = 1; index < objArray79.Length; ++index)
            this.imageDic.Add(312000 + index - 1, objArray79[index] as Sprite);
        Object[] objArray80 = Resources.LoadAll("Image/Item/weaponPartsSkin_White04");
        for (int index = 1; index < objArray80.Length; ++index)
            this.imageDic.Add(322000 + index - 1, objArray80[index] as Sprite);
        Object[] objArray81 = Resources.LoadAll("Image/Item/weaponPartsSkin_Yellow01");
        for (int index = 1; index < objArray81.Length; ++index)
            this.imageDic.Add(332000 + index - 1, objArray81[index] as Sprite);
        Object[] objArray82 = Resources.LoadAll("Image/Item/weaponPartsSkin_Yellow02");
        for (int index = 1; index < objArray82.Length; ++index)
            this.imageDic.Add(342000 + index - 1, objArray82[index] as Sprite);
        Object[] objArray83 = Resources.LoadAll("Image/Item/weaponPartsSkin_Yellow03");
        for (int index = 1; index < objArray83.Length; ++index)
            this.imageDic.Add(352000 + index - 1, objArray83[index] as Sprite);
        // The character skin arrays are all loaded first and then keyed in groups. Within a group
        // the ids chain from the group's base, as with the weapon sheets, and each group has a
        // 10000-wide block. The hair group starts at 910000, caps at 920000, eyes at 930000, faces
        // at 940000, back hair at 950000, bodies at 960000, feet at 970000 and base equipment at
        // 990000.
        Object[] objArray84 = Resources.LoadAll("Image/Chara/charaSkin_Hair01");
        Object[] objArray85 = Resources.LoadAll("Image/Chara/charaSkin_Hair02");
        Object[] objArray86 = Resources.LoadAll("Image/Chara/charaSkin_Hair03");
        Object[] objArray87 = Resources.LoadAll("Image/Chara/charaSkin_Hair04");
        Object[] objArray88 = Resources.LoadAll("Image/Chara/charaSkin_Hair05");
        Object[] objArray89 = Resources.LoadAll("Image/Chara/charaSkin_Hair06");
        Object[] objArray90 = Resources.LoadAll("Image/Chara/charaSkin_Hair07");
        Object[] objArray91 = Resources.LoadAll("Image/Chara/charaSkin_Hair08");
        Object[] objArray92 = Resources.LoadAll("Image/Chara/charaSkin_Hair09");
        Object[] objArray93 = Resources.LoadAll("Image/Chara/charaSkin_Hair10");
        Object[] objArray94 = Resources.LoadAll("Image/Chara/charaSkin_Hair11");
        Object[] objArray95 = Resources.LoadAll("Image/Chara/charaSkin_Hair12");
        Object[] objArray96 = Resources.LoadAll("Image/Chara/charaSkin_Hair13");
        Object[] objArray97 = Resources.LoadAll("Image/Chara/charaSkin_Cap01");
        Object[] objArray98 = Resources.LoadAll("Image/Chara/charaSkin_Cap02");
        Object[] objArray99 = Resources.LoadAll("Image/Chara/charaSkin_Cap03");
        Object[] objArray100 = Resources.LoadAll("Image/Chara/charaSkin_Eye01");
        Object[] objArray101 = Resources.LoadAll("Image/Chara/charaSkin_Eye02");
        Object[] objArray102 = Resources.LoadAll("Image/Chara/charaSkin_Eye03");
        Object[] objArray103 = Resources.LoadAll("Image/Chara/charaSkin_Face01");
        Object[] objArray104 = Resources.LoadAll("Image/Chara/charaSkin_Face02");
        Object[] objArray105 = Resources.LoadAll("Image/Chara/charaSkin_BackHair01");
        Object[] objArray106 = Resources.LoadAll("Image/Chara/charaSkin_BackHair02");
        Object[] objArray107 = Resources.LoadAll("Image/Chara/charaSkin_BackHair03");
        Object[] objArray108 = Resources.LoadAll("Image/Chara/charaSkin_BackHair04");
        Object[] objArray109 = Resources.LoadAll("Image/Chara/charaSkin_Body01");
        Object[] objArray110 = Resources.LoadAll("Image/Chara/charaSkin_Body02");
        Object[] objArray111 = Resources.LoadAll("Image/Chara/charaSkin_Body03");
        Object[] objArray112 = Resources.LoadAll("Image/Chara/charaSkin_Body04");
        Object[] objArray113 = Resources.LoadAll("Image/Chara/charaSkin_foot");
        Object[] objArray114 = Resources.LoadAll("Image/Chara/skin_baseEQ_HD");
        Object[] objArray115 = Resources.LoadAll("Image/Chara/skin_baseEQ_BD");
        Object[] objArray116 = Resources.LoadAll("Image/Chara/skin_baseEQ_FT");
        for (int index = 1; index < objArray84.Length; ++index)
            this.imageDic.Add(910000 + index - 1, objArray84[index] as Sprite);
        for (int index = 1; index < objArray85.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1, objArray85[index] as Sprite);
        for (int index = 1; index < objArray86.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1, objArray86[index] as Sprite);
        for (int index = 1; index < objArray87.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1, objArray87[index] as Sprite);
        for (int index = 1; index < objArray88.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1, objArray88[index] as Sprite);
        for (int index = 1; index < objArray89.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1, objArray89[index] as Sprite);
        for (int index = 1; index < objArray90.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1 + objArray89.Length - 1, objArray90[index] as Sprite);
        for (int index = 1; index < objArray91.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1 + objArray89.Length - 1 + objArray90.Length - 1, objArray91[index] as Sprite);
        for (int index = 1; index < objArray92.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1 + objArray89.Length - 1 + objArray90.Length - 1 + objArray91.Length - 1, objArray92[index] as Sprite);
        for (int index = 1; index < objArray93.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1 + objArray89.Length - 1 + objArray90.Length - 1 + objArray91.Length - 1 + objArray92.Length - 1, objArray93[index] as Sprite);
        for (int index = 1; index < objArray94.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1 + objArray89.Length - 1 + objArray90.Length - 1 + objArray91.Length - 1 + objArray92.Length - 1 + objArray93.Length - 1, objArray94[index] as Sprite);
        for (int index = 1; index < objArray95.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1 + objArray89.Length - 1 + objArray90.Length - 1 + objArray91.Length - 1 + objArray92.Length - 1 + objArray93.Length - 1 + objArray94.Length - 1, objArray95[index] as Sprite);
        for (int index = 1; index < objArray96.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + objArray84.Length - 1 + objArray85.Length - 1 + objArray86.Length - 1 + objArray87.Length - 1 + objArray88.Length - 1 + objArray89.Length - 1 + objArray90.Length - 1 + objArray91.Length - 1 + objArray92.Length - 1 + objArray93.Length - 1 + objArray94.Length - 1 + objArray95.Length - 1, objArray96[index] as Sprite);
        for (int index = 1; index < objArray97.Length; ++index)
            this.imageDic.Add(920000 + index - 1, objArray97[index] as Sprite);
        for (int index = 1; index < objArray98.Length; ++index)
            this.imageDic.Add(920000 + index - 1 + objArray97.Length - 1, objArray98[index] as Sprite);
        for (int index = 1; index < objArray99.Length; ++index)
            this.imageDic.Add(920000 + index - 1 + objArray97.Length - 1 + objArray98.Length - 1, objArray99[index] as Sprite);
        for (int index = 1; index < objArray100.Length; ++index)
            this.imageDic.Add(930000 + index - 1, objArray100[index] as Sprite);
        for (int index = 1; index < objArray101.Length; ++index)
            this.imageDic.Add(930000 + index - 1 + objArray100.Length - 1, objArray101[index] as Sprite);
        for (int index = 1; index < objArray102.Length; ++index)
            this.imageDic.Add(930000 + index - 1 + objArray100.Length - 1 + objArray101.Length - 1, objArray102[index] as Sprite);
        for (int index = 1; index < objArray103.Length; ++index)
            this.imageDic.Add(940000 + index - 1, objArray103[index] as Sprite);
        for (int index = 1; index < objArray104.Length; ++index)
            this.imageDic.Add(940000 + index - 1 + objArray103.Length - 1, objArray104[index] as Sprite);
        for (int index = 1; index < objArray105.Length; ++index)
            this.imageDic.Add(950000 + index - 1, objArray105[index] as Sprite);
        for (int index = 1; index < objArray106.Length; ++index)
            this.imageDic.Add(950000 + index - 1 + objArray105.Length - 1, objArray106[index] as Sprite);
        for (int index = 1; index < objArray107.Length; ++index)
            this.imageDic.Add(950000 + index - 1 + objArray105.Length - 1 + objArray106.Length - 1, objArray107[index] as Sprite);
        for (int index = 1; index < objArray108.Length; ++index)
            this.imageDic.Add(950000 + index - 1 + objArray105.Length - 1 + objArray106.Length - 1 + objArray107.Length - 1, objArray108[index] as Sprite);
        for (int index = 1; index < objArray109.Length; ++index)
            this.imageDic.Add(960000 + index - 1, objArray109[index] as Sprite);
        for (int index = 1; index < objArray110.Length; ++index)
            this.imageDic.Add(960000 + index - 1 + objArray109.Length - 1, objArray110[index] as Sprite);
        for (int index = 1; index < objArray111.Length; ++index)
            this.imageDic.Add(960000 + index - 1 + objArray109.Length - 1 + objArray110.Length - 1, objArray111[index] as Sprite);
        for (int index = 1; index < objArray112.Length; ++index)
            this.imageDic.Add(960000 + index - 1 + objArray109.Length - 1 + objArray110.Length - 1 + objArray111.Length - 1, objArray112[index] as Sprite);
        for (int index = 1; index < objArray113.Length; ++index)
            this.imageDic.Add(970000 + index - 1, objArray113[index] as Sprite);
        for (int index = 1; index < objArray114.Length; ++index)
            this.imageDic.Add(990000 + index - 1, objArray114[index] as Sprite);
        for (int index = 1; index < objArray115.Length; ++index)
            this.imageDic.Add(990000 + index - 1 + objArray114.Length - 1, objArray115[index] as Sprite);
        for (int index = 1; index < objArray116.Length; ++index)
            this.imageDic.Add(990000 + index - 1 + objArray114.Length - 1 + objArray115.Length - 1, objArray116[index] as Sprite);
    }

    /// <summary>
    /// Fills the character, weapon, enemy, FX and building prefab tables. Each id is also the name
    /// of its prefab file, so renaming a file changes its id. A missing prefab is stored as a null
    /// value, not skipped.
    /// </summary>
    private void LoadPrefabsData()
    {
        this.prefabsDic_Chara = new Dictionary<int, GameObject>();
        // num1 and num11 are 0, so the general chara loop and the weapon loop add nothing.
        // prefabsDic_Weapon stays empty, and num7..num10 add no offset to the keys.
        int num1 = 0;
        int num2 = 18;
        int num3 = 48;
        int num4 = 21;
        int num5 = 120;
        int num6 = 39;
        int num7 = 0;
        int num8 = 0;
        int num9 = 0;
        int num10 = 0;
        int num11 = 0;
        for (int index = 0; index < num1; ++index)
            this.prefabsDic_Chara.Add(num7 + index, this.GetResourceByGameObject("Prefabs/Chara" + "/" + index.ToString()));
        // The TheyAreComing prefab ids get a 700000 prefix added to the file name. For example,
        // file "103" goes in as key 700103.
        for (int index = 0; index < 17; ++index)
            this.prefabsDic_Chara.Add(700100 + index, this.GetResourceByGameObject("Prefabs/TheyAreComing" + "/" + (100 + index).ToString()));
        for (int index = 0; index < 9; ++index)
            this.prefabsDic_Chara.Add(700300 + index, this.GetResourceByGameObject("Prefabs/TheyAreComing" + "/" + (300 + index).ToString()));
        for (int index = 0; index < 5; ++index)
            this.prefabsDic_Chara.Add(700400 + index, this.GetResourceByGameObject("Prefabs/TheyAreComing" + "/" + (400 + index).ToString()));
        // The keys and file names run from 900 to 917.
        for (int index = 0; index < num2; ++index)
            this.prefabsDic_Chara.Add(900 + index, this.GetResourceByGameObject("Prefabs/Chara" + "/" + (900 + index).ToString()));
        this.prefabsDic_Weapon = new Dictionary<int, GameObject>();
        for (int index = 0; index < num11; ++index)
            this.prefabsDic_Weapon.Add(num11 + index + 1000, this.GetResourceByGameObject("Prefabs/Item" + "/" + (num11 + index + 1000).ToString()));
        this.prefabsDic_Enemy = new Dictionary<int, GameObject>();
        // This loop fills keys 600..647 and the next fills 500..520. The ranges stay separate only
        // while num4 is below 100.
        for (int index = 0; index < num3; ++index)
            this.prefabsDic_Enemy.Add(num8 + index + 600, this.GetResourceByGameObject("Prefabs/Enemy" + "/" + (num8 + index + 600).ToString()));
        for (int index = 0; index < num4; ++index)
            this.prefabsDic_Enemy.Add(num9 + index + 500, this.GetResourceByGameObject("Prefabs/Enemy" + "/" + (num9 + index + 500).ToString()));
        this.prefabsDic_Enemy.Add(3157, this.GetResourceByGameObject("Prefabs/Enemy" + "/3157"));
        this.prefabsDic_Enemy.Add(3158, this.GetResourceByGameObject("Prefabs/Enemy" + "/3158"));
        this.prefabsDic_Enemy.Add(3159, this.GetResourceByGameObject("Prefabs/Enemy" + "/3159"));
        this.prefabsDic_Enemy.Add(3160, this.GetResourceByGameObject("Prefabs/Enemy" + "/3160"));
        this.prefabsDic_FX = new Dictionary<int, GameObject>();
        // The keys and file names run from 8000 to 8119.
        for (int index = 0; index < num5; ++index)
            this.prefabsDic_FX.Add(num10 + index + 8000, this.GetResourceByGameObject("Prefabs/FX" + "/" + (num10 + index + 8000).ToString()));
        this.prefabsDic_Building = new Dictionary<int, GameObject>();
        // Building keys 700..738 and 800..801 come from files of the same names. Keys 100..104 are
        // added after them and map to differently named prefabs under Game.
        for (int index = 0; index < num6; ++index)
            this.prefabsDic_Building.Add(index + 700, this.GetResourceByGameObject("Prefabs/Terrain" + "/" + (index + 700).ToString()));
        for (int index = 0; index < 2; ++index)
            this.prefabsDic_Building.Add(index + 800, this.GetResourceByGameObject("Prefabs/Terrain" + "/" + (index + 800).ToString()));
        this.prefabsDic_Building.Add(100, this.GetResourceByGameObject("Prefabs/Game" + "/cris01"));
        this.prefabsDic_Building.Add(101, this.GetResourceByGameObject("Prefabs/Game" + "/cris02"));
        this.prefabsDic_Building.Add(102, this.GetResourceByGameObject("Prefabs/Game" + "/cris03"));
        this.prefabsDic_Building.Add(103, this.GetResourceByGameObject("Prefabs/Game" + "/cris04"));
        this.prefabsDic_Building.Add(104, this.GetResourceByGameObject("Prefabs/Game" + "/cris05"));
    }

    /// <summary>
    /// The music clips take keys 0..9 and the sound effects take keys 9000..9332, each loaded from
    /// a file whose name is its key.
    /// </summary>
    private void LoadAudioData()
    {
        int num1 = 10;
        int num2 = 333;
        int num3 = 0;
        int num4 = 9000;
        this.audioClipDic = new Dictionary<int, AudioClip>();
        for (int index = 0; index < num1; ++index)
            this.audioClipDic.Add(index + num3, this.GetResourceByAudioClip("Audio/BGM/" + (index + num3).ToString()));
        for (int index = 0; index < num2; ++index)
            this.audioClipDic.Add(index + num4, this.GetResourceByAudioClip("Audio/SoundEffect/" + (index + num4).ToString()));
    }

    private void LoadTerrainImageData()
    {
    }

    /// <summary>
    /// The tile ids are 6000 plus the table size at the moment of each Add, so they stay contiguous
    /// from 6000. Soil is 6000, grass is 6001..6012 and beton starts at 6013. Changing any loop
    /// count shifts every later tile id.
    /// </summary>
    private void LoadTileBaseData()
    {
        this.tileBaseDic = new Dictionary<int, TileBase>();
        this.tileBaseDic.Add(6000, this.GetTileBase("Image/Terrain/Tile/" + "PlaneSoil"));
        for (int index = 0; index < 12; ++index)
            this.tileBaseDic.Add(6000 + this.tileBaseDic.Count, this.GetTileBase("Image/Terrain/Tile/" + "PlaneGrass_" + index.ToString()));
        for (int index = 0; index < 12; ++index)
            this.tileBaseDic.Add(6000 + this.tileBaseDic.Count, this.GetTileBase("Image/Terrain/Tile/" + "PlaneBeton_" + index.ToString()));
        for (int index = 0; index < 15; ++index)
            this.tileBaseDic.Add(6000 + this.tileBaseDic.Count, this.GetTileBase("Image/Terrain/Tile/" + "PlanePitch_" + index.ToString()));
        for (int index = 0; index < 27; ++index)
            this.tileBaseDic.Add(6000 + this.tileBaseDic.Count, this.GetTileBase("Image/Terrain/Tile/" + "PlaneStone_" + index.ToString()));
        for (int index = 0; index < 43; ++index)
            this.tileBaseDic.Add(6000 + this.tileBaseDic.Count, this.GetTileBase("Image/Terrain/Tile/" + "floor_" + index.ToString()));
        for (int index = 0; index < 48; ++index)
            this.tileBaseDic.Add(6000 + this.tileBaseDic.Count, this.GetTileBase("Image/Terrain/Tile/" + "FloorAdd_" + index.ToString()));
        this.tileBaseTurnDic = new Dictionary<TileBase, int>();
        // Builds the reverse map from a tile to its id. This relies on the ids being exactly
        // 6000..6000+Count-1. If two ids share one tile asset, or a tile is missing, Add throws:
        // the second key is a duplicate, or the key is null.
        for (int index = 0; index < this.tileBaseDic.Count; ++index)
            this.tileBaseTurnDic.Add(this.tileBaseDic[index + 6000], index + 6000);
    }

    private TileBase GetTileBase(string path)
    {
        // This returns the loaded tile, or null when none exists. Each found asset is loaded
        // twice; Resources.Load hands back the asset it has already loaded.
        return Resources.Load(path, typeof (TileBase)) as TileBase != null ? Resources.Load(path, typeof (TileBase)) as TileBase : null;
    }

    public GameObject GetResourceByGameObject(string path)
    {
        return Resources.Load(path) as GameObject != null ? Resources.Load(path) as GameObject : null;
    }

    public Sprite GetResourceBySprite(string path)
    {
        return Resources.Load(path, typeof (Sprite)) as Sprite != null ? Resources.Load(path, typeof (Sprite)) as Sprite : null;
    }

    public AudioClip GetResourceByAudioClip(string path)
    {
        return Resources.Load(path) as AudioClip != null ? Resources.Load(path) as AudioClip : null;
    }

    public TextAsset GetResourceByTextAsset(string path)
    {
        return Resources.Load(path) as TextAsset != null ? Resources.Load(path) as TextAsset : null;
    }

    /// <summary>
    /// Mode 1 hides the OS cursor and opens the scope reticle with an opaque white colour. Any
    /// other value shows the cursor and closes the reticle. ScopeControl's instance must exist, or
    /// either branch throws.
    /// </summary>
    public void SetCursor(int md)
    {
        if (md == 1)
        {
            Cursor.visible = false;
            ManagerBase<ScopeControl>.Instance.BeOpened();
            ManagerBase<ScopeControl>.Instance.ChangeScopeCore(0, new Color(1f, 1f, 1f, 1f));
        }
        else
        {
            Cursor.visible = true;
            ManagerBase<ScopeControl>.Instance.BeClosed();
        }
    }
}
