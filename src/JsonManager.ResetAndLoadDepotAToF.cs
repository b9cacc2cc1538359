/*
 * Builds, saves and loads six depot tables, A to F, each a JSON object of 117 entries keyed "0" to
 * "116" whose values are 26-slot arrays. Each reset method builds that default table with LitJson
 * and writes it over a text file named dpA to dpF inside a folder under Application.dataPath. The
 * plain resets then read the file back into the matching depot field, so memory mirrors disk. The
 * ByFile resets only write, into the folder given by GetSomeFileString, and leave the fields
 * alone. The Load methods parse whatever file already sits in the nowFile folder into the same
 * fields the plain resets fill.
 */
using System.IO;
using UnityEngine;
using LitJson;

public partial class JsonManager : ManagerBase<JsonManager>
{
    //仓库A重置
    void ResetDepotA()
    {
        // The root starts untyped; assigning string keys below turns it into a JSON object, so the
        // file holds an object keyed by number strings rather than a top-level array.
        JsonData baseNewJsonData = new JsonData();
        // Keys are the decimal strings of i, so an entry is looked up by the string "37", not the
        // number 37; 117 passes give keys "0" through "116".
        for (int i = 0; i < 117; i++)
        {
            // Each key gets its own fresh JsonData; reusing one instance across keys would make
            // every entry share, and mutate, the same array.
            baseNewJsonData[i.ToString()] = new JsonData();
            // Typed as an array before anything is appended, so the Add calls below grow a list
            // and the entry serializes as [ ... ].
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            // Slots 0 to 13. Add(j) appends a slot and the indexer then overwrites it with 0; the
            // indexer can only replace an element that already exists, so the Add has to come
            // first.
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            // Slot 14 is a nested list. The int 14 just appended is re-typed by SetJsonType, which
            // turns it into an empty array, written to the file as [].
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            // Slots 15 and 16 go back to integer 0, like the first fourteen.
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            // Slot 17 is the only string slot. It starts as an empty string and serializes as ""
            // rather than 0, so readers must treat it as text.
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            // Slots 18 to 25 were appended holding their own index numbers; these eight lines
            // replace them with 0. Traced, one entry serializes as fourteen 0s, then [], 0, 0, "",
            // then eight 0s, 26 elements in all, and the whole table holds 117 × 26 = 3042 slots.
            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // nowFile is joined straight onto Application.dataPath with no separator added, so any
        // separator between the two has to come from nowFile itself.
        string path = Application.dataPath + nowFile + "/" + "dpA" + ".txt";
        // A StreamWriter given only a path truncates an existing file, so the reset discards the
        // old dpA.txt completely. The folder must already exist, or the constructor throws.
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        // The whole table goes onto a single line, followed by a line break.
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        // Close flushes the buffered text to disk before the same path is reopened for reading
        // below; if the writer were still open, the read could see a partial file.
        sw.Close();
        sw.Dispose();

        // Reading the file back, rather than assigning baseNewJsonData directly, makes the field
        // hold exactly what a later LoadDepotA would parse from the same file.
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Replaces the whole depot A table in memory; anything still holding the previous JsonData
        // keeps seeing the old values.
        depotADataSource_JD = JsonMapper.ToObject(jsonStr);
        // Among the twelve reset methods, only this one sets the flag, so resetting only B to F
        // leaves it as it was.
        CurrentDataHub.Instance.isFirstOpen = true;
    }
    //仓库B重置
    void ResetDepotB()
    {
        // Builds the same 117-entry, 26-slot default table as ResetDepotA. A change to the slot
        // layout has to be repeated in all twelve reset methods, or the depots will differ in
        // shape.
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Overwrites dpB.txt in the current nowFile folder; the same separator rule as for dpA
        // applies.
        string path = Application.dataPath + nowFile + "/" + "dpB" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        // Reopened only after Close above has flushed the file, so the read sees the complete
        // table just written.
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Unlike ResetDepotA, this does not touch CurrentDataHub.Instance.isFirstOpen.
        depotBDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    //仓库C重置
    void ResetDepotC()
    {
        // Same default table again: object keys "0" to "116", each a 26-slot array whose slot 14
        // is [] and slot 17 is "".
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Overwrites dpC.txt under the nowFile folder; a missing folder makes the StreamWriter
        // constructor throw before anything is written.
        string path = Application.dataPath + nowFile + "/" + "dpC" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Parsed from disk rather than copied from baseNewJsonData, so depot C in memory matches
        // what LoadDepotC would produce.
        depotCDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    //仓库D重置
    void ResetDepotD()
    {
        // Identical construction for depot D. Only the file name and the target field differ from
        // the other plain resets.
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Overwrites dpD.txt in the nowFile folder.
        string path = Application.dataPath + nowFile + "/" + "dpD" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Depot D's field now holds the freshly parsed default table.
        depotDDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    //仓库E重置
    void ResetDepotE()
    {
        // Depot E default table, built slot for slot like ResetDepotA.
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Overwrites dpE.txt in the nowFile folder.
        string path = Application.dataPath + nowFile + "/" + "dpE" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Replaces depot E in memory with the parsed file contents.
        depotEDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    //仓库F重置
    void ResetDepotF()
    {
        // Depot F default table, the last of the six plain resets.
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Overwrites dpF.txt in the nowFile folder.
        string path = Application.dataPath + nowFile + "/" + "dpF" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Depot F in memory now matches the file just written.
        depotFDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    /// <summary>
    /// Writes the default depot A table into the folder named by GetSomeFileString(ps) instead of
    /// nowFile, and never reads it back, so depotADataSource_JD keeps its current contents. If that
    /// folder is the one nowFile names, memory and disk disagree until LoadDepotA runs.
    /// </summary>
    void ResetDepotAByFile(int ps)
    {
        // The table built here is the same default layout as the plain resets: 117 keyed entries
        // of 26 slots each.
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // ps goes straight to GetSomeFileString with no range check here; the folder it names must
        // exist, or the writer constructor throws.
        string path = Application.dataPath + GetSomeFileString(ps) + "/" + "dpA" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        // Closing flushes and releases the file; unlike ResetDepotA, nothing reopens it
        // afterwards.
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Writes a default dpB.txt into the folder for ps without touching depotBDataSource_JD or
    /// isFirstOpen.
    /// </summary>
    void ResetDepotBByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Only the folder part differs from ResetDepotB's path; the file name is still dpB.txt.
        string path = Application.dataPath + GetSomeFileString(ps) + "/" + "dpB" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Writes a default dpC.txt into the folder for ps; the in-memory depot C is unchanged.
    /// </summary>
    void ResetDepotCByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Truncates any existing dpC.txt in that folder.
        string path = Application.dataPath + GetSomeFileString(ps) + "/" + "dpC" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Writes a default dpD.txt into the folder for ps; the in-memory depot D is unchanged.
    /// </summary>
    void ResetDepotDByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Truncates any existing dpD.txt in that folder.
        string path = Application.dataPath + GetSomeFileString(ps) + "/" + "dpD" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Writes a default dpE.txt into the folder for ps; the in-memory depot E is unchanged.
    /// </summary>
    void ResetDepotEByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Truncates any existing dpE.txt in that folder.
        string path = Application.dataPath + GetSomeFileString(ps) + "/" + "dpE" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Writes a default dpF.txt into the folder for ps; the in-memory depot F is unchanged.
    /// </summary>
    void ResetDepotFByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);
            for (int j = 0; j < 14; j++)
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }
            //14
            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            //15
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            //16
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            //17
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            //18
            baseNewJsonData[i.ToString()].Add(18);
            //19
            baseNewJsonData[i.ToString()].Add(19);
            //20
            baseNewJsonData[i.ToString()].Add(20);
            //21
            baseNewJsonData[i.ToString()].Add(21);
            //22
            baseNewJsonData[i.ToString()].Add(22);
            //23
            baseNewJsonData[i.ToString()].Add(23);
            //24
            baseNewJsonData[i.ToString()].Add(24);
            //25
            baseNewJsonData[i.ToString()].Add(25);

            baseNewJsonData[i.ToString()][18] = 0;
            baseNewJsonData[i.ToString()][19] = 0;
            baseNewJsonData[i.ToString()][20] = 0;
            baseNewJsonData[i.ToString()][21] = 0;
            baseNewJsonData[i.ToString()][22] = 0;
            baseNewJsonData[i.ToString()][23] = 0;
            baseNewJsonData[i.ToString()][24] = 0;
            baseNewJsonData[i.ToString()][25] = 0;
        }

        // Truncates any existing dpF.txt in that folder.
        string path = Application.dataPath + GetSomeFileString(ps) + "/" + "dpF" + ".txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        //立即释放资源
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();
    }

    /// <summary>
    /// Parses dpA.txt from the nowFile folder into depotADataSource_JD with no fallback. A missing
    /// file or folder makes the StreamReader constructor throw, and malformed text makes
    /// JsonMapper.ToObject throw; in both cases the field keeps its previous value, because the
    /// assignment comes last.
    /// </summary>
    void LoadDepotA()
    {
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/" + "dpA" + ".txt");
        string jsonStr = sr.ReadToEnd();
        // Closed before parsing, so the file handle is released even when parsing then fails.
        sr.Close();
        depotADataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    /// <summary>
    /// Same read-and-parse for dpB.txt. No default is created here, so the file must already exist,
    /// for example from an earlier ResetDepotB.
    /// </summary>
    void LoadDepotB()
    {
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/" + "dpB" + ".txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotBDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    /// <summary>
    /// Loads dpC.txt into depot C, under the same no-fallback rule as LoadDepotA.
    /// </summary>
    void LoadDepotC()
    {
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/" + "dpC" + ".txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotCDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    /// <summary>
    /// Loads dpD.txt into depot D, under the same no-fallback rule as LoadDepotA.
    /// </summary>
    void LoadDepotD()
    {
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/" + "dpD" + ".txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotDDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    /// <summary>
    /// Loads dpE.txt into depot E, under the same no-fallback rule as LoadDepotA.
    /// </summary>
    void LoadDepotE()
    {
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/" + "dpE" + ".txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotEDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

    /// <summary>
    /// Loads dpF.txt into depot F. Like the other loads, it reads the nowFile folder only, never
    /// the folder a ByFile reset wrote to.
    /// </summary>
    void LoadDepotF()
    {
        StreamReader sr = new StreamReader(Application.dataPath + nowFile + "/" + "dpF" + ".txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotFDataSource_JD = JsonMapper.ToObject(jsonStr);
    }

}
