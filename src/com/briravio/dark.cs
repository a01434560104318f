/*
 * Defines string constants that give the identifiers for twenty achievements and seven
 * leaderboards, so callers refer to each by a fixed name instead of a literal. Because they are
 * const, other assemblies copy the values in when they compile, so changing a value means
 * rebuilding those callers too.
 */
namespace com.briravio {
    /// <summary>
    /// Being static, the class is never instantiated, and every member is read as dark.name.
    /// </summary>
    public static class dark {
        /// <summary>
        /// Achievements come in families with tier suffixes i, ii and iii, listed in no set order.
        /// </summary>
        public const string achievement_knight_ii = "YOUR_ACHIEVEMENT_ID_KNIGHT_II";
        public const string achievement_bounty_hunter_ii = "YOUR_ACHIEVEMENT_ID_BOUNTY_HUNTER_II";
        public const string achievement_baron_ii = "YOUR_ACHIEVEMENT_ID_BARON_II";
        public const string achievement_freshman_ii = "YOUR_ACHIEVEMENT_ID_FRESHMAN_II";
        /// <summary>
        /// Leaderboard identifiers are mixed in among the achievements and use a separate
        /// leaderboard_ prefix.
        /// </summary>
        public const string leaderboard_cat_lady = "YOUR_LEADERBOARD_ID_CAT_LADY";
        public const string achievement_knight_i = "YOUR_ACHIEVEMENT_ID_KNIGHT_I";
        public const string achievement_bounty_hunter_i = "YOUR_ACHIEVEMENT_ID_BOUNTY_HUNTER_I";
        public const string leaderboard_world_boss = "YOUR_LEADERBOARD_ID_WORLD_BOSS";
        public const string achievement_duke_iii = "YOUR_ACHIEVEMENT_ID_DUKE_III";
        public const string achievement_bounty_hunter_iii = "YOUR_ACHIEVEMENT_ID_BOUNTY_HUNTER_III";
        public const string leaderboard_sword_master = "YOUR_LEADERBOARD_ID_SWORD_MASTER";
        /// <summary>
        /// Warlord has only tiers i and ii here, unlike the other achievement families, which each
        /// have three.
        /// </summary>
        public const string achievement_warlord_ii = "YOUR_ACHIEVEMENT_ID_WARLORD_II";
        public const string leaderboard_the_albino = "YOUR_LEADERBOARD_ID_THE_ALBINO";
        public const string achievement_warlord_i = "YOUR_ACHIEVEMENT_ID_WARLORD_I";
        public const string leaderboard_dragon_slayer = "YOUR_LEADERBOARD_ID_DRAGON_SLAYER";
        public const string achievement_duke_i = "YOUR_ACHIEVEMENT_ID_DUKE_I";
        public const string achievement_baron_i = "YOUR_ACHIEVEMENT_ID_BARON_I";
        public const string achievement_knight_iii = "YOUR_ACHIEVEMENT_ID_KNIGHT_III";
        public const string achievement_apprentice_ii = "YOUR_ACHIEVEMENT_ID_APPRENTICE_II";
        public const string achievement_duke_ii = "YOUR_ACHIEVEMENT_ID_DUKE_II";
        public const string achievement_baron_iii = "YOUR_ACHIEVEMENT_ID_BARON_III";
        public const string achievement_apprentice_iii = "YOUR_ACHIEVEMENT_ID_APPRENTICE_III";
        public const string leaderboard_battle_mage = "YOUR_LEADERBOARD_ID_BATTLE_MAGE";
        public const string achievement_apprentice_i = "YOUR_ACHIEVEMENT_ID_APPRENTICE_I";
        public const string achievement_freshman_iii = "YOUR_ACHIEVEMENT_ID_FRESHMAN_III";
        public const string achievement_freshman_i = "YOUR_ACHIEVEMENT_ID_FRESHMAN_I";
        public const string leaderboard_overall_best = "YOUR_LEADERBOARD_ID_OVERALL_BEST";
    }
}
