/// <summary>
/// Holds the shared language setting, which starts at the Chinese value.
/// </summary>
public static class Common
{

    public static int nLanguage = LangugeType.nChinese;

}
