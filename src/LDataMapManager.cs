/*
 * Holds a fixed table of six map entries, keyed by the string form of each entry's id. The first
 * read of Instance creates the single instance and fills the table once. GetDataByKey then looks
 * entries up by that key, and a miss returns a default MapData instead of failing. NameData is a
 * plain value holder that nothing here uses.
 */
using System.Collections.Generic;

public struct NameData
{
	public int nameID;

	public string Mfirstname;

	public string Mlastname;

	public string Wfirstname;

	public string Wlastname;

	/// <summary>
	/// Assigns the five arguments to the fields in declaration order, so the first string goes to
	/// Mfirstname and the last to Wlastname.
	/// </summary>
	public NameData(int Key, string Family, string Boy, string BoyFemale, string GirlFemale)
	{
		this.nameID = Key;
		this.Mfirstname = Family;
		this.Mlastname = Boy;
		this.Wfirstname = BoyFemale;
		this.Wlastname = GirlFemale;
	}
}

/// <summary>
/// 地图表格结构体: the _di/_zhong/_qian sprites are the back, middle and front layers.
/// </summary>
public struct MapData
{
	public int id;
	public string showPropIds;
	public string propPossibility;
	public string background;
	public string middle;
	public string front;
	public string adorn1;
	public string adorn2;
	public string backgroundMusic;

	public MapData(int id, string showPropIds, string propPossibility, string background, string middle, string front, string adorn1, string adorn2, string backgroundMusic)
	{
		this.id = id;
		this.showPropIds = showPropIds;
		this.propPossibility = propPossibility;
		this.background = background;
		this.middle = middle;
		this.front = front;
		this.adorn1 = adorn1;
		this.adorn2 = adorn2;
		this.backgroundMusic = backgroundMusic;
	}
}
internal class LDataMapManager
{
	private static LDataMapManager _instance;

	public Dictionary<string, MapData> baseDataList = new Dictionary<string, MapData>();

	public static LDataMapManager Instance
	{
		get
		{
			// The table is filled only when the instance is created, since a second InitDatas call
			// would throw ArgumentException on the existing keys.
			if (_instance == null)
			{
				_instance = new LDataMapManager();
				_instance.InitDatas();
			}
			return _instance;
		}
	}

	public void InitDatas()
	{
		// In every row, showPropIds and propPossibility have the same count of semicolon-separated
		// entries, and the propPossibility values rise and end at 1000.
		baseDataList.Add("1", new MapData(1, "1;2", "400;1000", "scene_yanshi_di", "scene_yanshi_zhong", "scene_yanshi_qian", "scene_yanshi_zhuangzhi01", "scene_yanshi_zhuangzhi02", "music_background_changjing02"));
		baseDataList.Add("2", new MapData(2, "3;4;19", "300;600;1000", "scene_haidi_di", "scene_haidi_zhong", "scene_haidi_qian", "scene_haidi_zhuangshi01", "scene_haidi_zhuangshi02", "music_background_changjing02"));
		baseDataList.Add("3", new MapData(3, "5;6", "500;1000", "scene_rongyan_di", "scene_rongyan_zhong", "scene_rongyan_qian", "-9999", "-9999", "music_background_changjing02"));
		baseDataList.Add("4", new MapData(4, "7;8;19", "250;650;1000", "scene_senlin_di", "scene_senlin_zhong", "scene_senlin_qian", "scene_senlin_zhuangshi01", "scene_senlin_zhuangshi02", "music_background_changjing01"));
		baseDataList.Add("5", new MapData(5, "9;10;2", "300;650;1000", "scene_yiji_di", "scene_yiji_zhong", "scene_yiji_qian", "scene_yiji_zhuangshi01", "scene_yiji_zhuangshi02", "music_background_changjing01"));
		baseDataList.Add("6", new MapData(6, "13;13", "600;1000", "scene_jinbi_di", "scene_jinbi_zhong", "scene_jinbi_qian", "-9999", "-9999", "music_background_jinbi"));
	}

	public MapData GetDataByKey(string key)
	{
		if (baseDataList.TryGetValue(key, out var value))
		{
			return value;
		}
		// On a miss, TryGetValue leaves value at default, so a key such as "7" yields id 0 with
		// all strings null.
		return value;
	}
}
