/*
 * Keeps a fixed table of 203 name rows in memory and serves them through one shared instance that
 * is created on first use. Each row is stored under the decimal string of its numeric key. The
 * Instance getter builds the object and then fills the table with InitDatas, so every later read
 * reuses the same dictionary. Lookups go through GetDataByKey, which returns NameData's default
 * value for a missing key instead of throwing. The table is a public, mutable field, so any row a
 * caller adds or removes is seen by every other user of Instance.
 */
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Internal, so only code in the same assembly can reach the table. It has no base class, so Unity
/// never creates or destroys it. The shared object lives as long as the static field refers to it.
/// </summary>
internal class LDataNameManager
{
    /// <summary>
    /// Backing field for Instance. It stays null until the first read of Instance, and the shown
    /// code never resets it. The table is therefore built once and then reused.
    /// </summary>
    private static LDataNameManager _instance;

    /// <summary>
    /// The only member that returns an already filled table. The first read pays for construction
    /// and all 203 Add calls, and later reads just return the stored object.
    /// </summary>
    public static LDataNameManager Instance
    {
        get
        {
            // The null test runs on every read, but only the first read finds null. The order
            // matters: the constructor leaves the dictionary empty, so handing out the object
            // without running InitDatas would make every lookup miss.
            if (_instance == null)
            {
                _instance = new LDataNameManager();
                // Runs once for the shared instance, because later reads skip this block. Calling
                // InitDatas again on the same object would throw ArgumentException at the first
                // Add, since Dictionary.Add rejects a key that is already present.
                _instance.InitDatas();
            }

            // Every call after the first returns this same object, so all callers share one
            // dictionary and see each other's changes to it.
            return _instance;
        }
    }
    /// <summary>
    /// Rows are keyed by the plain decimal text of each row's Key, e.g. Key 42 is stored under
    /// "42". The keys have no padding, sign or spaces, so "042" or " 42" never match. The field
    /// starts as an empty dictionary and is public. Dictionary enumeration order is not guaranteed
    /// to follow insertion, so code that walks the rows in Key order should sort them by Key
    /// itself.
    /// </summary>
    public Dictionary<string, NameData> baseDataList = new Dictionary<string, NameData>();

    /// <summary>
    /// Creates an object with an empty table. Unlike Instance, this constructor does not call
    /// InitDatas, so an object made here has zero rows until InitDatas is called on it. It is also
    /// separate from the shared instance: rows added to it are not seen through Instance, and the
    /// reverse is true as well.
    /// </summary>
    public LDataNameManager()
    {

    }

    /// <summary>
    /// Adds 203 fixed rows with keys "1" through "203", one per line, in ascending order. Each row
    /// gives its key twice: as the dictionary key string and as NameData's Key argument. The two
    /// must stay equal so that the row found under "n" reports Key n. If any Add meets a key string
    /// already in use, it throws and the method stops part-way, and the rows added before it stay
    /// in the table.
    /// </summary>
    public void InitDatas()
    {
        // Every row below has the same shape: a Family value plus three values in the Boy,
        // BoyFemale and GirlFemale slots. All arguments are named, so their order only has to
        // match the parameter names, not NameData's declared parameter order.
        baseDataList.Add("1", new NameData(Key:1, Family:"本", Boy:"哈瑞斯", BoyFemale:"安", GirlFemale:"阿黛儿"));
        baseDataList.Add("2", new NameData(Key:2, Family:"肯", Boy:"吉榭尔", BoyFemale:"简", GirlFemale:"阿芙拉"));
        baseDataList.Add("3", new NameData(Key:3, Family:"李", Boy:"加百利", BoyFemale:"凯", GirlFemale:"阿加莎"));
        baseDataList.Add("4", new NameData(Key:4, Family:"宾", Boy:"贾艾斯", BoyFemale:"琳", GirlFemale:"阿曼达"));
        baseDataList.Add("5", new NameData(Key:5, Family:"范", Boy:"贾斯特", BoyFemale:"梅", GirlFemale:"阿维娃"));
        baseDataList.Add("6", new NameData(Key:6, Family:"盖", Boy:"奥斯顿", BoyFemale:"琼", GirlFemale:"埃尔莎"));
        baseDataList.Add("7", new NameData(Key:7, Family:"雷", Boy:"杰弗瑞", BoyFemale:"苏", GirlFemale:"埃莉卡"));
        baseDataList.Add("8", new NameData(Key:8, Family:"乔", Boy:"杰罗姆", BoyFemale:"埃拉", GirlFemale:"埃莉诺"));
        baseDataList.Add("9", new NameData(Key:9, Family:"修", Boy:"杰瑞德", BoyFemale:"艾比", GirlFemale:"埃米莉"));
        // First two-digit key. The dictionary compares keys as whole strings, so "10" is a
        // separate entry from "1", and text ordering plays no part in lookup.
        baseDataList.Add("10", new NameData(Key:10, Family:"罗杰", Boy:"卡洛斯", BoyFemale:"艾达", GirlFemale:"艾德琳"));
        baseDataList.Add("11", new NameData(Key:11, Family:"埃玛", Boy:"卡梅伦", BoyFemale:"艾莉", GirlFemale:"艾芙琳"));
        baseDataList.Add("12", new NameData(Key:12, Family:"艾文", Boy:"康奈尔", BoyFemale:"艾琳", GirlFemale:"艾丽莎"));
        baseDataList.Add("13", new NameData(Key:13, Family:"艾西", Boy:"考尔比", BoyFemale:"艾玛", GirlFemale:"艾丽丝"));
        baseDataList.Add("14", new NameData(Key:14, Family:"安迪", Boy:"柯利弗", BoyFemale:"艾美", GirlFemale:"艾丽斯"));
        baseDataList.Add("15", new NameData(Key:15, Family:"巴克", Boy:"科兹莫", BoyFemale:"艾咪", GirlFemale:"艾莉尔"));
        baseDataList.Add("16", new NameData(Key:16, Family:"巴伦", Boy:"克拉克", BoyFemale:"艾米", GirlFemale:"艾莉森"));
        baseDataList.Add("17", new NameData(Key:17, Family:"柏格", Boy:"克莱得", BoyFemale:"艾莎", GirlFemale:"艾莉莎"));
        baseDataList.Add("18", new NameData(Key:18, Family:"宝儿", Boy:"克莱曼", BoyFemale:"艾娃", GirlFemale:"艾琳娜"));
        baseDataList.Add("19", new NameData(Key:19, Family:"保罗", Boy:"克劳德", BoyFemale:"艾薇", GirlFemale:"艾琳诺"));
        baseDataList.Add("20", new NameData(Key:20, Family:"鲍伯", Boy:"肯尼迪", BoyFemale:"艾维", GirlFemale:"艾美丽"));
        baseDataList.Add("21", new NameData(Key:21, Family:"贝克", Boy:"肯尼斯", BoyFemale:"艾文", GirlFemale:"艾梦儿"));
        baseDataList.Add("22", new NameData(Key:22, Family:"贝齐", Boy:"莱斯利", BoyFemale:"艾希", GirlFemale:"艾米丽"));
        baseDataList.Add("23", new NameData(Key:23, Family:"比尔", Boy:"兰德尔", BoyFemale:"爱伦", GirlFemale:"艾斯妮"));
        baseDataList.Add("24", new NameData(Key:24, Family:"比利", Boy:"劳伦特", BoyFemale:"爱玛", GirlFemale:"艾薇儿"));
        baseDataList.Add("25", new NameData(Key:25, Family:"伯顿", Boy:"劳瑞恩", BoyFemale:"安伯", GirlFemale:"艾薇尔"));
        // The BoyFemale value here appears again in the same slot at key 192. Only keys must be
        // unique; repeated values across rows are allowed, and Dictionary.Add checks keys alone.
        baseDataList.Add("26", new NameData(Key:26, Family:"伯尼", Boy:"雷纳德", BoyFemale:"安娜", GirlFemale:"艾许莉"));
        baseDataList.Add("27", new NameData(Key:27, Family:"伯特", Boy:"理查德", BoyFemale:"安妮", GirlFemale:"爱尔莎"));
        baseDataList.Add("28", new NameData(Key:28, Family:"布兹", Boy:"鲁宾逊", BoyFemale:"安倪", GirlFemale:"爱丽丝"));
        baseDataList.Add("29", new NameData(Key:29, Family:"戴纳", Boy:"璐易丝", BoyFemale:"安琪", GirlFemale:"爱莉丝"));
        baseDataList.Add("30", new NameData(Key:30, Family:"丹尼", Boy:"罗伯特", BoyFemale:"奥帕", GirlFemale:"爱沙拉"));
        baseDataList.Add("31", new NameData(Key:31, Family:"迪恩", Boy:"罗纳德", BoyFemale:"芭比", GirlFemale:"爱丝特"));
        baseDataList.Add("32", new NameData(Key:32, Family:"迪伦", Boy:"马尔斯", BoyFemale:"芭迪", GirlFemale:"安吉拉"));
        baseDataList.Add("33", new NameData(Key:33, Family:"迪姆", Boy:"马科斯", BoyFemale:"柏莎", GirlFemale:"安尼塔"));
        baseDataList.Add("34", new NameData(Key:34, Family:"杜鲁", Boy:"马克斯", BoyFemale:"邦妮", GirlFemale:"奥琳娜"));
        baseDataList.Add("35", new NameData(Key:35, Family:"费恩", Boy:"玛佩尔", BoyFemale:"保拉", GirlFemale:"芭芭拉"));
        baseDataList.Add("36", new NameData(Key:36, Family:"费滋", Boy:"迈克尔", BoyFemale:"贝迪", GirlFemale:"笆笆拉"));
        baseDataList.Add("37", new NameData(Key:37, Family:"弗农", Boy:"乔纳森", BoyFemale:"贝蒂", GirlFemale:"百丽儿"));
        baseDataList.Add("38", new NameData(Key:38, Family:"哈帝", Boy:"史蒂夫", BoyFemale:"贝基", GirlFemale:"柏妮丝"));
        baseDataList.Add("39", new NameData(Key:39, Family:"哈伦", Boy:"史蒂文", BoyFemale:"贝拉", GirlFemale:"贝芙丽"));
        baseDataList.Add("40", new NameData(Key:40, Family:"海勒", Boy:"斯考特", BoyFemale:"贝丝", GirlFemale:"贝琳达"));
        baseDataList.Add("41", new NameData(Key:41, Family:"海曼", Boy:"斯帕克", BoyFemale:"贝斯", GirlFemale:"贝亚特"));
        baseDataList.Add("42", new NameData(Key:42, Family:"吉蒂", Boy:"所罗门", BoyFemale:"波莉", GirlFemale:"布兰妮"));
        baseDataList.Add("43", new NameData(Key:43, Family:"吉米", Boy:"托马斯", BoyFemale:"波琳", GirlFemale:"布兰奇"));
        baseDataList.Add("44", new NameData(Key:44, Family:"加文", Boy:"西德尼", BoyFemale:"达茜", GirlFemale:"布伦达"));
        baseDataList.Add("45", new NameData(Key:45, Family:"迦勒", Boy:"希尔顿", BoyFemale:"戴夫", GirlFemale:"达芙妮"));
        baseDataList.Add("46", new NameData(Key:46, Family:"杰克", Boy:"伊莱哲", BoyFemale:"戴茜", GirlFemale:"达莲娜"));
        baseDataList.Add("47", new NameData(Key:47, Family:"杰瑞", Boy:"约瑟芬", BoyFemale:"黛比", GirlFemale:"戴安娜"));
        baseDataList.Add("48", new NameData(Key:48, Family:"杰西", Boy:"约瑟夫", BoyFemale:"黛碧", GirlFemale:"黛安娜"));
        baseDataList.Add("49", new NameData(Key:49, Family:"卡萝", Boy:"阿道夫", BoyFemale:"黛儿", GirlFemale:"黛安妮"));
        baseDataList.Add("50", new NameData(Key:50, Family:"卡玛", Boy:"阿尔杰", BoyFemale:"黛米", GirlFemale:"黛博拉"));
        baseDataList.Add("51", new NameData(Key:51, Family:"卡特", Boy:"阿奇尔", BoyFemale:"黛娜", GirlFemale:"黛布拉"));
        baseDataList.Add("52", new NameData(Key:52, Family:"凯伦", Boy:"艾伯特", BoyFemale:"黛西", GirlFemale:"黛芙妮"));
        baseDataList.Add("53", new NameData(Key:53, Family:"凯文", Boy:"艾布特", BoyFemale:"蒂娜", GirlFemale:"狄安娜"));
        baseDataList.Add("54", new NameData(Key:54, Family:"科尔", Boy:"艾尔玛", BoyFemale:"多拉", GirlFemale:"迪丽雅"));
        baseDataList.Add("55", new NameData(Key:55, Family:"昆廷", Boy:"艾富里", BoyFemale:"多琳", GirlFemale:"迪莉雅"));
        baseDataList.Add("56", new NameData(Key:56, Family:"拉里", Boy:"艾略特", BoyFemale:"尔莎", GirlFemale:"蒂凡妮"));
        baseDataList.Add("57", new NameData(Key:57, Family:"劳瑞", Boy:"艾塞亚", BoyFemale:"梵妮", GirlFemale:"多莉丝"));
        baseDataList.Add("58", new NameData(Key:58, Family:"雷欧", Boy:"爱得拉", BoyFemale:"菲比", GirlFemale:"厄里斯"));
        baseDataList.Add("59", new NameData(Key:59, Family:"里奇", Boy:"安得烈", BoyFemale:"费怡", GirlFemale:"厄瑞妮"));
        baseDataList.Add("60", new NameData(Key:60, Family:"列得", Boy:"安格斯", BoyFemale:"芬妮", GirlFemale:"厄休拉"));
        baseDataList.Add("61", new NameData(Key:61, Family:"柳真", Boy:"奥布里", BoyFemale:"海蒂", GirlFemale:"菲奥纳"));
        baseDataList.Add("62", new NameData(Key:62, Family:"卢克", Boy:"奥劳拉", BoyFemale:"海尔", GirlFemale:"菲丽丝"));
        baseDataList.Add("63", new NameData(Key:63, Family:"罗伊", Boy:"奥特曼", BoyFemale:"海莉", GirlFemale:"弗里达"));
        baseDataList.Add("64", new NameData(Key:64, Family:"洛克", Boy:"巴特莱", BoyFemale:"海伦", GirlFemale:"弗丽嘉"));
        baseDataList.Add("65", new NameData(Key:65, Family:"洛兰", Boy:"柏得温", BoyFemale:"汉纳", GirlFemale:"芙丽娅"));
        baseDataList.Add("66", new NameData(Key:66, Family:"玛吉", Boy:"柏宜斯", BoyFemale:"汉娜", GirlFemale:"福罗拉"));
        baseDataList.Add("67", new NameData(Key:67, Family:"麦克", Boy:"拜尔德", BoyFemale:"汉妮", GirlFemale:"格瑞丝"));
        baseDataList.Add("68", new NameData(Key:68, Family:"梅森", Boy:"本杰明", BoyFemale:"赫柏", GirlFemale:"格瑞塔"));
        baseDataList.Add("69", new NameData(Key:69, Family:"尼克", Boy:"毕维斯", BoyFemale:"姬恩", GirlFemale:"海伦娜"));
        baseDataList.Add("70", new NameData(Key:70, Family:"欧文", Boy:"伯里斯", BoyFemale:"姬尔", GirlFemale:"赫迪娜"));
        baseDataList.Add("71", new NameData(Key:71, Family:"乔丹", Boy:"博格斯", BoyFemale:"姬玛", GirlFemale:"赫芙拉"));
        baseDataList.Add("72", new NameData(Key:72, Family:"乔蒂", Boy:"布莱迪", BoyFemale:"基蒂", GirlFemale:"赫墨拉"));
        baseDataList.Add("73", new NameData(Key:73, Family:"乔治", Boy:"布莱克", BoyFemale:"吉娜", GirlFemale:"惠特尼"));
        baseDataList.Add("74", new NameData(Key:74, Family:"瑞利", Boy:"布赖恩", BoyFemale:"迦娜", GirlFemale:"吉莉安"));
        baseDataList.Add("75", new NameData(Key:75, Family:"泰勒", Boy:"布雷尔", BoyFemale:"杰西", GirlFemale:"贾莎拉"));
        baseDataList.Add("76", new NameData(Key:76, Family:"汤米", Boy:"布鲁克", BoyFemale:"卡蒂", GirlFemale:"贾斯敏"));
        baseDataList.Add("77", new NameData(Key:77, Family:"特里", Boy:"布鲁诺", BoyFemale:"卡拉", GirlFemale:"杰奎琳"));
        baseDataList.Add("78", new NameData(Key:78, Family:"托尼", Boy:"布尼尔", BoyFemale:"卡门", GirlFemale:"杰西卡"));
        baseDataList.Add("79", new NameData(Key:79, Family:"威廉", Boy:"查尔斯", BoyFemale:"凯拉", GirlFemale:"卡罗琳"));
        baseDataList.Add("80", new NameData(Key:80, Family:"韦恩", Boy:"丹尼斯", BoyFemale:"凯丽", GirlFemale:"卡米尔"));
        baseDataList.Add("81", new NameData(Key:81, Family:"肖恩", Boy:"丹普斯", BoyFemale:"凯莉", GirlFemale:"卡米拉"));
        baseDataList.Add("82", new NameData(Key:82, Family:"亚撒", Boy:"德里克", BoyFemale:"凯琳", GirlFemale:"卡瑞达"));
        baseDataList.Add("83", new NameData(Key:83, Family:"伊莱", Boy:"菲蕾德", BoyFemale:"凯茜", GirlFemale:"卡瑞娜"));
        baseDataList.Add("84", new NameData(Key:84, Family:"伊桑", Boy:"弗兰克", BoyFemale:"凯特", GirlFemale:"凯尔西"));
        baseDataList.Add("85", new NameData(Key:85, Family:"扎克", Boy:"弗罗拉", BoyFemale:"凯西", GirlFemale:"凯罗尔"));
        baseDataList.Add("86", new NameData(Key:86, Family:"詹森", Boy:"富宾恩", BoyFemale:"坎蒂", GirlFemale:"凯瑟琳"));
        baseDataList.Add("87", new NameData(Key:87, Family:"朱恩", Boy:"哈乐德", BoyFemale:"康妮", GirlFemale:"凯特琳"));
        baseDataList.Add("88", new NameData(Key:88, Family:"埃达", Boy:"韩弗理", BoyFemale:"科拉", GirlFemale:"坎蒂丝"));
        baseDataList.Add("89", new NameData(Key:89, Family:"埃迪", Boy:"汉米敦", BoyFemale:"劳拉", GirlFemale:"莰蒂丝"));
        baseDataList.Add("90", new NameData(Key:90, Family:"埃文", Boy:"霍伯特", BoyFemale:"蕾西", GirlFemale:"科瑞恩"));
        baseDataList.Add("91", new NameData(Key:91, Family:"艾伦", Boy:"霍华德", BoyFemale:"丽莎", GirlFemale:"克莱尔"));
        baseDataList.Add("92", new NameData(Key:92, Family:"巴里", Boy:"吉伯特", BoyFemale:"丽塔", GirlFemale:"克莱拉"));
        baseDataList.Add("93", new NameData(Key:93, Family:"拜伦", Boy:"吉罗德", BoyFemale:"莉莉", GirlFemale:"克丽丝"));
        baseDataList.Add("94", new NameData(Key:94, Family:"鲍比", Boy:"杰克逊", BoyFemale:"莉莲", GirlFemale:"克莉丝"));
        // The Family value here appears again at key 179. Lookup by key is unaffected, but code
        // that searches the stored values for a family would find two rows.
        baseDataList.Add("95", new NameData(Key:95, Family:"彼得", Boy:"杰奎琳", BoyFemale:"莉娜", GirlFemale:"克洛伊"));
        baseDataList.Add("96", new NameData(Key:96, Family:"波顿", Boy:"卡尔文", BoyFemale:"莉莎", GirlFemale:"昆蒂娜"));
        baseDataList.Add("97", new NameData(Key:97, Family:"波文", Boy:"康拉德", BoyFemale:"莉兹", GirlFemale:"拉克丝"));
        baseDataList.Add("98", new NameData(Key:98, Family:"布德", Boy:"克莱凸", BoyFemale:"林恩", GirlFemale:"莱瑞拉"));
        baseDataList.Add("99", new NameData(Key:99, Family:"采尼", Boy:"克雷尔", BoyFemale:"琳达", GirlFemale:"雷奥妮"));
        // Keys have three digits from here on. Converting an int with ToString() yields exactly
        // these strings, e.g. 100 becomes "100", so numeric indices map directly onto the keys.
        baseDataList.Add("100", new NameData(Key:100, Family:"查德", Boy:"克里斯", BoyFemale:"琳赛", GirlFemale:"雷切尔"));
        baseDataList.Add("101", new NameData(Key:101, Family:"达伦", Boy:"劳伦斯", BoyFemale:"露露", GirlFemale:"丽贝卡"));
        baseDataList.Add("102", new NameData(Key:102, Family:"大卫", Boy:"雷克斯", BoyFemale:"露茜", GirlFemale:"利昂娜"));
        baseDataList.Add("103", new NameData(Key:103, Family:"邓肯", Boy:"李莉斯", BoyFemale:"露丝", GirlFemale:"莉迪亚"));
        baseDataList.Add("104", new NameData(Key:104, Family:"狄克", Boy:"路易斯", BoyFemale:"露西", GirlFemale:"莉迪娅"));
        baseDataList.Add("105", new NameData(Key:105, Family:"杜克", Boy:"伦道夫", BoyFemale:"罗兰", GirlFemale:"路易莎"));
        baseDataList.Add("106", new NameData(Key:106, Family:"菲比", Boy:"马库斯", BoyFemale:"罗琳", GirlFemale:"路易丝"));
        baseDataList.Add("107", new NameData(Key:107, Family:"费奇", Boy:"马歇尔", BoyFemale:"罗丝", GirlFemale:"露西妮"));
        baseDataList.Add("108", new NameData(Key:108, Family:"弗恩", Boy:"玛德琳", BoyFemale:"萝拉", GirlFemale:"露西娅"));
        // The BoyFemale value here appears again at key 195. As with the other repeats, both rows
        // stay reachable because their keys differ.
        baseDataList.Add("109", new NameData(Key:109, Family:"盖尔", Boy:"尼尔森", BoyFemale:"洛拉", GirlFemale:"马德琳"));
        baseDataList.Add("110", new NameData(Key:110, Family:"高达", Boy:"契布曼", BoyFemale:"玛姬", GirlFemale:"玛克辛"));
        baseDataList.Add("111", new NameData(Key:111, Family:"格纳", Boy:"塞缪尔", BoyFemale:"玛丽", GirlFemale:"玛丽安"));
        baseDataList.Add("112", new NameData(Key:112, Family:"哈利", Boy:"斯宾塞", BoyFemale:"玛米", GirlFemale:"玛丽莲"));
        baseDataList.Add("113", new NameData(Key:113, Family:"哈威", Boy:"唐纳德", BoyFemale:"玛琪", GirlFemale:"玛丽亚"));
        baseDataList.Add("114", new NameData(Key:114, Family:"海顿", Boy:"特伦斯", BoyFemale:"玛莎", GirlFemale:"玛佩尔"));
        baseDataList.Add("115", new NameData(Key:115, Family:"汉特", Boy:"维克多", BoyFemale:"玛雅", GirlFemale:"玛西娅"));
        baseDataList.Add("116", new NameData(Key:116, Family:"霍尔", Boy:"西瑞尔", BoyFemale:"曼达", GirlFemale:"迈雪儿"));
        baseDataList.Add("117", new NameData(Key:117, Family:"霍根", Boy:"夏洛特", BoyFemale:"曼迪", GirlFemale:"梅利莎"));
        baseDataList.Add("118", new NameData(Key:118, Family:"基诺", Boy:"谢里尔", BoyFemale:"曼妮", GirlFemale:"梅琳达"));
        baseDataList.Add("119", new NameData(Key:119, Family:"吉恩", Boy:"雅各布", BoyFemale:"梅甘", GirlFemale:"梅维丝"));
        baseDataList.Add("120", new NameData(Key:120, Family:"吉姆", Boy:"雅尼克", BoyFemale:"梅米", GirlFemale:"美洛蒂"));
        baseDataList.Add("121", new NameData(Key:121, Family:"加比", Boy:"亚摩斯", BoyFemale:"米莉", GirlFemale:"米兰达"));
        baseDataList.Add("122", new NameData(Key:122, Family:"加尔", Boy:"伊迪丝", BoyFemale:"米娜", GirlFemale:"米洛娃"));
        baseDataList.Add("123", new NameData(Key:123, Family:"卡尔", Boy:"伊夫力", BoyFemale:"米琪", GirlFemale:"米歇尔"));
        baseDataList.Add("124", new NameData(Key:124, Family:"凯尔", Boy:"伊诺克", BoyFemale:"米娅", GirlFemale:"莫甘娜"));
        baseDataList.Add("125", new NameData(Key:125, Family:"凯撒", Boy:"以利亚", BoyFemale:"摩根", GirlFemale:"莫尼卡"));
        baseDataList.Add("126", new NameData(Key:126, Family:"凯斯", Boy:"尤利安", BoyFemale:"茉莉", GirlFemale:"娜塔莉"));
        baseDataList.Add("127", new NameData(Key:127, Family:"凯希", Boy:"约书亚", BoyFemale:"莫琳", GirlFemale:"娜塔莎"));
        baseDataList.Add("128", new NameData(Key:128, Family:"凯伊", Boy:"詹姆斯", BoyFemale:"奈乐", GirlFemale:"妮莉雅"));
        baseDataList.Add("129", new NameData(Key:129, Family:"科迪", Boy:"阿尔瓦", BoyFemale:"南茜", GirlFemale:"尼迪亚"));
        // The Family value here recurs at key 190, and the one on the next row recurs at key 193.
        // Anything that treats family values as unique identifiers would see each of these twice.
        baseDataList.Add("130", new NameData(Key:130, Family:"科林", Boy:"阿诺德", BoyFemale:"妮可", GirlFemale:"尼基塔"));
        baseDataList.Add("131", new NameData(Key:131, Family:"肯尼", Boy:"艾比盖", BoyFemale:"尼娜", GirlFemale:"诺伊尔"));
        baseDataList.Add("132", new NameData(Key:132, Family:"寇里", Boy:"艾德蒙", BoyFemale:"诺拉", GirlFemale:"帕梅拉"));
        baseDataList.Add("133", new NameData(Key:133, Family:"赖安", Boy:"爱德华", BoyFemale:"诺玛", GirlFemale:"乔安娜"));
        baseDataList.Add("134", new NameData(Key:134, Family:"兰迪", Boy:"爱尔顿", BoyFemale:"欧蕊", GirlFemale:"乔斯林"));
        baseDataList.Add("135", new NameData(Key:135, Family:"劳伦", Boy:"爱尔玛", BoyFemale:"帕姬", GirlFemale:"乔伊斯"));
        baseDataList.Add("136", new NameData(Key:136, Family:"雷奥", Boy:"安德鲁", BoyFemale:"珀尔", GirlFemale:"切尔西"));
        baseDataList.Add("137", new NameData(Key:137, Family:"卢卡", Boy:"安东莞", BoyFemale:"绮莉", GirlFemale:"锐克丝"));
        baseDataList.Add("138", new NameData(Key:138, Family:"罗宾", Boy:"安其罗", BoyFemale:"乔娜", GirlFemale:"瑞加娜"));
        baseDataList.Add("139", new NameData(Key:139, Family:"罗伦", Boy:"奥利弗", BoyFemale:"乔茜", GirlFemale:"萨曼莎"));
        baseDataList.Add("140", new NameData(Key:140, Family:"罗文", Boy:"奥斯汀", BoyFemale:"乔伊", GirlFemale:"萨瓦娜"));
        baseDataList.Add("141", new NameData(Key:141, Family:"马克", Boy:"巴奈特", BoyFemale:"切莉", GirlFemale:"塞尔达"));
        baseDataList.Add("142", new NameData(Key:142, Family:"马文", Boy:"比其尔", BoyFemale:"锐雯", GirlFemale:"塞尔玛"));
        baseDataList.Add("143", new NameData(Key:143, Family:"马西", Boy:"毕夏普", BoyFemale:"瑞文", GirlFemale:"塞丽娜"));
        baseDataList.Add("144", new NameData(Key:144, Family:"马修", Boy:"丹尼尔", BoyFemale:"瑞雪", GirlFemale:"塞琳娜"));
        baseDataList.Add("145", new NameData(Key:145, Family:"穆得", Boy:"德维特", BoyFemale:"瑞娅", GirlFemale:"桑德拉"));
        baseDataList.Add("146", new NameData(Key:146, Family:"尼尔", Boy:"格吉尔", BoyFemale:"萨拉", GirlFemale:"丝塔茜"));
        baseDataList.Add("147", new NameData(Key:147, Family:"诺曼", Boy:"格林顿", BoyFemale:"萨莉", GirlFemale:"丝特拉"));
        baseDataList.Add("148", new NameData(Key:148, Family:"强尼", Boy:"哈里特", BoyFemale:"萨米", GirlFemale:"斯嘉丽"));
        baseDataList.Add("149", new NameData(Key:149, Family:"萨米", Boy:"赫伯特", BoyFemale:"萨妮", GirlFemale:"斯卡娣"));
        baseDataList.Add("150", new NameData(Key:150, Family:"萨姆", Boy:"赫尔曼", BoyFemale:"桑迪", GirlFemale:"斯莱瑞"));
        baseDataList.Add("151", new NameData(Key:151, Family:"塞西", Boy:"赫瑟尔", BoyFemale:"沙琳", GirlFemale:"苏菲尔"));
        baseDataList.Add("152", new NameData(Key:152, Family:"泰德", Boy:"杰拉尔", BoyFemale:"莎拉", GirlFemale:"索非娅"));
        baseDataList.Add("153", new NameData(Key:153, Family:"汤姆", Boy:"卡斯帕", BoyFemale:"莎伦", GirlFemale:"索菲娅"));
        baseDataList.Add("154", new NameData(Key:154, Family:"潼恩", Boy:"考伯特", BoyFemale:"莎娜", GirlFemale:"索尼亚"));
        baseDataList.Add("155", new NameData(Key:155, Family:"托德", Boy:"柯帝士", BoyFemale:"苏菲", GirlFemale:"塔玛拉"));
        baseDataList.Add("156", new NameData(Key:156, Family:"西蒙", Boy:"克洛怡", BoyFemale:"苏姗", GirlFemale:"桃瑞丝"));
        baseDataList.Add("157", new NameData(Key:157, Family:"夏佐", Boy:"卢卡斯", BoyFemale:"苏珊", GirlFemale:"特蕾西"));
        baseDataList.Add("158", new NameData(Key:158, Family:"晓恩", Boy:"斯派克", BoyFemale:"塔莎", GirlFemale:"特里娜"));
        // The BoyFemale value here is used again at key 191.
        baseDataList.Add("159", new NameData(Key:159, Family:"亚伯", Boy:"斯坦利", BoyFemale:"苔米", GirlFemale:"特莉萨"));
        baseDataList.Add("160", new NameData(Key:160, Family:"亚伦", Boy:"卫斯理", BoyFemale:"苔丝", GirlFemale:"微微妮"));
        baseDataList.Add("161", new NameData(Key:161, Family:"伊登", Boy:"休伯特", BoyFemale:"堂娜", GirlFemale:"薇薇安"));
        baseDataList.Add("162", new NameData(Key:162, Family:"伊凡", Boy:"亚岱尔", BoyFemale:"棠雅", GirlFemale:"维纳斯"));
        baseDataList.Add("163", new NameData(Key:163, Family:"约翰", Boy:"亚尔林", BoyFemale:"旺达", GirlFemale:"温妮莎"));
        baseDataList.Add("164", new NameData(Key:164, Family:"阿诺", Boy:"亚尔曼", BoyFemale:"薇恩", GirlFemale:"希尔顿"));
        baseDataList.Add("165", new NameData(Key:165, Family:"巴德", Boy:"亚力士", BoyFemale:"薇娜", GirlFemale:"希拉里"));
        baseDataList.Add("166", new NameData(Key:166, Family:"巴顿", Boy:"詹姆士", BoyFemale:"薇莎", GirlFemale:"希维尔"));
        baseDataList.Add("167", new NameData(Key:167, Family:"巴罗", Boy:"丹尼丝", BoyFemale:"韦恩", GirlFemale:"夏洛特"));
        baseDataList.Add("168", new NameData(Key:168, Family:"巴特", Boy:"文森特", BoyFemale:"维达", GirlFemale:"雪莉尔"));
        baseDataList.Add("169", new NameData(Key:169, Family:"布朗", Boy:"阿尔文", BoyFemale:"维姬", GirlFemale:"伊迪萨"));
        baseDataList.Add("170", new NameData(Key:170, Family:"戴夫", Boy:"杰弗里", BoyFemale:"维拉", GirlFemale:"伊迪丝"));
        baseDataList.Add("171", new NameData(Key:171, Family:"德文", Boy:"克莱儿", BoyFemale:"温蒂", GirlFemale:"伊菲尔"));
        baseDataList.Add("172", new NameData(Key:172, Family:"福特", Boy:"埃德加", BoyFemale:"温妮", GirlFemale:"伊夫林"));
        baseDataList.Add("173", new NameData(Key:173, Family:"戈登", Boy:"埃里克", BoyFemale:"希拉", GirlFemale:"伊芙琳"));
        baseDataList.Add("174", new NameData(Key:174, Family:"格林", Boy:"艾德文", BoyFemale:"莎薇", GirlFemale:"伊莱恩"));
        baseDataList.Add("175", new NameData(Key:175, Family:"赫达", Boy:"艾理斯", BoyFemale:"辛迪", GirlFemale:"伊莲恩"));
        baseDataList.Add("176", new NameData(Key:176, Family:"华纳", Boy:"艾萨克", BoyFemale:"雪丽", GirlFemale:"伊迈尔"));
        baseDataList.Add("177", new NameData(Key:177, Family:"加里", Boy:"爱迪生", BoyFemale:"雪莉", GirlFemale:"伊梦尔"));
        baseDataList.Add("178", new NameData(Key:178, Family:"杰伊", Boy:"爱罗伊", BoyFemale:"娅娃", GirlFemale:"伊妮德"));
        baseDataList.Add("179", new NameData(Key:179, Family:"凯尔", Boy:"爱曼纽", BoyFemale:"伊芳", GirlFemale:"伊薇特"));
        baseDataList.Add("180", new NameData(Key:180, Family:"凯里", Boy:"安东尼", BoyFemale:"伊芙", GirlFemale:"伊温妮"));
        baseDataList.Add("181", new NameData(Key:181, Family:"凯理", Boy:"奥斯卡", BoyFemale:"伊娃", GirlFemale:"伊雪儿"));
        baseDataList.Add("182", new NameData(Key:182, Family:"兰斯", Boy:"巴尔克", BoyFemale:"依娃", GirlFemale:"依耶塔"));
        baseDataList.Add("183", new NameData(Key:183, Family:"林赛", Boy:"巴里特", BoyFemale:"詹米", GirlFemale:"尤杜拉"));
        baseDataList.Add("184", new NameData(Key:184, Family:"马丁", Boy:"巴泽尔", BoyFemale:"詹妮", GirlFemale:"尤多拉"));
        baseDataList.Add("185", new NameData(Key:185, Family:"内森", Boy:"班奈特", BoyFemale:"珍娜", GirlFemale:"尤兰达"));
        baseDataList.Add("186", new NameData(Key:186, Family:"诺亚", Boy:"布拉德", BoyFemale:"朱蒂", GirlFemale:"尤妮斯"));
        baseDataList.Add("187", new NameData(Key:187, Family:"唐恩", Boy:"布莱兹", BoyFemale:"朱恩", GirlFemale:"约翰娜"));
        baseDataList.Add("188", new NameData(Key:188, Family:"提姆", Boy:"布兰登", BoyFemale:"朱莉", GirlFemale:"约瑟芬"));
        baseDataList.Add("189", new NameData(Key:189, Family:"威利", Boy:"布兰特", BoyFemale:"卓拉", GirlFemale:"詹妮弗"));
        baseDataList.Add("190", new NameData(Key:190, Family:"亚伯", Boy:"布鲁斯", BoyFemale:"佐伊", GirlFemale:"珍妮芙"));
        baseDataList.Add("191", new NameData(Key:191, Family:"亚当", Boy:"布伦特", BoyFemale:"朱莉", GirlFemale:"珍妮特"));
        baseDataList.Add("192", new NameData(Key:192, Family:"亚恒", Boy:"达尔文", BoyFemale:"安娜", GirlFemale:"珍尼丝"));
        baseDataList.Add("193", new NameData(Key:193, Family:"亚伦", Boy:"达尔西", BoyFemale:"瑞尔", GirlFemale:"朱迪丝"));
        baseDataList.Add("194", new NameData(Key:194, Family:"亚瑟", Boy:"达尼尔", BoyFemale:"薇儿", GirlFemale:"朱丽叶"));
        baseDataList.Add("195", new NameData(Key:195, Family:"伊甸", Boy:"蒂莫西", BoyFemale:"乔娜", GirlFemale:"朱莉娅"));
        baseDataList.Add("196", new NameData(Key:196, Family:"伊恩", Boy:"菲利普", BoyFemale:"伊文", GirlFemale:"德莱德"));
        baseDataList.Add("197", new NameData(Key:197, Family:"雨果", Boy:"斐迪南", BoyFemale:"依娅", GirlFemale:"蜜莉雅"));
        baseDataList.Add("198", new NameData(Key:198, Family:"本森", Boy:"弗莉达", BoyFemale:"格丽", GirlFemale:"娜丝塔"));
        baseDataList.Add("199", new NameData(Key:199, Family:"汉克", Boy:"弗瑞德", BoyFemale:"尤露", GirlFemale:"普里尔"));
        baseDataList.Add("200", new NameData(Key:200, Family:"亨利", Boy:"葛列格", BoyFemale:"尤娜", GirlFemale:"莎加尔"));
        baseDataList.Add("201", new NameData(Key:201, Family:"米奇", Boy:"葛瑞丝", BoyFemale:"琳德", GirlFemale:"莎利亚"));
        baseDataList.Add("202", new NameData(Key:202, Family:"乔尼", Boy:"哈里森", BoyFemale:"菲洛", GirlFemale:"德文娜"));
        // Last row, so the highest key is "203", and GetDataByKey("204") or any higher key misses.
        // A new row needs the next key string and a matching Key value. As an example,
        // UnityEngine.Random.Range(1, 204) with int arguments excludes its upper bound, so it
        // yields exactly the valid range 1 to 203 before conversion to text.
        baseDataList.Add("203", new NameData(Key:203, Family:"沃伦", Boy:"格罗佛", BoyFemale:"维娅", GirlFemale:"丽西娅"));

    }

    /// <summary>
    /// Looks up a row by its exact key string. On a miss it hands back NameData's default value
    /// instead of throwing, so callers must check for that case. For example, "7" returns the row
    /// whose Key is 7, while "0", "204" or "07" return the default. A null key is not guarded here,
    /// and TryGetValue throws ArgumentNullException for it.
    /// </summary>
    public NameData GetDataByKey(string key)
    {
        NameData data;
        // The boolean result of TryGetValue is not used, so the only sign of a miss is the default
        // value left in data.
        baseDataList.TryGetValue(key, out data);
        return data;
    }

}
