/*
 * Holds the program's fixed strings as compile-time constants: path fragments for saved data,
 * relative paths for audio, images and prefabs, short code labels, rich-text color tags and object
 * tags. The class has no state and no methods, and its values are shaped to be joined by
 * concatenation, such as a slash-led folder plus a slash-led file name, or a color opener plus a
 * hex code plus a closer. Because every member is const, C# copies each value into the code that
 * uses it at compile time, so an edit takes effect only where that code is rebuilt.
 */
using UnityEngine;

/// <summary>
/// No instance is needed, because const members are read through the type name, as in
/// ConstData.tag_Player.
/// </summary>
public class ConstData
{
    //总path
    public const string resources = "Resources"; 
    /// <summary>
    /// These paths include the Resources segment itself, unlike the relative paths further down.
    /// Each deeper path repeats its parent's text literally, so renaming a folder means editing
    /// every line that contains it.
    /// </summary>
    public const string audioResources = "Resources/Audios";
    public const string audioResources_BGM = "Resources/Audios/BGM";
    public const string audioResources_SoundEffect = "Resources/Audios/SoundEffect";
    public const string imageResources = "Resources/Image";
    public const string imageResources_Character = "Resources/Image/Character";
    public const string imageResources_Enemy = "Resources/Image/Enemy";
    public const string imageResources_Icon = "Resources/Image/Icon";
    public const string imageResources_Item = "Resources/Image/Item";
    public const string imageResources_Scene = "Resources/Image/Scene";
    public const string imageResources_UI = "Resources/Image/UI";
    public const string prefabsResources = "Resources/Prefabs";
    public const string textrueResources = "Resources/Textrue";


    //数据路径
    public const string dataPath_CoreFle = "/C1201";
    /// <summary>
    /// Folder fragments start with a slash and have no trailing one, so a file fragment can follow
    /// them directly: dataPath_CreateFle + dataPath_File_pc gives "/D1202/oc.txt".
    /// </summary>
    public const string dataPath_CreateFle = "/D1202";
    public const string dataPath_CreateFle2 = "/E1203";
    public const string dataPath_CreateFle3 = "/F1204";
    /// <summary>
    /// File names also begin with a slash, so they join onto a folder fragment or onto a base
    /// directory string that has no trailing separator. A base that already ends in a slash would
    /// give a doubled separator.
    /// </summary>
    public const string dataPath_Mana_fileA = "/fI.txt";
    public const string dataPath_Mana_fileB = "/I2.txt";
    public const string dataPath_Mana_fileC = "/LS.txt";
    public const string dataPath_Mana_set = "/set.txt";

    public const string dataPath_File_core = "/cor.txt";
    public const string dataPath_File_maQue = "/mq.txt";

    public const string dataPath_File_pc = "/oc.txt";
    public const string dataPath_File_skill = "/sk.txt";
    public const string dataPath_File_pet = "/pt.txt";
    public const string dataPath_File_petBag = "/ptbg.txt";
    public const string dataPath_File_handBook = "/hb.txt";
    public const string dataPath_File_setting = "/st.txt";
    public const string dataPath_File_file = "/fl.txt";
    public const string dataPath_File_rc = "/rc.txt";

    /// <summary>
    /// The depot fragments share the dp prefix and the .txt suffix: depotDefault comes first, then
    /// lettered files A to M that differ only in the letter.
    /// </summary>
    public const string dataPath_File_depotDefault = "/dpDef.txt";
    public const string dataPath_File_scbg = "/scbg.txt";
    public const string dataPath_File_depotA = "/dpA.txt";
    public const string dataPath_File_depotB = "/dpB.txt";
    public const string dataPath_File_depotC = "/dpC.txt";
    public const string dataPath_File_depotD = "/dpD.txt";
    public const string dataPath_File_depotE = "/dpE.txt";
    public const string dataPath_File_depotF = "/dpF.txt";
    public const string dataPath_File_depotG = "/dpG.txt";
    public const string dataPath_File_depotH = "/dpH.txt";
    public const string dataPath_File_depotI = "/dpI.txt";
    public const string dataPath_File_depotJ = "/dpJ.txt";
    public const string dataPath_File_depotK = "/dpK.txt";
    public const string dataPath_File_depotL = "/dpL.txt";
    public const string dataPath_File_depotM = "/dpM.txt";

    public const string dataPath_File_gw = "/gw.txt";



    /// <summary>
    /// These full paths are literal copies of dataPath_CreateFle joined with the matching
    /// dataPath_File_ value, not expressions built from them. Changing a folder or file name above
    /// does not change them, so both spellings must be edited together to keep naming the same
    /// file.
    /// </summary>
    public const string dataPath_pc = "/D1202/oc.txt";
    public const string dataPath_skill = "/D1202/sk.txt";
    public const string dataPath_pet = "/D1202/pt.txt";
    public const string dataPath_petBag = "/D1202/ptbg.txt";
    public const string dataPath_handBook = "/D1202/hb.txt";
    public const string dataPath_setting = "/D1202/st.txt";
    public const string dataPath_file = "/D1202/fl.txt";
    public const string dataPath_rc = "/D1202/rc.txt";

    public const string dataPath_depotDefault = "/D1202/dpDef.txt";
    public const string dataPath_scbg = "/D1202/scbg.txt";
    public const string dataPath_depotA = "/D1202/dpA.txt";
    public const string dataPath_depotB = "/D1202/dpB.txt";
    public const string dataPath_depotC = "/D1202/dpC.txt";
    public const string dataPath_depotD = "/D1202/dpD.txt";
    public const string dataPath_depotE = "/D1202/dpE.txt";
    public const string dataPath_depotF = "/D1202/dpF.txt";
    public const string dataPath_depotG = "/D1202/dpG.txt";
    public const string dataPath_depotH = "/D1202/dpH.txt";
    public const string dataPath_depotI = "/D1202/dpI.txt";
    public const string dataPath_depotJ = "/D1202/dpJ.txt";
    public const string dataPath_depotK = "/D1202/dpK.txt";
    public const string dataPath_depotL = "/D1202/dpL.txt";

    //资源文件相对路径
    public const string dataPath_BGM = "Audio/BGM/";
    /// <summary>
    /// These paths leave out the Resources segment, which is the form Unity's Resources.Load
    /// expects. The two audio paths end in a slash, so a clip name can be appended directly, with
    /// dataPath_BGM + name giving "Audio/BGM/name". The image paths below have no trailing slash,
    /// so text appended to them needs its own separator, except dataPath_TileBase, which does end
    /// in one.
    /// </summary>
    public const string dataPath_AFX = "Audio/SoundEffect/";
    public const string dataPath_Chara = "Image/Chara";
    public const string dataPath_Enemy = "Image/Enemy";
    public const string dataPath_FX = "Image/FX";
    public const string dataPath_Item = "Image/Item";
    public const string dataPath_Terrain = "Image/Terrain";
    public const string dataPath_TileBase = "Image/Terrain/Tile/";
    public const string dataPath_UI = "Image/UI";



    //预制体相对路径
    public const string prefabsPath_Chara = "Prefabs/Chara";
    /// <summary>
    /// Prefab paths use the same relative form with no trailing slash. prefabsPath_MiniGame's value
    /// differs from its member name, so a search for the folder should use the value.
    /// </summary>
    public const string prefabsPath_Enemy = "Prefabs/Enemy";
    public const string prefabsPath_FX = "Prefabs/FX";
    public const string prefabsPath_Game = "Prefabs/Game";
    public const string prefabsPath_Item = "Prefabs/Item";
    public const string prefabsPath_Terrain = "Prefabs/Terrain";
    public const string prefabsPath_UI = "Prefabs/UI";
    public const string prefabsPath_MiniGame = "Prefabs/TheyAreComing";

    //一般常量
    public const string wenhao = "???";
    /// <summary>
    /// non is a single space, not an empty string, and enterx2 is two newlines, which leaves one
    /// blank line between blocks of text.
    /// </summary>
    public const string x = "x";
    public const string non = " ";
    public const string enter = "\n";
    public const string enterx2 = "\n\n";
    public const string unkownPrice = "$ ???";

    //属性文字
    public const string TB = "TB";
    /// <summary>
    /// From here down to ALP9, every value is spelled exactly like its member name. Renaming a
    /// member therefore leaves the text it produces unchanged, unless the string value is edited as
    /// well.
    /// </summary>
    public const string AP = "AP";
    public const string HP = "HP";
    public const string FI = "FI";
    public const string HE = "HE";
    public const string HEI = "HEI";
    public const string SM = "SM";
    public const string LT = "LT";
    public const string SL = "SL";

    public const string DG = "DG";
    public const string FC = "FC";


    public const string UP = "UP";
    public const string DOWN = "DOWN";
    public const string LEFT = "LEFT";
    public const string RIGHT = "RIGHT";

    public const string MOUSE0 = "MOUSE0";
    public const string MOUSE1 = "MOUSE1";
    public const string SPACE = "SPACE";
    public const string MISS = "MISS";
    public const string FIN = "FIN";
    public const string RELO = "RELO";
    public const string MP = "MP";
    public const string HB = "HB";
    public const string XS = "XS";
    public const string VS = "VS";
    public const string KPS = "KPS";
    public const string SHIF_L = "SHIF_L";
    public const string CTL_L = "CTL_L";
    public const string BCHANGE = "BCHANGE";
    public const string ECHANGE = "ECHANGE";
    public const string YCHANGE = "YCHANGE";
    public const string KLIGHT = "KLIGHT";
    public const string TLIGHT = "TLIGHT";
    public const string LLASER = "LLASER";
    public const string NLIGHT = "NLIGHT";
    public const string CREC = "CREC";
    public const string ZCOM = "ZCOM";
    public const string PPET = "PPET";
    public const string TABAG = "TABAG";
    /// <summary>
    /// ALP0 to ALP9 are ten codes numbered in sequence from 0 to 9.
    /// </summary>
    public const string ALP0 = "ALP0";
    public const string ALP1 = "ALP1";
    public const string ALP2 = "ALP2";
    public const string ALP3 = "ALP3";
    public const string ALP4 = "ALP4";
    public const string ALP5 = "ALP5";
    public const string ALP6 = "ALP6";
    public const string ALP7 = "ALP7";
    public const string ALP8 = "ALP8";
    public const string ALP9 = "ALP9";

    /// <summary>
    /// kbf begins with a slash like the save-file fragments, but it names a JSON file, not a .txt
    /// one.
    /// </summary>
    public const string kbf = "/KeyBindings.json";

    /// <summary>
    /// keyKo1 and keyKo2 wrap a label in square brackets: keyKo1 + SPACE + keyKo2 gives "[SPACE]".
    /// </summary>
    public const string keyKo1 = "[";
    public const string keyKo2 = "]";

    //颜色文字
    public const string colorF1 = "<color=#";
    public const string colorF2 = ">";
    public const string colorBack = "</color>";

    /// <summary>
    /// Each ready-made tag below is that concatenation already done for one fixed color, and each
    /// still needs colorBack after the colored text.
    /// </summary>
    public const string color_Hong = "<color=#FF0000>";
    public const string color_Cheng = "<color=#FF7F00>";
    public const string color_Huang = "<color=#FFFF00>";
    public const string color_Lv = "<color=#00FF00>";
    public const string color_Qing = "<color=#00FFFF>";
    public const string color_Lan = "<color=#0000FF>";
    /// <summary>
    /// color_Zi and color_Hight_DarkPink hold the same value, #CC3299, so they render identically.
    /// </summary>
    public const string color_Zi = "<color=#CC3299>";
    public const string color_LanLight = "<color=#00A6FF>";
    public const string color_White = "<color=#FFFFFF>";

    public const string color_Hight_pink = "<color=#FF6EC7>";
    public const string color_Hight_ShinPink = "<color=#EAADEA>";
    public const string color_Hight_DarkPink = "<color=#CC3299>";

    public const string color_Hight_Scarlet = "<color=#BC1717>";
    public const string color_Hight_OrangeRed = "<color=#FF2400>";

    public const string color_Hight_Tong = "<color=#B87333>";
    public const string color_Hight_Gold = "<color=#CD7F32>";
    public const string color_Hight_DarkGold = "<color=#CFB53B>";
    public const string color_Hight_ShinGold = "<color=#D9D919>";

    public const string color_Hight_DarkWood = "<color=#855E42>";
    public const string color_Hight_ShinWood = "<color=#E9C2A6>";

    public const string color_Hight_ForestGreen = "<color=#238E23>";
    public const string color_Hight_DarkGreen = "<color=#215E21>";
    public const string color_Hight_ShinGreen = "<color=#32CD32>";
    public const string color_Hight_GrayGreen = "<color=#6B8E23>";
    public const string color_Hight_SeaGreen = "<color=#238E68>";

    public const string color_Hight_ShinQing = "<color=#70DBDB>";
    public const string color_Hight_QingSky = "<color=#32CD99>";

    public const string color_Hight_SkyBlue = "<color=#3299CC>";
    public const string color_Hight_ShinBlue = "<color=#007FFF>";
    public const string color_Hight_GrayBlue = "<color=#4D4DFF>";
    public const string color_Hight_DarkBlue = "<color=#23238E>";
    public const string color_Hight_SteelBlue = "<color=#236B8E>";
    public const string color_Hight_GraySteel = "<color=#5F9F9F>";

    public const string color_Hight_Shit = "<color=#8E6B23>";

    //Tag
    public const string tag_Player = "Player";
    /// <summary>
    /// Tag strings must match the tags defined in the Unity project exactly, including case,
    /// because tag checks compare the exact text. tag_Terrain holds "TerrainThings" and
    /// tag_AddFloor holds "FloorAdd", so those member names differ from the project tags they stand
    /// for.
    /// </summary>
    public const string tag_Enemy = "Enemy";
    public const string tag_Obstacle = "Obstacle";
    public const string tag_Terrain = "TerrainThings";
    public const string tag_Bullet = "Bullet";
    public const string tag_Floor = "Floor";
    public const string tag_AddFloor = "FloorAdd";
    public const string tag_Building = "Building";
    public const string tag_BuildingMask = "BuildingMask";
    public const string tag_DropItem = "DropItem";
    public const string tag_Weapon = "Weapon";

}
