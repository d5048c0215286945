/// <summary>
/// Static table of string constants, one per achievement or leaderboard name, giving code a single
/// place to look up each id. Every entry is a const, so C# copies its value into each caller at
/// compile time, and a changed value reaches other assemblies only once they are rebuilt. The list
/// holds 80 entries: six leaderboard ids and 74 achievement ids. They are in no sorted order, so a
/// new entry can go anywhere, but each name must stay unique within the class.
/// </summary>
public static class GPGSIds
{
    /// <summary>
    /// Nothing here checks or derives the value strings, so a mistyped value still compiles and
    /// only shows up where it is used.
    /// </summary>
    public const string achievement_young_defender = "CgkIzdjKgP4OEAIQJA";
    /// <summary>
    /// The twelve first_fire_mN_best_badge entries, m1 through m12, are scattered through the list
    /// rather than grouped, so search by suffix when adding or checking one.
    /// </summary>
    public const string achievement_first_fire_m1_best_badge = "CgkIzdjKgP4OEAIQRg";
    public const string achievement_steel_reaper = "CgkIzdjKgP4OEAIQFQ";
    public const string achievement_first_fire_m11_best_badge = "CgkIzdjKgP4OEAIQUA";
    public const string achievement_master_gunner = "CgkIzdjKgP4OEAIQOQ";
    /// <summary>
    /// One of 18 rank-named achievement ids, from achievement_private up to
    /// achievement_general_of_the_army, which are spread through the list out of rank order.
    /// </summary>
    public const string achievement_second_lieutenant = "CgkIzdjKgP4OEAIQWQ";
    /// <summary>
    /// Leaderboard entries carry the leaderboard_ prefix. The double underscore in this and other
    /// names is part of the identifier as written, so references must match it exactly.
    /// </summary>
    public const string leaderboard_factory__best_score = "CgkIzdjKgP4OEAIQHQ";
    public const string achievement_technical_sergeant = "CgkIzdjKgP4OEAIQVg";
    public const string achievement_master_sergeant = "CgkIzdjKgP4OEAIQWA";
    public const string achievement_dragon_spirit = "CgkIzdjKgP4OEAIQQQ";
    /// <summary>
    /// One of two leaderboards whose name does not end in __best_score; the other is
    /// leaderboard_best_total_score.
    /// </summary>
    public const string leaderboard_total_destroyed = "CgkIzdjKgP4OEAIQHw";
    public const string achievement_veteran = "CgkIzdjKgP4OEAIQNw";
    /// <summary>
    /// first_fire__break_point and first_fire__victory are separate from the numbered first_fire_mN
    /// badge entries, despite the shared prefix.
    /// </summary>
    public const string achievement_first_fire__break_point = "CgkIzdjKgP4OEAIQFw";
    public const string achievement_first_fire_m2_best_badge = "CgkIzdjKgP4OEAIQRw";
    public const string achievement_general_of_the_army = "CgkIzdjKgP4OEAIQYw";
    public const string achievement_first_sergeant = "CgkIzdjKgP4OEAIQVw";
    public const string achievement_brigadier_general = "CgkIzdjKgP4OEAIQXw";
    public const string achievement_radio_operator_master = "CgkIzdjKgP4OEAIQOA";
    public const string achievement_first_fire_m9_best_badge = "CgkIzdjKgP4OEAIQTg";
    public const string achievement_corporal = "CgkIzdjKgP4OEAIQUw";
    public const string achievement_battlefield_engineer = "CgkIzdjKgP4OEAIQLA";
    public const string achievement_luck_and_knowledge = "CgkIzdjKgP4OEAIQPA";
    public const string achievement_destroyer = "CgkIzdjKgP4OEAIQNA";
    public const string achievement_first_fire_m3_best_badge = "CgkIzdjKgP4OEAIQSA";
    public const string achievement_support_collector = "CgkIzdjKgP4OEAIQMQ";
    public const string achievement_heavy_metal_fortress = "CgkIzdjKgP4OEAIQRQ";
    public const string achievement_first_fire_m4_best_badge = "CgkIzdjKgP4OEAIQSQ";
    public const string achievement_initial_crop = "CgkIzdjKgP4OEAIQIQ";
    public const string achievement_first_fire_m12_best_badge = "CgkIzdjKgP4OEAIQUQ";
    public const string leaderboard_winter_fortress__best_score = "CgkIzdjKgP4OEAIQHA";
    public const string achievement_effective_fighter = "CgkIzdjKgP4OEAIQOg";
    public const string achievement_hell_barrage = "CgkIzdjKgP4OEAIQLw";
    public const string achievement_fighter = "CgkIzdjKgP4OEAIQIw";
    public const string achievement_commander = "CgkIzdjKgP4OEAIQFA";
    public const string achievement_master_of_fire = "CgkIzdjKgP4OEAIQLg";
    public const string achievement_private = "CgkIzdjKgP4OEAIQUg";
    public const string leaderboard_desert_storm__best_score = "CgkIzdjKgP4OEAIQGw";
    public const string achievement_general = "CgkIzdjKgP4OEAIQYg";
    public const string achievement_first_fire_m10_best_badge = "CgkIzdjKgP4OEAIQTw";
    public const string achievement_major_general = "CgkIzdjKgP4OEAIQYA";
    public const string achievement_enemy_fear = "CgkIzdjKgP4OEAIQKA";
    public const string achievement_first_fire__victory = "CgkIzdjKgP4OEAIQGA";
    public const string achievement_lieutenant_colonel = "CgkIzdjKgP4OEAIQXQ";
    public const string achievement_master_survivor = "CgkIzdjKgP4OEAIQKw";
    public const string achievement_cannon_feeder = "CgkIzdjKgP4OEAIQKg";
    public const string achievement_master_of_eagles = "CgkIzdjKgP4OEAIQQw";
    public const string achievement_colonel = "CgkIzdjKgP4OEAIQXg";
    public const string achievement_terminator = "CgkIzdjKgP4OEAIQGQ";
    public const string achievement_expert_of_aiming = "CgkIzdjKgP4OEAIQOw";
    public const string achievement_sergeant = "CgkIzdjKgP4OEAIQVA";
    public const string achievement_scrapyard_master = "CgkIzdjKgP4OEAIQKQ";
    public const string achievement_spotter = "CgkIzdjKgP4OEAIQMw";
    public const string achievement_iron_fist = "CgkIzdjKgP4OEAIQPg";
    public const string achievement_master_defender = "CgkIzdjKgP4OEAIQMg";
    public const string leaderboard_village__best_score = "CgkIzdjKgP4OEAIQGg";
    public const string achievement_demolition_expert = "CgkIzdjKgP4OEAIQEw";
    public const string achievement_captain = "CgkIzdjKgP4OEAIQWw";
    public const string achievement_first_lieutenant = "CgkIzdjKgP4OEAIQWg";
    public const string achievement_first_fire_m5_best_badge = "CgkIzdjKgP4OEAIQSg";
    public const string achievement_major = "CgkIzdjKgP4OEAIQXA";
    public const string achievement_first_wrecks = "CgkIzdjKgP4OEAIQIg";
    public const string achievement_gunner = "CgkIzdjKgP4OEAIQNQ";
    public const string achievement_bombs_on_way = "CgkIzdjKgP4OEAIQIA";
    public const string achievement_armor_piercing_expert = "CgkIzdjKgP4OEAIQLQ";
    public const string achievement_armed_harvester = "CgkIzdjKgP4OEAIQNg";
    public const string achievement_lieutenant_general = "CgkIzdjKgP4OEAIQYQ";
    public const string achievement_first_fire_m6_best_badge = "CgkIzdjKgP4OEAIQSw";
    public const string achievement_ambusher = "CgkIzdjKgP4OEAIQJg";
    public const string achievement_bonus_expert = "CgkIzdjKgP4OEAIQMA";
    public const string achievement_sower_of_splinters = "CgkIzdjKgP4OEAIQPw";
    public const string achievement_armor_breaker = "CgkIzdjKgP4OEAIQQA";
    public const string achievement_first_fire_m8_best_badge = "CgkIzdjKgP4OEAIQTQ";
    public const string achievement_staff_sergeant = "CgkIzdjKgP4OEAIQVQ";
    public const string achievement_indestructible = "CgkIzdjKgP4OEAIQRA";
    public const string achievement_sacred_thunder = "CgkIzdjKgP4OEAIQQg";
    public const string achievement_first_fire_m7_best_badge = "CgkIzdjKgP4OEAIQTA";
    /// <summary>
    /// A separate id from achievement_terminator: the _2 suffix makes a distinct constant, not an
    /// alias.
    /// </summary>
    public const string achievement_terminator_2 = "CgkIzdjKgP4OEAIQPQ";
    /// <summary>
    /// Sixth and last leaderboard constant in the list.
    /// </summary>
    public const string leaderboard_best_total_score = "CgkIzdjKgP4OEAIQHg";
    public const string achievement_first_wave_survivor = "CgkIzdjKgP4OEAIQJQ";
    public const string achievement_radio_operator = "CgkIzdjKgP4OEAIQJw";
}
