/*
 * Holds the prop table as a lazily built singleton dictionary. The rows are written in InitDatas,
 * keyed by the prop id as a string. Spawners such as CollectPropManager pass numeric ids, and
 * string fields in the rows name effects and sounds.
 */
using System.Collections.Generic;

internal class LDataPropManager
{
    /// <summary>
    /// Created on the first Instance read.
    /// </summary>
    private static LDataPropManager _instance;

    /// <summary>
    /// Keys are the decimal id strings and match the first PropData argument of each row.
    /// </summary>
    public Dictionary<string, PropData> baseDataList = new Dictionary<string, PropData>();

    public LDataPropManager()
    {
    }

    public static LDataPropManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                _instance = new LDataPropManager();
                // Fills the table exactly once, right after construction.
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        // Each row's key string equals its first argument. The second argument is a
        // semicolon-separated list of small numbers. Several text columns hold the string "-9999"
        // instead of a name, the same marker CreateMapAdorn tests for in map data.
        baseDataList.Add("1", new PropData(1, "0;4", false, 0, false, 0, 0, 0, false, "stone", 1, "rock/rock", 5, 15, false, "-9999", "music_hitprop_rock"));
        baseDataList.Add("2", new PropData(2, "0;1;2;3;4", false, 0, false, 0, 0, 0, false, "goldStone", 1, "rock/rock", 5, 15, false, "-9999", "music_hitprop_rock"));
        baseDataList.Add("3", new PropData(3, "0;4", false, 0, false, 0, 0, 0, false, "coral", 1, "coral/coral", 5, 15, false, "-9999", "music_hitprop_coral"));
        baseDataList.Add("4", new PropData(4, "0;1;2;3;4", true, 1, false, 0, 0, 0, false, "jellyFish", 1, "jellyfish/jellyfish", 5, 15, false, "-9999", "music_hitprop_jellyfish"));
        baseDataList.Add("5", new PropData(5, "0;4", false, 0, true, 1, 1, 2, false, "volcano", 1, "rock2/rock2", 5, 15, false, "music_prop5_huoattack", "music_hitprop_rock2"));
        baseDataList.Add("6", new PropData(6, "0;1;2;3;4", false, 0, false, 0, 0, 0, false, "laveStone", 1, "rock2/rock2", 5, 15, false, "-9999", "music_hitprop_rock2"));
        baseDataList.Add("7", new PropData(7, "0;4", false, 0, false, 0, 0, 0, false, "branch", 1, "tree/treeboom", 5, 15, false, "-9999", "music_hitprop_tree"));
        baseDataList.Add("8", new PropData(8, "0;4", false, 0, true, 1, 1, 2, false, "spider", 1, "spider/spider", 5, 15, false, "music_prop8_zhizhuattack", "music_hitprop_spider"));
        baseDataList.Add("9", new PropData(9, "0;1;2;3;4", false, 0, false, 0, 0, 0, false, "rock", 1, "skeleton/skeleton", 5, 15, false, "-9999", "music_hitprop_skeleton"));
        baseDataList.Add("10", new PropData(10, "0;4", true, 0, true, 1, 0, 2, false, "skeleton", 1, "skeleton/skeleton", 5, 15, false, "music_prop10_kulouattack", "music_hitprop_skeleton"));
        // Rows 11 to 15 are the door, shield, gold, gold box and energy sphere props that the
        // timed spawners request.
        baseDataList.Add("11", new PropData(11, "1;2;3", false, 0, false, 0, 0, 0, true, "door", 0, "-9999", 0, 0, false, "-9999", "music_prop11_door"));
        baseDataList.Add("12", new PropData(12, "0;1;2;3;4", false, 0, false, 0, 0, 0, true, "shield", 2, "Shieldbroken", 0, 0, false, "-9999", "music_hitprop_shield"));
        baseDataList.Add("13", new PropData(13, "0;1;2;3;4", false, 0, false, 0, 0, 0, true, "gold", 2, "getgold", 0, 0, false, "-9999", "music_prop13_jinbi"));
        baseDataList.Add("14", new PropData(14, "0;1;2;3;4", false, 0, false, 0, 0, 0, true, "goldBox", 1, "goldbox/goldbox", 0, 0, false, "-9999", "music_hitprop_goldbox"));
        baseDataList.Add("15", new PropData(15, "0;1;2;3;4", false, 0, false, 0, 0, 0, true, "energySphere", 1, "getenergy/getenergy", 0, 0, false, "-9999", "music_prop15_nengliangqiu"));
        // Rows 16 to 18 are the bullet entries, the only ones with true in the fifteenth argument.
        baseDataList.Add("16", new PropData(16, "0;1;2;3;4", true, 0, false, 0, 0, 0, false, "volcanoBullet", 0, "-9999", 0, 0, true, "-9999", "-9999"));
        baseDataList.Add("17", new PropData(17, "0;1;2;3;4", true, 0, false, 0, 0, 0, false, "spiderBullet", 0, "-9999", 0, 0, true, "-9999", "-9999"));
        baseDataList.Add("18", new PropData(18, "0;1;2;3;4", true, 0, false, 0, 0, 0, false, "skeletonBullet", 0, "-9999", 0, 0, true, "-9999", "-9999"));
        baseDataList.Add("19", new PropData(19, "0;1;2;3;4", false, 0, false, 0, 0, 0, false, "commonProp", 0, "rock/rock", 5, 15, false, "-9999", "music_hitprop_rock"));
        // Id 20 is the adornment prop spawned by CreateMapAdorn.
        baseDataList.Add("20", new PropData(20, "0;4", false, 0, false, 0, 0, 0, false, "adorn", 1, "rock/rock", 5, 0, false, "-9999", "music_hitprop_rock"));
        baseDataList.Add("21", new PropData(21, "0;4", true, 0, false, 0, 0, 0, false, "bossBull", 1, "rock/rock", 0, 0, false, "-9999", "-9999"));

    }

    public PropData GetDataByKey(string key)
    {
        PropData _tmpData;

        // On a miss, TryGetValue leaves the out value at the default for PropData. That default is
        // returned, so an unknown key yields no exception.
        if (baseDataList.TryGetValue(key, out _tmpData))
        {
            return _tmpData;
        }
        else
        {
            return _tmpData;
        }
    }
}
