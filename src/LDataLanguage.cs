using System.Collections.Generic;
/// <summary>
/// 多语言图片结构体: objName is the path below the view; resName is the sprite in
/// uiPanles/uiSprites/ ("_e" for English), for a button a ";" list: normal, then the other states.
/// </summary>
public struct LanguageData
{
    public int id;
    public int viewId;
    public string objName;
    public string resName;
    public bool isButton;

    public LanguageData(int id, int viewId, string objName, string resName, bool isButton)
    {
        this.id = id;
        this.viewId = viewId;
        this.objName = objName;
        this.resName = resName;
        this.isButton = isButton;
    }
}

internal class LDataLanguageManager
{
    private static LDataLanguageManager _instance;

    public Dictionary<string, LanguageData> baseDataList = new Dictionary<string, LanguageData>();

    public static LDataLanguageManager Instance
    {
        get
        {
            // If the _instance is null then create the instance
            if (_instance == null)
            {
                _instance = new LDataLanguageManager();
                _instance.InitDatas();
            }

            return _instance;
        }
    }

    public void InitDatas()
    {
        baseDataList.Add("1", new LanguageData(1, UIViewId.nStartView, "bg/btn_start", "btn_start;btn_start_press", true));
        baseDataList.Add("2", new LanguageData(2, UIViewId.nMainView, "bg/title", "title_main", false));
    }

    public LanguageData GetDataByKey(string key)
    {
        LanguageData _tmpData;
        baseDataList.TryGetValue(key, out _tmpData);
        return _tmpData;
    }
}
