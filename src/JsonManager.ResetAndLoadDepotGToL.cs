using System.IO;
using LitJson;
using UnityEngine;

public partial class JsonManager : ManagerBase<JsonManager>
{
    void ResetDepotG()
    {
        // Builds a fresh depot with 117 rows. Each row is keyed by its index as a string, "0" to
        // "116", so the root becomes a JSON object, not an array.
        JsonData baseNewJsonData = new JsonData();
        // The row count, 117, must match what the readers of depotGDataSource_JD expect. Changing
        // it here alone leaves the other five depots and the ByFile resets with a different shape.
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            // The row has to become an array before Add is called, so that each later Add appends
            // a slot at the next index.
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                // Add must come before the indexed assignment. Writing [j] on a shorter array
                // would go past its end. The value passed to Add is overwritten on the next line,
                // so only the count of Adds matters.
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            // Slot 14 is appended as a number, then retyped on the next line into an empty array.
            // That makes it the one nested list in the row.
            baseNewJsonData[i.ToString()].Add(14);
            // SetJsonType replaces the placeholder 14 with an empty array. Without it the slot
            // would be saved as the number 14.
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array); 
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            // Slot 17 is the row's only text slot and starts as an empty string. Every other
            // scalar slot starts at 0.
            baseNewJsonData[i.ToString()][17] = "";
            // Slots 18 to 25 are appended first and assigned afterwards. All eight Adds must run
            // before any of the assignments below, or the indexed writes fall outside the array.
            // Each finished row has 26 entries: 0 to 13 are 0, 14 is [], 15 and 16 are 0, 17 is
            // "", and 18 to 25 are 0.
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // The file sits under Application.dataPath plus nowFile, so the reset only touches the
        // save folder that is current when it runs. StreamWriter(path) creates the file or
        // truncates an existing one.
        string path = Application.dataPath +nowFile+ "/dpG.txt";//可读可写路径
        StreamWriter sw = new StreamWriter(path);//创建写入流  
        // The whole depot is serialised to one JSON line and written in a single call.
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        // The writer is closed before the file is reopened for reading below. Otherwise the reader
        // could see a partly written file.
        sw.Close();//关闭当前文件  
        sw.Dispose();//销毁流对象 


        //重新读取
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // This replaces the current in-memory depot G with the freshly reset one.
        depotGDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    /// <summary>
    /// Same layout and steps as ResetDepotG, for depot H and file dpH.txt.
    /// </summary>
    void ResetDepotH()
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // Writes into the current save folder, given by nowFile.
        string path = Application.dataPath +nowFile+ "/dpH.txt";//可读可写路径

        StreamWriter sw = new StreamWriter(path);//创建写入流  
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();//关闭当前文件  
        sw.Dispose();//销毁流对象 


        //重新读取
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Replaces the in-memory depot H with the version reread from disk.
        depotHDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    void ResetDepotI()
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // Writes into the current save folder, given by nowFile.
        string path = Application.dataPath +nowFile+ "/dpI.txt";//可读可写路径

        StreamWriter sw = new StreamWriter(path);//创建写入流  
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();//关闭当前文件  
        sw.Dispose();//销毁流对象 


        //重新读取
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotIDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    /// <summary>
    /// Same layout and steps as ResetDepotG, for depot J and file dpJ.txt.
    /// </summary>
    void ResetDepotJ()
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // Writes into the current save folder, given by nowFile.
        string path = Application.dataPath +nowFile+ "/dpJ.txt";//可读可写路径

        StreamWriter sw = new StreamWriter(path);//创建写入流  
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();//关闭当前文件  
        sw.Dispose();//销毁流对象 


        //重新读取
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Replaces the in-memory depot J with the version reread from disk.
        depotJDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    /// <summary>
    /// Same layout and steps as ResetDepotG, for depot K and file dpK.txt.
    /// </summary>
    void ResetDepotK()
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // Writes into the current save folder, given by nowFile.
        string path = Application.dataPath +nowFile+ "/dpK.txt";//可读可写路径

        StreamWriter sw = new StreamWriter(path);//创建写入流  
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();//关闭当前文件  
        sw.Dispose();//销毁流对象 


        //重新读取
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Replaces the in-memory depot K with the version reread from disk.
        depotKDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    /// <summary>
    /// Same layout and steps as ResetDepotG, for depot L and file dpL.txt.
    /// </summary>
    void ResetDepotL()
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // Writes into the current save folder, given by nowFile.
        string path = Application.dataPath +nowFile+ "/dpL.txt";//可读可写路径

        StreamWriter sw = new StreamWriter(path);//创建写入流  
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();//关闭当前文件  
        sw.Dispose();//销毁流对象 


        //重新读取
        StreamReader sr = new StreamReader(path);
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // Replaces the in-memory depot L with the version reread from disk.
        depotLDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }

    /// <summary>
    /// Resets depot G inside the save slot chosen by ps, using the same 117-row, 26-slot layout.
    /// Unlike ResetDepotG it only writes the file. depotGDataSource_JD is left as it was, so a
    /// reset of the current slot is not seen in memory until LoadDepotG runs.
    /// </summary>
    void ResetDepotGByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // The folder comes from GetSomeFileString(ps) rather than nowFile, so the chosen slot can
        // differ from the one in use.
        string path = Application.dataPath +GetSomeFileString(ps)+ "/dpG.txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();
        // Nothing is reread after the write. Any change to the row layout must still be kept in
        // step with ResetDepotG.
        sw.Dispose();

    }
    /// <summary>
    /// Resets depot H in save slot ps. It writes the file only and leaves depotHDataSource_JD
    /// unchanged.
    /// </summary>
    void ResetDepotHByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // The save folder is chosen by ps through GetSomeFileString.
        string path = Application.dataPath +GetSomeFileString(ps)+ "/dpH.txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

    }
    void ResetDepotIByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // The save folder is chosen by ps through GetSomeFileString.
        string path = Application.dataPath +GetSomeFileString(ps)+ "/dpI.txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

    }
    /// <summary>
    /// Resets depot J in save slot ps. It writes the file only and leaves depotJDataSource_JD
    /// unchanged.
    /// </summary>
    void ResetDepotJByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // The save folder is chosen by ps through GetSomeFileString.
        string path = Application.dataPath +GetSomeFileString(ps)+ "/dpJ.txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

    }
    /// <summary>
    /// Resets depot K in save slot ps. It writes the file only and leaves depotKDataSource_JD
    /// unchanged.
    /// </summary>
    void ResetDepotKByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // The save folder is chosen by ps through GetSomeFileString.
        string path = Application.dataPath +GetSomeFileString(ps)+ "/dpK.txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

    }
    /// <summary>
    /// Resets depot L in save slot ps. It writes the file only and leaves depotLDataSource_JD
    /// unchanged.
    /// </summary>
    void ResetDepotLByFile(int ps)
    {
        JsonData baseNewJsonData = new JsonData();
        for (int i = 0; i < 117; i++)//行，物品id
        {
            baseNewJsonData[i.ToString()] = new JsonData();
            baseNewJsonData[i.ToString()].SetJsonType(JsonType.Array);//设置数组类型 
            for (int j = 0; j < 14; j++)//列,共14列
            {
                baseNewJsonData[i.ToString()].Add(j);
                baseNewJsonData[i.ToString()][j] = 0;
            }

            baseNewJsonData[i.ToString()].Add(14);
            baseNewJsonData[i.ToString()][14].SetJsonType(JsonType.Array);
            baseNewJsonData[i.ToString()].Add(15);
            baseNewJsonData[i.ToString()][15] = 0;
            baseNewJsonData[i.ToString()].Add(16);
            baseNewJsonData[i.ToString()][16] = 0;
            baseNewJsonData[i.ToString()].Add(17);
            baseNewJsonData[i.ToString()][17] = "";
            baseNewJsonData[i.ToString()].Add(18);
            baseNewJsonData[i.ToString()].Add(19);
            baseNewJsonData[i.ToString()].Add(20);
            baseNewJsonData[i.ToString()].Add(21);
            baseNewJsonData[i.ToString()].Add(22);
            baseNewJsonData[i.ToString()].Add(23);
            baseNewJsonData[i.ToString()].Add(24);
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
        // The save folder is chosen by ps through GetSomeFileString.
        string path = Application.dataPath +GetSomeFileString(ps)+ "/dpL.txt";
        StreamWriter sw = new StreamWriter(path);
        string jsonString = JsonMapper.ToJson(baseNewJsonData);
        sw.WriteLine(jsonString);
        sw.AutoFlush = true;
        sw.Close();
        sw.Dispose();

    }

    /// <summary>
    /// Loads depot G from the current save folder, replacing the in-memory data. The file must
    /// already exist, for example written by ResetDepotG; StreamReader throws when it is missing.
    /// </summary>
    void LoadDepotG()
    {
        //读取json文件
        StreamReader sr = new StreamReader(Application.dataPath +nowFile+ "/dpG.txt");
        // The whole file is read as one JSON text. It holds one line plus the newline that
        // WriteLine added.
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        // The parsed root is an object keyed "0" to "116", and each value is a 26-entry array.
        depotGDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源
    }
    /// <summary>
    /// Loads depot H from dpH.txt in the current save folder. The file must already exist.
    /// </summary>
    void LoadDepotH()
    {
        //读取json文件
        StreamReader sr = new StreamReader(Application.dataPath +nowFile+ "/dpH.txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotHDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    void LoadDepotI()
    {
        //读取json文件
        StreamReader sr = new StreamReader(Application.dataPath +nowFile+ "/dpI.txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotIDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    /// <summary>
    /// Loads depot J from dpJ.txt in the current save folder. The file must already exist.
    /// </summary>
    void LoadDepotJ()
    {
        //读取json文件
        StreamReader sr = new StreamReader(Application.dataPath +nowFile+ "/dpJ.txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotJDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    /// <summary>
    /// Loads depot K from dpK.txt in the current save folder. The file must already exist.
    /// </summary>
    void LoadDepotK()
    {
        //读取json文件
        StreamReader sr = new StreamReader(Application.dataPath +nowFile+ "/dpK.txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotKDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }
    /// <summary>
    /// Loads depot L from dpL.txt in the current save folder. The file must already exist.
    /// </summary>
    void LoadDepotL()
    {
        //读取json文件
        StreamReader sr = new StreamReader(Application.dataPath +nowFile+ "/dpL.txt");
        string jsonStr = sr.ReadToEnd();
        sr.Close();
        depotLDataSource_JD = JsonMapper.ToObject(jsonStr);//将json串转化为数据源

    }


}
