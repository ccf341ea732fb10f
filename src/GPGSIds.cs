/*
 * Gathers the string identifiers for achievements and for the dino-killed leaderboard as named
 * constants, so that calling code refers to each one by field name rather than by text. Being
 * const, each value is copied into callers when they compile, so editing one takes effect only
 * after those callers are rebuilt.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.UI;

public static class GPGSIds
{
    public const string achievement_m64 = "YOUR_ACHIEVEMENT_ID_M64";
    public const string achievement_bfg = "YOUR_ACHIEVEMENT_ID_BFG";
    public const string achievement_slugger = "YOUR_ACHIEVEMENT_ID_SLUGGER";
    public const string achievement_hmg = "YOUR_ACHIEVEMENT_ID_HMG";
    public const string achievement_scar = "YOUR_ACHIEVEMENT_ID_SCAR";
    public const string achievement_qk = "YOUR_ACHIEVEMENT_ID_QK";
    public const string achievement_smg3 = "YOUR_ACHIEVEMENT_ID_SMG3";
    public const string achievement_shortgun = "YOUR_ACHIEVEMENT_ID_SHORTGUN";
    public const string achievement_flamer = "YOUR_ACHIEVEMENT_ID_FLAMER";
    public const string achievement_crosbow = "YOUR_ACHIEVEMENT_ID_CROSBOW";
    public const string achievement_desert_levels = "YOUR_ACHIEVEMENT_ID_DESERT_LEVELS";
    public const string achievement_sniper = "YOUR_ACHIEVEMENT_ID_SNIPER";
    public const string achievement_rpg = "YOUR_ACHIEVEMENT_ID_RPG";
    public const string achievement_shortgun2 = "YOUR_ACHIEVEMENT_ID_SHORTGUN2";
    public const string achievement_pdr = "YOUR_ACHIEVEMENT_ID_PDR";
    /// <summary>
    /// The only leaderboard entry here; every other constant is an achievement identifier.
    /// </summary>
    public const string leaderboard_dino_killed = "YOUR_LEADERBOARD_ID_DINO_KILLED";
    public const string achievement_25_levlels = "YOUR_ACHIEVEMENT_ID_25_LEVELS";
    public const string achievement_forest_levels = "YOUR_ACHIEVEMENT_ID_FOREST_LEVELS";
    public const string achievement_am_rifle = "YOUR_ACHIEVEMENT_ID_AM_RIFLE";
}
