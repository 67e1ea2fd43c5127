/// <summary>
/// StoryView indexes strDescList by these values, so Chinese must stay 0 and English 1.
/// </summary>
public static class LangugeType
{

    /// <summary>
    /// 中文
    /// </summary>
    public static int nChinese = 0;

    /// <summary>
    /// 英文
    /// </summary>
    public static int nEnglish = 1;


}
