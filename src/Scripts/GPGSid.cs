/*
 * Holds public string constants used as identifiers, one for each place-named achievement and one
 * for a leaderboard. The class is static, with no methods or mutable state, so there is no setup
 * and no call order to respect.
 */
namespace Scripts {
    /// <summary>
    /// Each value is a const, so it is copied into every assembly that references it at compile
    /// time; changing a value means rebuilding those callers too.
    /// </summary>
    public static class GPGSid {
        public const string achievement_pattaya = "<ACHIEVEMENT_ID_PATTAYA>";
        public const string achievement_bandung = "<ACHIEVEMENT_ID_BANDUNG>";
        public const string achievement_bangalore = "<ACHIEVEMENT_ID_BANGALORE>";
        public const string achievement_selangor = "<ACHIEVEMENT_ID_SELANGOR>";
        public const string achievement_california = "<ACHIEVEMENT_ID_CALIFORNIA>";
        public const string achievement_cristaler = "<ACHIEVEMENT_ID_CRISTALER>";
        public const string achievement_london = "<ACHIEVEMENT_ID_LONDON>";
        public const string achievement_cucuta = "<ACHIEVEMENT_ID_CUCUTA>";
        public const string achievement_jakarta = "<ACHIEVEMENT_ID_JAKARTA>";
        public const string achievement_tokyo = "<ACHIEVEMENT_ID_TOKYO>";
        public const string achievement_kuala_lumpur = "<ACHIEVEMENT_ID_KUALA_LUMPUR>";
        public const string achievement_kyoto = "<ACHIEVEMENT_ID_KYOTO>";
        public const string achievement_beijing = "<ACHIEVEMENT_ID_BEIJING>";
        public const string achievement_paris = "<ACHIEVEMENT_ID_PARIS>";
        public const string achievement_chennai = "<ACHIEVEMENT_ID_CHENNAI>";
        public const string achievement_jingzhou = "<ACHIEVEMENT_ID_JINGZHOU>";
        public const string achievement_versailles = "<ACHIEVEMENT_ID_VERSAILLES>";
        public const string achievement_bangkok = "<ACHIEVEMENT_ID_BANGKOK>";
        /// <summary>
        /// This is the only leaderboard_ entry among the achievement_ ones; its position in the
        /// list does not affect any value.
        /// </summary>
        public const string leaderboard_world_championship_racing = "<LEADERBOARD_ID_WORLD_CHAMPIONSHIP_RACING>";
        public const string achievement_wiltshire = "<ACHIEVEMENT_ID_WILTSHIRE>";
        public const string achievement_newyork = "<ACHIEVEMENT_ID_NEWYORK>";
        /// <summary>
        /// A new identifier only needs another public const string here, following the same prefix
        /// convention.
        /// </summary>
        public const string achievement_delhi = "<ACHIEVEMENT_ID_DELHI>";
    }
}
