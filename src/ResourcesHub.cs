/*
 * Loads game assets from Unity's Resources folders and exposes them through fields and
 * integer-keyed lookup tables on a manager. The manager is reached the same way this code reaches
 * GameManager and ScopeControl, through ManagerBase<T>.Instance. Awake fills the single prefab,
 * material and cursor-texture fields as soon as the component wakes. The keyed dictionaries stay
 * null until something calls LoadData, which builds the image, prefab, audio and tile tables in
 * turn. Within a group, ids either start at a fixed base or continue from the previous folder's
 * sprite count, so adding or removing a sprite shifts the ids of every later folder in that chain.
 * The GetResourceBy helpers wrap Resources.Load with a typed cast and return null for missing or
 * mismatched assets, and SetCursor toggles between the hidden cursor with the scope shown and the
 * normal cursor.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Tilemaps;

public class ResourcesHub : ManagerBase<ResourcesHub>
{
    /// <summary>
    /// Sprite lookup by numeric id. It is null until LoadData runs LoadImageData, and each call
    /// replaces it with a new dictionary. Ids are split into blocks by base number (negatives,
    /// small ids, 1000, 2000, 3000, 4000, 5000, 7000, 40000, 50000, 111000 to 352000, and 910000
    /// up). Because Dictionary.Add throws on a duplicate key, a block that grows into the next
    /// block's base aborts the whole load.
    /// </summary>
    public Dictionary<int, Sprite> imageDic;
    /// <summary>
    /// Clips keyed 0 to 9 from Audio/BGM and 9000 to 9332 from Audio/SoundEffect. It stays null
    /// until LoadData runs, and a missing file leaves a null value under its key rather than a
    /// missing key.
    /// </summary>
    public Dictionary<int, AudioClip> audioClipDic;
    /// <summary>
    /// Tiles keyed from 6000 upward with no gaps, because each key is computed from the
    /// dictionary's current count. It is null until LoadData runs.
    /// </summary>
    public Dictionary<int, TileBase> tileBaseDic;
    /// <summary>
    /// Reverse of tileBaseDic, mapping each loaded tile asset back to its 6000-based id so a placed
    /// tile can be turned into an id.
    /// </summary>
    public Dictionary<TileBase, int> tileBaseTurnDic;
    /// <summary>
    /// Character prefabs keyed 700100 to 700116, 700300 to 700308, 700400 to 700404 and 900 to 917.
    /// A key whose prefab is missing holds null.
    /// </summary>
    public Dictionary<int, GameObject> prefabsDic_Chara;
    public GameObject prefabs_Chara;
    /// <summary>
    /// Enemy prefabs keyed 600 to 647, 500 to 520 and 3157 to 3160, each loaded from
    /// Prefabs/Enemy/&lt;key&gt;. A missing prefab is stored as null.
    /// </summary>
    public Dictionary<int, GameObject> prefabsDic_Enemy;
    /// <summary>
    /// Effect prefabs keyed 8000 to 8119, each loaded from Prefabs/FX/&lt;key&gt;.
    /// </summary>
    public Dictionary<int, GameObject> prefabsDic_FX;
    public Dictionary<TerrainThings, GameObject> prefabsDic_Terrain;
    /// <summary>
    /// Building prefabs. Keys 700 to 738 and 800 to 801 come from Prefabs/Terrain/&lt;key&gt;, and
    /// keys 100 to 104 come from the five cris prefabs in Prefabs/Game.
    /// </summary>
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
    /// <summary>
    /// Material taken from the SpriteRenderer on GameManager's first child. sharedMaterial is the
    /// asset shared by every renderer that uses it, so changing its properties affects all of them.
    /// </summary>
    public Material baseMar_MAR;
    public Material whiteMar_MAR;
    public Texture2D uiMouse;
    public Texture2D defaultMouse;

    /// <summary>
    /// Fills the single-asset fields before any Start runs; the id dictionaries are left for
    /// LoadData. A missing asset or a type mismatch leaves its field null without throwing. The
    /// exception is the material lookup on GameManager, which throws if that lookup chain breaks.
    /// </summary>
    protected override void Awake()
    {
        // Runs the ManagerBase setup before any field is loaded.
        base.Awake();
        // These three go through GetResourceByGameObject and the rest call Resources.Load with an
        // as-cast; both forms give null when the path is missing or the asset is not a GameObject.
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
        // Needs ManagerBase<GameManager>.Instance to be set when this Awake runs, with at least
        // one child that carries a SpriteRenderer. Otherwise GetChild(0) throws or the
        // SpriteRenderer access raises a null reference, and the loads below it never run.
        this.baseMar_MAR = ManagerBase<GameManager>.Instance.transform.GetChild(0).GetComponent<SpriteRenderer>().sharedMaterial;
        this.whiteMar_MAR = Resources.Load("Material/Custom_BeHitFlash") as Material;
        this.uiMouse = Resources.Load("Resources/Image/UI" + "/Mouse") as Texture2D;
        this.defaultMouse = Resources.Load("Resources/Image/UI" + "/MouseA") as Texture2D;
    }

    private void Start()
    {
    }

    /// <summary>
    /// Builds every id table. Each step creates its own dictionary and none reads another's, so the
    /// order only matters for failures: an exception in an earlier step, such as a duplicate image
    /// key, leaves every later table null.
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
    /// Fills imageDic from sprite folders. For a folder loaded with LoadAll, loops that start at
    /// index 1 skip element 0. Loops that start at 0 include it, and `as Sprite` stores null for
    /// any element that is not a Sprite. Chained folders add their predecessors' Length - 1 to the
    /// key, so each continues where the previous one ended.
    /// </summary>
    private void LoadImageData()
    {
        this.imageDic = new Dictionary<int, Sprite>();
        // Key 0 and key -1 are fixed single sprites. The talk-image loop below starts at index 1,
        // so it never reaches key 0 and cannot collide with it.
        this.imageDic.Add(0, this.GetResourceBySprite("Image/UI" + "/UI_PhotoNone"));
        this.imageDic.Add(-1, this.GetResourceBySprite("Image/UI" + "/UI_PhotoGroup"));
        // Talk images get keys 1 to Length - 1, equal to their array index. These keys must stay
        // below 50, where the quest images start, or Add throws.
        Object[] talkImgArray = Resources.LoadAll("Image/UI/talkImg");
        for (int index = 1; index < talkImgArray.Length; ++index)
            this.imageDic.Add(index, talkImgArray[index] as Sprite);
        // This loop starts at index 0, so element 0 is stored too: keys run from 50 to 49 +
        // Length.
        Object[] questSaveArray = Resources.LoadAll("Image/Item/Quest_Save");
        for (int index = 0; index < questSaveArray.Length; ++index)
            this.imageDic.Add(index + 50, questSaveArray[index] as Sprite);
        // The array must hold at least 8 elements or the index lookups throw. Elements 1 to 7 get
        // keys 99 down to 93, in reverse order.
        Object[] petHouseArray = Resources.LoadAll("Image/Terrain/PetHouse");
        this.imageDic.Add(99, petHouseArray[1] as Sprite);
        this.imageDic.Add(98, petHouseArray[2] as Sprite);
        this.imageDic.Add(97, petHouseArray[3] as Sprite);
        this.imageDic.Add(96, petHouseArray[4] as Sprite);
        this.imageDic.Add(95, petHouseArray[5] as Sprite);
        this.imageDic.Add(94, petHouseArray[6] as Sprite);
        this.imageDic.Add(93, petHouseArray[7] as Sprite);
        // The key is index - 1, so element 0 lands on 199 and element 1 on 200. For example, a
        // 5-element array fills 199 to 203.
        Object[] cuisineArray = Resources.LoadAll("Image/UI/UI_Cuisine");
        for (int index = 0; index < cuisineArray.Length; ++index)
            this.imageDic.Add(200 + index - 1, cuisineArray[index] as Sprite);
        // Sprites UI_Build_1 to UI_Build_29 become keys 301 to 329. A missing file stores null
        // rather than throwing.
        for (int index = 1; index < 30; ++index)
            this.imageDic.Add(300 + index, this.GetResourceBySprite("Image/UI" + "/UI_Build_" + index.ToString()));
        // Both folders use the index - 1 pattern from index 0: enemy images start at 599 and boss
        // images at 499. The boss block must stay below 599 and the enemy block below 899, where
        // the pet images begin.
        Object[] dieEnemyArray = Resources.LoadAll("Image/Item/DieEnemey");
        Object[] dieBossArray = Resources.LoadAll("Image/Item/DieBoss");
        for (int index = 0; index < dieEnemyArray.Length; ++index)
            this.imageDic.Add(600 + index - 1, dieEnemyArray[index] as Sprite);
        for (int index = 0; index < dieBossArray.Length; ++index)
            this.imageDic.Add(500 + index - 1, dieBossArray[index] as Sprite);
        // Pet images start at 899 (element 0) and must end before 1000, where the weapon chain
        // starts.
        Object[] petImageArray = Resources.LoadAll("Image/Chara/pet_Image");
        for (int index = 0; index < petImageArray.Length; ++index)
            this.imageDic.Add(900 + index - 1, petImageArray[index] as Sprite);
        // Start of the weapon chain at 1000. Each following folder's first key is 1000 plus the
        // sum of Length - 1 over every earlier folder in the chain (pistol, smg, sg, ar, dmr, sr,
        // mg, ot, ng, nt2, newMelee).
        Object[] pistolArray = Resources.LoadAll("Image/Item/pistol");
        for (int index = 1; index < pistolArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1, pistolArray[index] as Sprite);
        Object[] smgArray = Resources.LoadAll("Image/Item/smg");
        // Worked case: if pistolArray has 11 elements, pistols take 1000 to 1009, and smg index 1
        // gives 1000 + 0 + 11 - 1 = 1010. The chain therefore renumbers if any earlier folder
        // changes size.
        for (int index = 1; index < smgArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1, smgArray[index] as Sprite);
        Object[] sgArray = Resources.LoadAll("Image/Item/sg");
        for (int index = 1; index < sgArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1, sgArray[index] as Sprite);
        Object[] arArray = Resources.LoadAll("Image/Item/ar");
        for (int index = 1; index < arArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1, arArray[index] as Sprite);
        Object[] dmrArray = Resources.LoadAll("Image/Item/dmr");
        for (int index = 1; index < dmrArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1 + arArray.Length - 1, dmrArray[index] as Sprite);
        Object[] srArray = Resources.LoadAll("Image/Item/sr");
        for (int index = 1; index < srArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1 + arArray.Length - 1 + dmrArray.Length - 1, srArray[index] as Sprite);
        Object[] mgArray = Resources.LoadAll("Image/Item/mg");
        for (int index = 1; index < mgArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1 + arArray.Length - 1 + dmrArray.Length - 1 + srArray.Length - 1, mgArray[index] as Sprite);
        Object[] otArray = Resources.LoadAll("Image/Item/ot");
        for (int index = 1; index < otArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1 + arArray.Length - 1 + dmrArray.Length - 1 + srArray.Length - 1 + mgArray.Length - 1, otArray[index] as Sprite);
        Object[] ngArray = Resources.LoadAll("Image/Item/ng");
        for (int index = 1; index < ngArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1 + arArray.Length - 1 + dmrArray.Length - 1 + srArray.Length - 1 + mgArray.Length - 1 + otArray.Length - 1, ngArray[index] as Sprite);
        Object[] nt2Array = Resources.LoadAll("Image/Item/nt2");
        for (int index = 1; index < nt2Array.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1 + arArray.Length - 1 + dmrArray.Length - 1 + srArray.Length - 1 + mgArray.Length - 1 + otArray.Length - 1 + ngArray.Length - 1, nt2Array[index] as Sprite);
        Object[] newMeleeArray = Resources.LoadAll("Image/Item/newMelee");
        for (int index = 1; index < newMeleeArray.Length; ++index)
            this.imageDic.Add(1000 + index - 1 + pistolArray.Length - 1 + smgArray.Length - 1 + sgArray.Length - 1 + arArray.Length - 1 + dmrArray.Length - 1 + srArray.Length - 1 + mgArray.Length - 1 + otArray.Length - 1 + ngArray.Length - 1 + nt2Array.Length - 1, newMeleeArray[index] as Sprite);
        // A second chain based at 2000, where partsIcon2 continues after partsIcon. It must end
        // before 3000, where itemIconA starts.
        Object[] partsIconArray = Resources.LoadAll("Image/Item/partsIcon");
        for (int index = 1; index < partsIconArray.Length; ++index)
            this.imageDic.Add(2000 + index - 1, partsIconArray[index] as Sprite);
        Object[] partsIcon2Array = Resources.LoadAll("Image/Item/partsIcon2");
        for (int index = 1; index < partsIcon2Array.Length; ++index)
            this.imageDic.Add(2000 + index - 1 + partsIconArray.Length - 1, partsIcon2Array[index] as Sprite);
        // A three-folder chain at 40000 (weaponParts, weaponParts2, weaponParts3). It must stay
        // below 50000, the base of equipmentCutParts.
        Object[] weaponPartsArray = Resources.LoadAll("Image/Item/weaponParts");
        for (int index = 1; index < weaponPartsArray.Length; ++index)
            this.imageDic.Add(40000 + index - 1, weaponPartsArray[index] as Sprite);
        Object[] weaponParts2Array = Resources.LoadAll("Image/Item/weaponParts2");
        for (int index = 1; index < weaponParts2Array.Length; ++index)
            this.imageDic.Add(40000 + index - 1 + weaponPartsArray.Length - 1, weaponParts2Array[index] as Sprite);
        Object[] weaponParts3Array = Resources.LoadAll("Image/Item/weaponParts3");
        for (int index = 1; index < weaponParts3Array.Length; ++index)
            this.imageDic.Add(40000 + index - 1 + weaponPartsArray.Length - 1 + weaponParts2Array.Length - 1, weaponParts3Array[index] as Sprite);
        Object[] equipmentCutPartsArray = Resources.LoadAll("Image/Item/equipmentCutParts");
        for (int index = 1; index < equipmentCutPartsArray.Length; ++index)
            this.imageDic.Add(50000 + index - 1, equipmentCutPartsArray[index] as Sprite);
        // itemIconA stands alone at 3000 and must stay below 4000. itemIconB to itemIconG form a
        // chain starting at 4000, which must end before 5000, the equipment base.
        Object[] itemIconAArray = Resources.LoadAll("Image/Item/itemIconA");
        for (int index = 1; index < itemIconAArray.Length; ++index)
            this.imageDic.Add(3000 + index - 1, itemIconAArray[index] as Sprite);
        Object[] itemIconBArray = Resources.LoadAll("Image/Item/itemIconB");
        for (int index = 1; index < itemIconBArray.Length; ++index)
            this.imageDic.Add(4000 + index - 1, itemIconBArray[index] as Sprite);
        Object[] itemIconCArray = Resources.LoadAll("Image/Item/itemIconC");
        for (int index = 1; index < itemIconCArray.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + itemIconBArray.Length - 1, itemIconCArray[index] as Sprite);
        Object[] itemIconDArray = Resources.LoadAll("Image/Item/itemIconD");
        for (int index = 1; index < itemIconDArray.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + itemIconBArray.Length - 1 + itemIconCArray.Length - 1, itemIconDArray[index] as Sprite);
        Object[] itemIconEArray = Resources.LoadAll("Image/Item/itemIconE");
        for (int index = 1; index < itemIconEArray.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + itemIconBArray.Length - 1 + itemIconCArray.Length - 1 + itemIconDArray.Length - 1, itemIconEArray[index] as Sprite);
        Object[] itemIconFArray = Resources.LoadAll("Image/Item/itemIconF");
        for (int index = 1; index < itemIconFArray.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + itemIconBArray.Length - 1 + itemIconCArray.Length - 1 + itemIconDArray.Length - 1 + itemIconEArray.Length - 1, itemIconFArray[index] as Sprite);
        Object[] itemIconGArray = Resources.LoadAll("Image/Item/itemIconG");
        for (int index = 1; index < itemIconGArray.Length; ++index)
            this.imageDic.Add(4000 + index - 1 + itemIconBArray.Length - 1 + itemIconCArray.Length - 1 + itemIconDArray.Length - 1 + itemIconEArray.Length - 1 + itemIconFArray.Length - 1, itemIconGArray[index] as Sprite);
        // Equipment takes 5000 upward and door sprites take 7000 upward. These bases leave room
        // for 2000 sprites before 7000, but nothing checks that limit.
        Object[] equipmentArray = Resources.LoadAll("Image/Item/equipment");
        for (int index = 1; index < equipmentArray.Length; ++index)
            this.imageDic.Add(5000 + index - 1, equipmentArray[index] as Sprite);
        // Door element i gets key 6999 + i. For this to work, the folder must hold at most 52
        // elements, or the main loop reaches 7051 and collides with the extra keys added below.
        Object[] doorArray = Resources.LoadAll("Image/Terrain/door");
        for (int index = 1; index < doorArray.Length; ++index)
        {
            this.imageDic.Add(7000 + index - 1, doorArray[index] as Sprite);
            // When index reaches 31, element 31 also gets key 7051 and element 32 gets key 7052,
            // so those sprites sit under two keys each (7030/7051 and 7031/7052). This step
            // requires at least 33 elements; with exactly 32, doorArray[32] throws.
            if (index == 31)
            {
                this.imageDic.Add(7051, doorArray[index] as Sprite);
                this.imageDic.Add(7052, doorArray[index + 1] as Sprite);
            }
        }
        // Keys descend from -200: index 1 gives -200 and index 2 gives -201. The box keys below
        // descend the same way from -300, so the box folder must hold at most 101 sprites to stay
        // clear of them.
        Object[] weaponBoxArray = Resources.LoadAll("Image/Item/WeaponBox");
        for (int index = 1; index < weaponBoxArray.Length; ++index)
            this.imageDic.Add(-200 - index + 1, weaponBoxArray[index] as Sprite);
        Object[] weaponBoxKeyArray = Resources.LoadAll("Image/Item/WeaponBoxKey");
        for (int index = 1; index < weaponBoxKeyArray.Length; ++index)
            this.imageDic.Add(-300 - index + 1, weaponBoxKeyArray[index] as Sprite);
        // Each weapon-skin folder has its own base, and the bases step by 10000, from 111000
        // (Blue01) to 351000 (Yellow03). Within one base, sprites fill upward from index 1 as base
        // + index - 1.
        Object[] weaponSkinBlue01Array = Resources.LoadAll("Image/Item/weaponSkin_Blue01");
        for (int index = 1; index < weaponSkinBlue01Array.Length; ++index)
            this.imageDic.Add(111000 + index - 1, weaponSkinBlue01Array[index] as Sprite);
        Object[] weaponSkinBlue02Array = Resources.LoadAll("Image/Item/weaponSkin_Blue02");
        for (int index = 1; index < weaponSkinBlue02Array.Length; ++index)
            this.imageDic.Add(121000 + index - 1, weaponSkinBlue02Array[index] as Sprite);
        Object[] weaponSkinBlue03Array = Resources.LoadAll("Image/Item/weaponSkin_Blue03");
        for (int index = 1; index < weaponSkinBlue03Array.Length; ++index)
            this.imageDic.Add(131000 + index - 1, weaponSkinBlue03Array[index] as Sprite);
        Object[] weaponSkinGreen01Array = Resources.LoadAll("Image/Item/weaponSkin_Green01");
        for (int index = 1; index < weaponSkinGreen01Array.Length; ++index)
            this.imageDic.Add(141000 + index - 1, weaponSkinGreen01Array[index] as Sprite);
        Object[] weaponSkinGreen02Array = Resources.LoadAll("Image/Item/weaponSkin_Green02");
        for (int index = 1; index < weaponSkinGreen02Array.Length; ++index)
            this.imageDic.Add(151000 + index - 1, weaponSkinGreen02Array[index] as Sprite);
        Object[] weaponSkinGreen03Array = Resources.LoadAll("Image/Item/weaponSkin_Green03");
        for (int index = 1; index < weaponSkinGreen03Array.Length; ++index)
            this.imageDic.Add(161000 + index - 1, weaponSkinGreen03Array[index] as Sprite);
        Object[] weaponSkinOrange01Array = Resources.LoadAll("Image/Item/weaponSkin_Orange01");
        for (int index = 1; index < weaponSkinOrange01Array.Length; ++index)
            this.imageDic.Add(171000 + index - 1, weaponSkinOrange01Array[index] as Sprite);
        Object[] weaponSkinOrange02Array = Resources.LoadAll("Image/Item/weaponSkin_Orange02");
        for (int index = 1; index < weaponSkinOrange02Array.Length; ++index)
            this.imageDic.Add(181000 + index - 1, weaponSkinOrange02Array[index] as Sprite);
        Object[] weaponSkinOrange03Array = Resources.LoadAll("Image/Item/weaponSkin_Orange03");
        for (int index = 1; index < weaponSkinOrange03Array.Length; ++index)
            this.imageDic.Add(191000 + index - 1, weaponSkinOrange03Array[index] as Sprite);
        Object[] weaponSkinPink01Array = Resources.LoadAll("Image/Item/weaponSkin_Pink01");
        for (int index = 1; index < weaponSkinPink01Array.Length; ++index)
            this.imageDic.Add(201000 + index - 1, weaponSkinPink01Array[index] as Sprite);
        Object[] weaponSkinPink02Array = Resources.LoadAll("Image/Item/weaponSkin_Pink02");
        for (int index = 1; index < weaponSkinPink02Array.Length; ++index)
            this.imageDic.Add(211000 + index - 1, weaponSkinPink02Array[index] as Sprite);
        Object[] weaponSkinPink03Array = Resources.LoadAll("Image/Item/weaponSkin_Pink03");
        for (int index = 1; index < weaponSkinPink03Array.Length; ++index)
            this.imageDic.Add(221000 + index - 1, weaponSkinPink03Array[index] as Sprite);
        Object[] weaponSkinPP01Array = Resources.LoadAll("Image/Item/weaponSkin_PP01");
        for (int index = 1; index < weaponSkinPP01Array.Length; ++index)
            this.imageDic.Add(231000 + index - 1, weaponSkinPP01Array[index] as Sprite);
        Object[] weaponSkinPP02Array = Resources.LoadAll("Image/Item/weaponSkin_PP02");
        for (int index = 1; index < weaponSkinPP02Array.Length; ++index)
            this.imageDic.Add(241000 + index - 1, weaponSkinPP02Array[index] as Sprite);
        Object[] weaponSkinPP03Array = Resources.LoadAll("Image/Item/weaponSkin_PP03");
        for (int index = 1; index < weaponSkinPP03Array.Length; ++index)
            this.imageDic.Add(251000 + index - 1, weaponSkinPP03Array[index] as Sprite);
        Object[] weaponSkinRed01Array = Resources.LoadAll("Image/Item/weaponSkin_Red01");
        for (int index = 1; index < weaponSkinRed01Array.Length; ++index)
            this.imageDic.Add(261000 + index - 1, weaponSkinRed01Array[index] as Sprite);
        Object[] weaponSkinRed02Array = Resources.LoadAll("Image/Item/weaponSkin_Red02");
        for (int index = 1; index < weaponSkinRed02Array.Length; ++index)
            this.imageDic.Add(271000 + index - 1, weaponSkinRed02Array[index] as Sprite);
        Object[] weaponSkinRed03Array = Resources.LoadAll("Image/Item/weaponSkin_Red03");
        for (int index = 1; index < weaponSkinRed03Array.Length; ++index)
            this.imageDic.Add(281000 + index - 1, weaponSkinRed03Array[index] as Sprite);
        Object[] weaponSkinWhite01Array = Resources.LoadAll("Image/Item/weaponSkin_White01");
        for (int index = 1; index < weaponSkinWhite01Array.Length; ++index)
            this.imageDic.Add(291000 + index - 1, weaponSkinWhite01Array[index] as Sprite);
        Object[] weaponSkinWhite02Array = Resources.LoadAll("Image/Item/weaponSkin_White02");
        for (int index = 1; index < weaponSkinWhite02Array.Length; ++index)
            this.imageDic.Add(301000 + index - 1, weaponSkinWhite02Array[index] as Sprite);
        Object[] weaponSkinWhite03Array = Resources.LoadAll("Image/Item/weaponSkin_White03");
        for (int index = 1; index < weaponSkinWhite03Array.Length; ++index)
            this.imageDic.Add(311000 + index - 1, weaponSkinWhite03Array[index] as Sprite);
        Object[] weaponSkinWhite04Array = Resources.LoadAll("Image/Item/weaponSkin_White04");
        for (int index = 1; index < weaponSkinWhite04Array.Length; ++index)
            this.imageDic.Add(321000 + index - 1, weaponSkinWhite04Array[index] as Sprite);
        Object[] weaponSkinYellow01Array = Resources.LoadAll("Image/Item/weaponSkin_Yellow01");
        for (int index = 1; index < weaponSkinYellow01Array.Length; ++index)
            this.imageDic.Add(331000 + index - 1, weaponSkinYellow01Array[index] as Sprite);
        Object[] weaponSkinYellow02Array = Resources.LoadAll("Image/Item/weaponSkin_Yellow02");
        for (int index = 1; index < weaponSkinYellow02Array.Length; ++index)
            this.imageDic.Add(341000 + index - 1, weaponSkinYellow02Array[index] as Sprite);
        Object[] weaponSkinYellow03Array = Resources.LoadAll("Image/Item/weaponSkin_Yellow03");
        for (int index = 1; index < weaponSkinYellow03Array.Length; ++index)
            this.imageDic.Add(351000 + index - 1, weaponSkinYellow03Array[index] as Sprite);
        // Parts-skin folders reuse the same 10000 steps, offset by 1000: Blue01 takes 112000 while
        // the weapon skin takes 111000. Each weapon-skin folder must therefore hold at most 1001
        // elements, or its keys run into the matching parts-skin block.
        Object[] weaponPartsSkinBlue01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Blue01");
        for (int index = 1; index < weaponPartsSkinBlue01Array.Length; ++index)
            this.imageDic.Add(112000 + index - 1, weaponPartsSkinBlue01Array[index] as Sprite);
        Object[] weaponPartsSkinBlue02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Blue02");
        for (int index = 1; index < weaponPartsSkinBlue02Array.Length; ++index)
            this.imageDic.Add(122000 + index - 1, weaponPartsSkinBlue02Array[index] as Sprite);
        Object[] weaponPartsSkinBlue03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Blue03");
        for (int index = 1; index < weaponPartsSkinBlue03Array.Length; ++index)
            this.imageDic.Add(132000 + index - 1, weaponPartsSkinBlue03Array[index] as Sprite);
        Object[] weaponPartsSkinGreen01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Green01");
        for (int index = 1; index < weaponPartsSkinGreen01Array.Length; ++index)
            this.imageDic.Add(142000 + index - 1, weaponPartsSkinGreen01Array[index] as Sprite);
        Object[] weaponPartsSkinGreen02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Green02");
        for (int index = 1; index < weaponPartsSkinGreen02Array.Length; ++index)
            this.imageDic.Add(152000 + index - 1, weaponPartsSkinGreen02Array[index] as Sprite);
        Object[] weaponPartsSkinGreen03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Green03");
        for (int index = 1; index < weaponPartsSkinGreen03Array.Length; ++index)
            this.imageDic.Add(162000 + index - 1, weaponPartsSkinGreen03Array[index] as Sprite);
        Object[] weaponPartsSkinOrange01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Orange01");
        for (int index = 1; index < weaponPartsSkinOrange01Array.Length; ++index)
            this.imageDic.Add(172000 + index - 1, weaponPartsSkinOrange01Array[index] as Sprite);
        Object[] weaponPartsSkinOrange02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Orange02");
        for (int index = 1; index < weaponPartsSkinOrange02Array.Length; ++index)
            this.imageDic.Add(182000 + index - 1, weaponPartsSkinOrange02Array[index] as Sprite);
        Object[] weaponPartsSkinOrange03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Orange03");
        for (int index = 1; index < weaponPartsSkinOrange03Array.Length; ++index)
            this.imageDic.Add(192000 + index - 1, weaponPartsSkinOrange03Array[index] as Sprite);
        Object[] weaponPartsSkinPink01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Pink01");
        for (int index = 1; index < weaponPartsSkinPink01Array.Length; ++index)
            this.imageDic.Add(202000 + index - 1, weaponPartsSkinPink01Array[index] as Sprite);
        Object[] weaponPartsSkinPink02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Pink02");
        for (int index = 1; index < weaponPartsSkinPink02Array.Length; ++index)
            this.imageDic.Add(212000 + index - 1, weaponPartsSkinPink02Array[index] as Sprite);
        Object[] weaponPartsSkinPink03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Pink03");
        for (int index = 1; index < weaponPartsSkinPink03Array.Length; ++index)
            this.imageDic.Add(222000 + index - 1, weaponPartsSkinPink03Array[index] as Sprite);
        Object[] weaponPartsSkinPP01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_PP01");
        for (int index = 1; index < weaponPartsSkinPP01Array.Length; ++index)
            this.imageDic.Add(232000 + index - 1, weaponPartsSkinPP01Array[index] as Sprite);
        Object[] weaponPartsSkinPP02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_PP02");
        for (int index = 1; index < weaponPartsSkinPP02Array.Length; ++index)
            this.imageDic.Add(242000 + index - 1, weaponPartsSkinPP02Array[index] as Sprite);
        Object[] weaponPartsSkinPP03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_PP03");
        for (int index = 1; index < weaponPartsSkinPP03Array.Length; ++index)
            this.imageDic.Add(252000 + index - 1, weaponPartsSkinPP03Array[index] as Sprite);
        Object[] weaponPartsSkinRed01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Red01");
        for (int index = 1; index < weaponPartsSkinRed01Array.Length; ++index)
            this.imageDic.Add(262000 + index - 1, weaponPartsSkinRed01Array[index] as Sprite);
        Object[] weaponPartsSkinRed02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Red02");
        for (int index = 1; index < weaponPartsSkinRed02Array.Length; ++index)
            this.imageDic.Add(272000 + index - 1, weaponPartsSkinRed02Array[index] as Sprite);
        Object[] weaponPartsSkinRed03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Red03");
        for (int index = 1; index < weaponPartsSkinRed03Array.Length; ++index)
            this.imageDic.Add(282000 + index - 1, weaponPartsSkinRed03Array[index] as Sprite);
        Object[] weaponPartsSkinWhite01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_White01");
        for (int index = 1; index < weaponPartsSkinWhite01Array.Length; ++index)
            this.imageDic.Add(292000 + index - 1, weaponPartsSkinWhite01Array[index] as Sprite);
        Object[] weaponPartsSkinWhite02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_White02");
        for (int index = 1; index < weaponPartsSkinWhite02Array.Length; ++index)
            this.imageDic.Add(302000 + index - 1, weaponPartsSkinWhite02Array[index] as Sprite);
        Object[] weaponPartsSkinWhite03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_White03");
        for (int index = 1; index < weaponPartsSkinWhite03Array.Length; ++index)
            this.imageDic.Add(312000 + index - 1, weaponPartsSkinWhite03Array[index] as Sprite);
        Object[] weaponPartsSkinWhite04Array = Resources.LoadAll("Image/Item/weaponPartsSkin_White04");
        for (int index = 1; index < weaponPartsSkinWhite04Array.Length; ++index)
            this.imageDic.Add(322000 + index - 1, weaponPartsSkinWhite04Array[index] as Sprite);
        Object[] weaponPartsSkinYellow01Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Yellow01");
        for (int index = 1; index < weaponPartsSkinYellow01Array.Length; ++index)
            this.imageDic.Add(332000 + index - 1, weaponPartsSkinYellow01Array[index] as Sprite);
        Object[] weaponPartsSkinYellow02Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Yellow02");
        for (int index = 1; index < weaponPartsSkinYellow02Array.Length; ++index)
            this.imageDic.Add(342000 + index - 1, weaponPartsSkinYellow02Array[index] as Sprite);
        Object[] weaponPartsSkinYellow03Array = Resources.LoadAll("Image/Item/weaponPartsSkin_Yellow03");
        for (int index = 1; index < weaponPartsSkinYellow03Array.Length; ++index)
            this.imageDic.Add(352000 + index - 1, weaponPartsSkinYellow03Array[index] as Sprite);
        // Every character-skin folder is loaded first so that the chained key sums below can read
        // any earlier folder's Length. The keys themselves do not depend on load order.
        Object[] charaSkinHair01Array = Resources.LoadAll("Image/Chara/charaSkin_Hair01");
        Object[] charaSkinHair02Array = Resources.LoadAll("Image/Chara/charaSkin_Hair02");
        Object[] charaSkinHair03Array = Resources.LoadAll("Image/Chara/charaSkin_Hair03");
        Object[] charaSkinHair04Array = Resources.LoadAll("Image/Chara/charaSkin_Hair04");
        Object[] charaSkinHair05Array = Resources.LoadAll("Image/Chara/charaSkin_Hair05");
        Object[] charaSkinHair06Array = Resources.LoadAll("Image/Chara/charaSkin_Hair06");
        Object[] charaSkinHair07Array = Resources.LoadAll("Image/Chara/charaSkin_Hair07");
        Object[] charaSkinHair08Array = Resources.LoadAll("Image/Chara/charaSkin_Hair08");
        Object[] charaSkinHair09Array = Resources.LoadAll("Image/Chara/charaSkin_Hair09");
        Object[] charaSkinHair10Array = Resources.LoadAll("Image/Chara/charaSkin_Hair10");
        Object[] charaSkinHair11Array = Resources.LoadAll("Image/Chara/charaSkin_Hair11");
        Object[] charaSkinHair12Array = Resources.LoadAll("Image/Chara/charaSkin_Hair12");
        Object[] charaSkinHair13Array = Resources.LoadAll("Image/Chara/charaSkin_Hair13");
        Object[] charaSkinCap01Array = Resources.LoadAll("Image/Chara/charaSkin_Cap01");
        Object[] charaSkinCap02Array = Resources.LoadAll("Image/Chara/charaSkin_Cap02");
        Object[] charaSkinCap03Array = Resources.LoadAll("Image/Chara/charaSkin_Cap03");
        Object[] charaSkinEye01Array = Resources.LoadAll("Image/Chara/charaSkin_Eye01");
        Object[] charaSkinEye02Array = Resources.LoadAll("Image/Chara/charaSkin_Eye02");
        Object[] charaSkinEye03Array = Resources.LoadAll("Image/Chara/charaSkin_Eye03");
        Object[] charaSkinFace01Array = Resources.LoadAll("Image/Chara/charaSkin_Face01");
        Object[] charaSkinFace02Array = Resources.LoadAll("Image/Chara/charaSkin_Face02");
        Object[] charaSkinBackHair01Array = Resources.LoadAll("Image/Chara/charaSkin_BackHair01");
        Object[] charaSkinBackHair02Array = Resources.LoadAll("Image/Chara/charaSkin_BackHair02");
        Object[] charaSkinBackHair03Array = Resources.LoadAll("Image/Chara/charaSkin_BackHair03");
        Object[] charaSkinBackHair04Array = Resources.LoadAll("Image/Chara/charaSkin_BackHair04");
        Object[] charaSkinBody01Array = Resources.LoadAll("Image/Chara/charaSkin_Body01");
        Object[] charaSkinBody02Array = Resources.LoadAll("Image/Chara/charaSkin_Body02");
        Object[] charaSkinBody03Array = Resources.LoadAll("Image/Chara/charaSkin_Body03");
        Object[] charaSkinBody04Array = Resources.LoadAll("Image/Chara/charaSkin_Body04");
        Object[] charaSkinFootArray = Resources.LoadAll("Image/Chara/charaSkin_foot");
        Object[] skinBaseEQHDArray = Resources.LoadAll("Image/Chara/skin_baseEQ_HD");
        Object[] skinBaseEQBDArray = Resources.LoadAll("Image/Chara/skin_baseEQ_BD");
        Object[] skinBaseEQFTArray = Resources.LoadAll("Image/Chara/skin_baseEQ_FT");
        // Hair01 to Hair13 chain from 910000. Each folder starts at 910000 plus the total of
        // Length - 1 over the earlier hair folders, and the whole chain must stay below 920000.
        for (int index = 1; index < charaSkinHair01Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1, charaSkinHair01Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair02Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1, charaSkinHair02Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair03Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1, charaSkinHair03Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair04Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1, charaSkinHair04Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair05Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1, charaSkinHair05Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair06Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1, charaSkinHair06Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair07Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1 + charaSkinHair06Array.Length - 1, charaSkinHair07Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair08Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1 + charaSkinHair06Array.Length - 1 + charaSkinHair07Array.Length - 1, charaSkinHair08Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair09Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1 + charaSkinHair06Array.Length - 1 + charaSkinHair07Array.Length - 1 + charaSkinHair08Array.Length - 1, charaSkinHair09Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair10Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1 + charaSkinHair06Array.Length - 1 + charaSkinHair07Array.Length - 1 + charaSkinHair08Array.Length - 1 + charaSkinHair09Array.Length - 1, charaSkinHair10Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair11Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1 + charaSkinHair06Array.Length - 1 + charaSkinHair07Array.Length - 1 + charaSkinHair08Array.Length - 1 + charaSkinHair09Array.Length - 1 + charaSkinHair10Array.Length - 1, charaSkinHair11Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair12Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1 + charaSkinHair06Array.Length - 1 + charaSkinHair07Array.Length - 1 + charaSkinHair08Array.Length - 1 + charaSkinHair09Array.Length - 1 + charaSkinHair10Array.Length - 1 + charaSkinHair11Array.Length - 1, charaSkinHair12Array[index] as Sprite);
        for (int index = 1; index < charaSkinHair13Array.Length; ++index)
            this.imageDic.Add(910000 + index - 1 + charaSkinHair01Array.Length - 1 + charaSkinHair02Array.Length - 1 + charaSkinHair03Array.Length - 1 + charaSkinHair04Array.Length - 1 + charaSkinHair05Array.Length - 1 + charaSkinHair06Array.Length - 1 + charaSkinHair07Array.Length - 1 + charaSkinHair08Array.Length - 1 + charaSkinHair09Array.Length - 1 + charaSkinHair10Array.Length - 1 + charaSkinHair11Array.Length - 1 + charaSkinHair12Array.Length - 1, charaSkinHair13Array[index] as Sprite);
        // Caps chain from 920000, eyes from 930000, faces from 940000, back hair from 950000 and
        // bodies from 960000. Each chain adds the previous folders' Length - 1, in the same way as
        // the hair chain.
        for (int index = 1; index < charaSkinCap01Array.Length; ++index)
            this.imageDic.Add(920000 + index - 1, charaSkinCap01Array[index] as Sprite);
        for (int index = 1; index < charaSkinCap02Array.Length; ++index)
            this.imageDic.Add(920000 + index - 1 + charaSkinCap01Array.Length - 1, charaSkinCap02Array[index] as Sprite);
        for (int index = 1; index < charaSkinCap03Array.Length; ++index)
            this.imageDic.Add(920000 + index - 1 + charaSkinCap01Array.Length - 1 + charaSkinCap02Array.Length - 1, charaSkinCap03Array[index] as Sprite);
        for (int index = 1; index < charaSkinEye01Array.Length; ++index)
            this.imageDic.Add(930000 + index - 1, charaSkinEye01Array[index] as Sprite);
        for (int index = 1; index < charaSkinEye02Array.Length; ++index)
            this.imageDic.Add(930000 + index - 1 + charaSkinEye01Array.Length - 1, charaSkinEye02Array[index] as Sprite);
        for (int index = 1; index < charaSkinEye03Array.Length; ++index)
            this.imageDic.Add(930000 + index - 1 + charaSkinEye01Array.Length - 1 + charaSkinEye02Array.Length - 1, charaSkinEye03Array[index] as Sprite);
        for (int index = 1; index < charaSkinFace01Array.Length; ++index)
            this.imageDic.Add(940000 + index - 1, charaSkinFace01Array[index] as Sprite);
        for (int index = 1; index < charaSkinFace02Array.Length; ++index)
            this.imageDic.Add(940000 + index - 1 + charaSkinFace01Array.Length - 1, charaSkinFace02Array[index] as Sprite);
        for (int index = 1; index < charaSkinBackHair01Array.Length; ++index)
            this.imageDic.Add(950000 + index - 1, charaSkinBackHair01Array[index] as Sprite);
        for (int index = 1; index < charaSkinBackHair02Array.Length; ++index)
            this.imageDic.Add(950000 + index - 1 + charaSkinBackHair01Array.Length - 1, charaSkinBackHair02Array[index] as Sprite);
        for (int index = 1; index < charaSkinBackHair03Array.Length; ++index)
            this.imageDic.Add(950000 + index - 1 + charaSkinBackHair01Array.Length - 1 + charaSkinBackHair02Array.Length - 1, charaSkinBackHair03Array[index] as Sprite);
        for (int index = 1; index < charaSkinBackHair04Array.Length; ++index)
            this.imageDic.Add(950000 + index - 1 + charaSkinBackHair01Array.Length - 1 + charaSkinBackHair02Array.Length - 1 + charaSkinBackHair03Array.Length - 1, charaSkinBackHair04Array[index] as Sprite);
        for (int index = 1; index < charaSkinBody01Array.Length; ++index)
            this.imageDic.Add(960000 + index - 1, charaSkinBody01Array[index] as Sprite);
        for (int index = 1; index < charaSkinBody02Array.Length; ++index)
            this.imageDic.Add(960000 + index - 1 + charaSkinBody01Array.Length - 1, charaSkinBody02Array[index] as Sprite);
        for (int index = 1; index < charaSkinBody03Array.Length; ++index)
            this.imageDic.Add(960000 + index - 1 + charaSkinBody01Array.Length - 1 + charaSkinBody02Array.Length - 1, charaSkinBody03Array[index] as Sprite);
        for (int index = 1; index < charaSkinBody04Array.Length; ++index)
            this.imageDic.Add(960000 + index - 1 + charaSkinBody01Array.Length - 1 + charaSkinBody02Array.Length - 1 + charaSkinBody03Array.Length - 1, charaSkinBody04Array[index] as Sprite);
        // The foot folder stands alone at 970000. Nothing is placed at 980000.
        for (int index = 1; index < charaSkinFootArray.Length; ++index)
            this.imageDic.Add(970000 + index - 1, charaSkinFootArray[index] as Sprite);
        // The final chain runs from 990000 through the HD, BD and FT base-equipment folders, in
        // that order.
        for (int index = 1; index < skinBaseEQHDArray.Length; ++index)
            this.imageDic.Add(990000 + index - 1, skinBaseEQHDArray[index] as Sprite);
        for (int index = 1; index < skinBaseEQBDArray.Length; ++index)
            this.imageDic.Add(990000 + index - 1 + skinBaseEQHDArray.Length - 1, skinBaseEQBDArray[index] as Sprite);
        for (int index = 1; index < skinBaseEQFTArray.Length; ++index)
            this.imageDic.Add(990000 + index - 1 + skinBaseEQHDArray.Length - 1 + skinBaseEQBDArray.Length - 1, skinBaseEQFTArray[index] as Sprite);
    }

    /// <summary>
    /// Fills the character, weapon, enemy, effect and building prefab tables from numbered prefab
    /// paths. Missing prefabs are stored as null values rather than skipped. Each key must be
    /// unique within its own dictionary; keys may repeat across dictionaries, as 700 does in
    /// buildings and 700100 in characters.
    /// </summary>
    private void LoadPrefabsData()
    {
        this.prefabsDic_Chara = new Dictionary<int, GameObject>();
        // charaCount and weaponCount are 0, so the general chara loop and the weapon loop add nothing.
        // prefabsDic_Weapon stays empty, and charaOffset..fxOffset add no offset to the keys.
        int charaCount = 0;
        // These counts fix the key ranges: 18 characters (900 to 917), 48 enemies from 600, 21
        // from 500, 120 effects from 8000 and 39 buildings from 700.
        int chara900Count = 18;
        int enemy600Count = 48;
        int enemy500Count = 21;
        int fxCount = 120;
        int buildingCount = 39;
        int charaOffset = 0;
        int enemy600Offset = 0;
        int enemy500Offset = 0;
        int fxOffset = 0;
        int weaponCount = 0;
        for (int index = 0; index < charaCount; ++index)
            this.prefabsDic_Chara.Add(charaOffset + index, this.GetResourceByGameObject("Prefabs/Chara" + "/" + index.ToString()));
        // TheyAreComing prefabs 100 to 116 become keys 700100 to 700116; the two loops below map
        // 300 to 308 and 400 to 404 in the same way. The 700000 prefix keeps them apart from
        // Prefabs/Chara ids.
        for (int index = 0; index < 17; ++index)
            this.prefabsDic_Chara.Add(700100 + index, this.GetResourceByGameObject("Prefabs/TheyAreComing" + "/" + (100 + index).ToString()));
        for (int index = 0; index < 9; ++index)
            this.prefabsDic_Chara.Add(700300 + index, this.GetResourceByGameObject("Prefabs/TheyAreComing" + "/" + (300 + index).ToString()));
        for (int index = 0; index < 5; ++index)
            this.prefabsDic_Chara.Add(700400 + index, this.GetResourceByGameObject("Prefabs/TheyAreComing" + "/" + (400 + index).ToString()));
        for (int index = 0; index < chara900Count; ++index)
            this.prefabsDic_Chara.Add(900 + index, this.GetResourceByGameObject("Prefabs/Chara" + "/" + (900 + index).ToString()));
        this.prefabsDic_Weapon = new Dictionary<int, GameObject>();
        for (int index = 0; index < weaponCount; ++index)
            this.prefabsDic_Weapon.Add(weaponCount + index + 1000, this.GetResourceByGameObject("Prefabs/Item" + "/" + (weaponCount + index + 1000).ToString()));
        this.prefabsDic_Enemy = new Dictionary<int, GameObject>();
        // This loop fills keys 600..647 and the next fills 500..520. The ranges stay separate only
        // while enemy500Count is below 100.
        for (int index = 0; index < enemy600Count; ++index)
            this.prefabsDic_Enemy.Add(enemy600Offset + index + 600, this.GetResourceByGameObject("Prefabs/Enemy" + "/" + (enemy600Offset + index + 600).ToString()));
        for (int index = 0; index < enemy500Count; ++index)
            this.prefabsDic_Enemy.Add(enemy500Offset + index + 500, this.GetResourceByGameObject("Prefabs/Enemy" + "/" + (enemy500Offset + index + 500).ToString()));
        // Four enemies are added by explicit id outside the counted ranges.
        this.prefabsDic_Enemy.Add(3157, this.GetResourceByGameObject("Prefabs/Enemy" + "/3157"));
        this.prefabsDic_Enemy.Add(3158, this.GetResourceByGameObject("Prefabs/Enemy" + "/3158"));
        this.prefabsDic_Enemy.Add(3159, this.GetResourceByGameObject("Prefabs/Enemy" + "/3159"));
        this.prefabsDic_Enemy.Add(3160, this.GetResourceByGameObject("Prefabs/Enemy" + "/3160"));
        this.prefabsDic_FX = new Dictionary<int, GameObject>();
        for (int index = 0; index < fxCount; ++index)
            this.prefabsDic_FX.Add(fxOffset + index + 8000, this.GetResourceByGameObject("Prefabs/FX" + "/" + (fxOffset + index + 8000).ToString()));
        this.prefabsDic_Building = new Dictionary<int, GameObject>();
        for (int index = 0; index < buildingCount; ++index)
            this.prefabsDic_Building.Add(index + 700, this.GetResourceByGameObject("Prefabs/Terrain" + "/" + (index + 700).ToString()));
        for (int index = 0; index < 2; ++index)
            this.prefabsDic_Building.Add(index + 800, this.GetResourceByGameObject("Prefabs/Terrain" + "/" + (index + 800).ToString()));
        // Keys 100 to 104 point at prefabs under Prefabs/Game named cris01 to cris05, not at
        // numbered files.
        this.prefabsDic_Building.Add(100, this.GetResourceByGameObject("Prefabs/Game" + "/cris01"));
        this.prefabsDic_Building.Add(101, this.GetResourceByGameObject("Prefabs/Game" + "/cris02"));
        this.prefabsDic_Building.Add(102, this.GetResourceByGameObject("Prefabs/Game" + "/cris03"));
        this.prefabsDic_Building.Add(103, this.GetResourceByGameObject("Prefabs/Game" + "/cris04"));
        this.prefabsDic_Building.Add(104, this.GetResourceByGameObject("Prefabs/Game" + "/cris05"));
    }

    /// <summary>
    /// Loads BGM and sound-effect clips by numeric file name into one table. Both ranges share
    /// audioClipDic, so BGM ids must stay below 9000.
    /// </summary>
    private void LoadAudioData()
    {
        int bgmCount = 10;
        int soundEffectCount = 333;
        int bgmOffset = 0;
        int soundEffectOffset = 9000;
        this.audioClipDic = new Dictionary<int, AudioClip>();
        for (int index = 0; index < bgmCount; ++index)
            this.audioClipDic.Add(index + bgmOffset, this.GetResourceByAudioClip("Audio/BGM/" + (index + bgmOffset).ToString()));
        for (int index = 0; index < soundEffectCount; ++index)
            this.audioClipDic.Add(index + soundEffectOffset, this.GetResourceByAudioClip("Audio/SoundEffect/" + (index + soundEffectOffset).ToString()));
    }

    private void LoadTerrainImageData()
    {
    }

    /// <summary>
    /// Builds contiguous tile ids from 6000 and then the reverse map. The forward loops compute
    /// each key from the current count, so reordering or resizing a group shifts every later tile's
    /// id.
    /// </summary>
    private void LoadTileBaseData()
    {
        this.tileBaseDic = new Dictionary<int, TileBase>();
        // PlaneSoil takes 6000. The counts that follow (12, 12, 15, 27, 43, 48) give Grass 6001 to
        // 6012, Beton 6013 to 6024, Pitch 6025 to 6039, Stone 6040 to 6066, floor 6067 to 6109 and
        // FloorAdd 6110 to 6157, for 158 tiles in total.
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
        // Uses tiles as keys, so every tile must load and be a distinct asset. A null tile from a
        // missing file throws ArgumentNullException, and the same asset loaded under two names
        // throws ArgumentException.
        this.tileBaseTurnDic = new Dictionary<TileBase, int>();
        for (int index = 0; index < this.tileBaseDic.Count; ++index)
            this.tileBaseTurnDic.Add(this.tileBaseDic[index + 6000], index + 6000);
    }

    /// <summary>
    /// Loads with a TileBase type filter and returns the loaded tile, or null if nothing of that
    /// type is at the path.
    /// </summary>
    private TileBase GetTileBase(string path)
    {
        return Resources.Load(path, typeof (TileBase)) as TileBase != null ? Resources.Load(path, typeof (TileBase)) as TileBase : null;
    }

    /// <summary>
    /// Returns the asset at the path cast to GameObject, or null if it is missing or of another
    /// type. No type filter is passed, so the first asset found at the path decides the result.
    /// </summary>
    public GameObject GetResourceByGameObject(string path)
    {
        return Resources.Load(path) as GameObject != null ? Resources.Load(path) as GameObject : null;
    }

    /// <summary>
    /// The Sprite type filter makes the sprite inside an image file come back, rather than the
    /// texture that an unfiltered load would find first. It returns null when no sprite exists at
    /// the path.
    /// </summary>
    public Sprite GetResourceBySprite(string path)
    {
        return Resources.Load(path, typeof (Sprite)) as Sprite != null ? Resources.Load(path, typeof (Sprite)) as Sprite : null;
    }

    /// <summary>
    /// Unfiltered load cast to AudioClip; the result is null if the path is missing or holds a
    /// different asset type.
    /// </summary>
    public AudioClip GetResourceByAudioClip(string path)
    {
        return Resources.Load(path) as AudioClip != null ? Resources.Load(path) as AudioClip : null;
    }

    /// <summary>
    /// Unfiltered load cast to TextAsset; the result is null for a missing path or another asset
    /// type.
    /// </summary>
    public TextAsset GetResourceByTextAsset(string path)
    {
        return Resources.Load(path) as TextAsset != null ? Resources.Load(path) as TextAsset : null;
    }

    /// <summary>
    /// Switches between two pointer modes based on md: only the value 1 selects scope mode, and
    /// every other value, including 0 and negatives, restores the system cursor.
    /// </summary>
    public void SetCursor(int md)
    {
        if (md == 1)
        {
            Cursor.visible = false;
            ManagerBase<ScopeControl>.Instance.BeOpened();
            // After opening the scope, sets its core to index 0 with opaque white (all four
            // channels at 1).
            ManagerBase<ScopeControl>.Instance.ChangeScopeCore(0, new Color(1f, 1f, 1f, 1f));
        }
        else
        {
            // Makes the cursor visible again before closing the scope. BeClosed runs even when the
            // scope was not opened by an earlier call.
            Cursor.visible = true;
            ManagerBase<ScopeControl>.Instance.BeClosed();
        }
    }
}
