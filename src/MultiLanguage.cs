// One array a text, one entry a language: English at index 0.
public class MultiLanguage
{
    /// <summary>
    /// Every array here holds index 0 only, which is English, and that is what GameConfig.Language
    /// returns while no Language key is stored.
    /// </summary>
    public static string[] DIFFICULTY_EASY = { "Easy" };
    public static string[] DIFFICULTY_MEDIUM = { "Medium" };
    public static string[] DIFFICULTY_HARD = { "Hard" };
    public static string[] INGAME_COLLECTED = { "Collected" };
    public static string[] INGAME_DIFFICULTY = { "Difficulty" };
    public static string[] INGAME_FLIPS = { "Flips" };
    public static string[] INGAME_JUMPTYPE = { "Jump" };
    public static string[] INGAME_ROTATE = { "Rotate" };
    public static string[] INGAME_VIEW_VIDEO = { "View video" };
    public static string[] JUMP_ATHLETIC = { "Athletic" };
    public static string[] JUMP_LEAPING = { "Leaping" };
    public static string[] JUMP_UNSTABLE = { "Unstable" };
    /// <summary>
    /// Read by MenuUILang.ShowLabel, indexed by the language it is given.
    /// </summary>
    public static string[] MENU_1PLAY = { "1 Player" };
    public static string[] MENU_2PLAY = { "2 Players" };
    public static string[] MENU_SHOP_COIN = { "Coin Shop" };
    public static string[] ROTATE_BLOODYFAST = { "Bloody fast" };
    public static string[] ROTATE_NORMAL = { "Normal" };
    public static string[] ROTATE_SLUGGISH = { "Sluggish" };
    public static string[] UI2P_ENTRY = { "Entry" };
    public static string[] UI2P_SEC = { "sec" };
    public static string[] UI2P_TIMELEFT = { "Time left" };
    public static string[] UI2P_TOTALPOINTS = { "Total points" };
    public static string[] UI2P_TOUCH = { "Touch here" };
    /// <summary>
    /// Holds the same text as MENU_2PLAY but is a separate array, so each can be changed on its
    /// own.
    /// </summary>
    public static string[] UI2P_UI2PTITLE = { "2 Players" };
}
