/*
 * Supplies opponent data for PVP matches. Start loads lists of name fragments from a JSON
 * resource, and RandomName joins fragments into a random display name. SetRecordRoleData picks a
 * stored record folder based on how many chapters the player has unlocked, then parses that
 * folder's role data. GetRecordRoleData and GetRecordDir return what the last SetRecordRoleData
 * call loaded, so that call must run first.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

/// <summary>
/// Fragment lists filled by JsonMapper from the name resource; the field names must match the JSON
/// keys.
/// </summary>
class NameList
{
    public List<string> arr_a = new List<string>();
    public List<string> arr_b = new List<string>();
    public List<string> arr_c = new List<string>();
    public List<string> arr_d = new List<string>();
}
public class PvpManager : Singleton2Mono<PvpManager>
{
    RecordRoleData recordRoleData;
    public List<LevelConfigs> levelConfigs = new List<LevelConfigs>();
    public List<DailyRewards> PvpOverVictoryRewardList = new List<DailyRewards>();
    public List<DailyRewards> PvpOverFialRewardList = new List<DailyRewards>();
    NameList nameList;


    public int pvpCount = 2;
    [HideInInspector]
    public string recordDir = string.Empty;
    public List<string> chapterIds;

    int recordIndex = 0;
    private void Awake()
    {
        SetInstance(this);
    }
    public string RandomName()
    {
        // Integer Random.Range excludes the upper bound, so num is 0 to 3 and picks one of four
        // fragment patterns: a+b+c, a+d, b+c or b+d.
        int num = Random.Range(0, 4);

        string s = "name";
        if (num == 0)
        {
            string s_A = nameList.arr_a[Random.Range(0, nameList.arr_a.Count)];
            string s_B = nameList.arr_b[Random.Range(0, nameList.arr_b.Count)];
            string s_C = nameList.arr_c[Random.Range(0, nameList.arr_c.Count)];
            s = s_A + s_B + s_C;
        }
        else if (num == 1)
        {
            string s_A = nameList.arr_a[Random.Range(0, nameList.arr_a.Count)];
            string s_D = nameList.arr_d[Random.Range(0, nameList.arr_d.Count)];
            s = s_A + s_D;
        }
        else if (num == 2)
        {
            string s_B = nameList.arr_b[Random.Range(0, nameList.arr_b.Count)];
            string s_C = nameList.arr_c[Random.Range(0, nameList.arr_c.Count)];
            s = s_B + s_C;
        }
        else if (num == 3)
        {
            string s_B = nameList.arr_b[Random.Range(0, nameList.arr_b.Count)];
            string s_D = nameList.arr_d[Random.Range(0, nameList.arr_d.Count)];
            s = s_B + s_D;
        }
        return s;
    }
    void Start()
    {  
        TextAsset bindata = Resources.Load<TextAsset>("Name/name");
        nameList = JsonMapper.ToObject<NameList>(bindata.text);
        
    }
    public void SetRecordRoleData()
    {
        int curType = GetCurType();

        int startNum = 0;
        int endNum = pvpCount;
        // Higher unlock tiers draw from later record folders, and the upper bound is exclusive, so
        // tier 2 picks Record6 to Record15. A tier above 4 falls through to the defaults, 0 to
        // pvpCount - 1.
        switch(curType)
        {
            case 0:
                startNum = 1;
                endNum = 5;
                break;
            case 1:
                startNum = 1;
                endNum = 11;
                break;
            case 2:
                startNum = 6;
                endNum = 16;
                break;
            case 3:
            case 4: 
                startNum = 10;
                endNum = 21;
                break;
        }

        string path = "PVP";

        recordIndex = Random.Range(startNum, endNum);

        if (RecordOperation.instance.testRecord)
            recordDir = path;
        else
            recordDir = path + "/Record" + recordIndex;

        // ReadFile joins the two strings directly, giving a resource path such as
        // PVP/Record7/recordRoleData.
        recordRoleData = JsonMapper.ToObject<RecordRoleData>(FileReadAndWrite.ReadFile(recordDir, "/recordRoleData"));
    }

    public RecordRoleData GetRecordRoleData()
    {
        return this.recordRoleData;
    }

    public string GetRecordDir()
    {
        return this.recordDir;
    }


    /// <summary>
    /// Returns one plus the last chapter index whose unlock flag is 1, or 0 if none is set. With
    /// flags set at indexes 0 and 2 it returns 3, so it is not a count.
    /// </summary>
    private int GetCurType()
    {
        int curType = 0;

        for (int i = 0; i < chapterIds.Count; i++)
        {
            if(EncryptedPlayerPrefs.GetInt(chapterIds[i] + "Unlock", 0) == 1)
            {
                curType = i + 1;
            }
        }

        return curType;
    }
}
