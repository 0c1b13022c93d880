/// <summary>
/// The game's fixed rules and constants.
/// </summary>
public static class WorldRule
{
    /// <summary>
    /// All of these are static fields, neither const nor readonly, so any code may reassign them at
    /// run time and every later reader sees the new value.
    /// </summary>
    public static long player_verification_code_time = 60;
    public static int equip_max_upgrade_starts = 5;
    public static float initial_HP = 10;
    public static float initial_ATK = 2;
    public static float initial_MP = 2;
    public static float initial_DEF = 1;
    public static float initial_coolDown = 3;
    /// <summary>
    /// A float literal needs the f suffix; 0.99 alone is a double and would not compile here.
    /// </summary>
    public static float initial_coolDownAdd = 0.99f;
    public static float initial_dodge = 0.995f;
    public static int card_change_name_cost = 50;
    public static float card_revival_time_coefficient = 0.5f;
    public static int pvp_find_enemy_cost = 100;
    public static int find_enemy_time_min = 2;
    public static int find_enemy_time_max = 5;
    public static string main_bbsBtn_link = "https://bbs.example.com/";
    public static int Topup_firsttime = 1;
}
