/*
 * Keeps a fixed registry of achievements as static fields and finds one by platform social id or
 * by numeric id. The private list property yields every field, and both lookups scan it in that
 * order, returning the first match or null. Because socialId depends on the running platform, a
 * lookup by social id matches the Android ids on Android and "QUEST_<id>" names on other
 * platforms.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class Achievements
{
	/// <summary>
	/// The iterator rebuilds its sequence on each access instead of storing a collection, so each
	/// lookup walks up to all 44 entries. Yield order differs from declaration order below and
	/// decides the result only if two entries matched, where the earlier one yielded would win.
	/// </summary>
	private static IEnumerable<Achievement> list
	{
		get
		{
			yield return Achievements.sly;
			yield return Achievements.precise;
			yield return Achievements.muscular;
			yield return Achievements.veteran;
			yield return Achievements.big_lout;
			yield return Achievements.great_summoner;
			yield return Achievements.amateur;
			yield return Achievements.the_legend_starts_now;
			yield return Achievements.eggs_on_the_plate;
			yield return Achievements.hero;
			yield return Achievements.nimble;
			yield return Achievements.altruistic;
			yield return Achievements.attentive;
			yield return Achievements.with_the_big_boys;
			yield return Achievements.tenacious;
			yield return Achievements.warming_up;
			yield return Achievements.master_of_time;
			yield return Achievements.supreme;
			yield return Achievements.timely;
			yield return Achievements.combattive;
			yield return Achievements.eagle_eye;
			yield return Achievements.empathic;
			yield return Achievements.god;
			yield return Achievements.osamodas_is_that_you;
			yield return Achievements.eco;
			yield return Achievements.incredible;
			yield return Achievements.delicately;
			yield return Achievements.collector;
			yield return Achievements.heads_or_tails;
			yield return Achievements.sylvan_sorcerer;
			yield return Achievements.divine;
			yield return Achievements.poker_face;
			yield return Achievements.natures_champion;
			yield return Achievements.always_a_step_ahead;
			yield return Achievements.performer_of_miracles;
			yield return Achievements.time_to_get_serious;
			yield return Achievements.trader;
			yield return Achievements.blood_rush;
			yield return Achievements.spellbound;
			yield return Achievements.vicious;
			yield return Achievements.berserk;
			yield return Achievements.sneaky;
			yield return Achievements.marathon;
			yield return Achievements.loaded_dice;
			yield break;
		}
	}

	/// <summary>
	/// Uses string.Equals on each entry's socialId, so matching is exact and case-sensitive. Off
	/// Android, passing "QUEST_58" returns sly; on Android the matching Android id is needed
	/// instead. A null or unknown argument matches nothing and returns null.
	/// </summary>
	public static Achievement GetBySocialId(string socialId)
	{
		return Achievements.list.FirstOrDefault((Achievement achievment) => achievment.socialId.Equals(socialId));
	}

	/// <summary>
	/// Linear scan by numeric id: GetById(91) returns great_summoner, while an id with no entry,
	/// such as 0, returns null.
	/// </summary>
	public static Achievement GetById(uint id)
	{
		return Achievements.list.FirstOrDefault((Achievement achievment) => achievment.id == id);
	}

	/// <summary>
	/// Static field initializers run before any static member of the class is first used, so list
	/// never yields an unset entry. No two entries share a numeric id or an Android id.
	/// </summary>
	private static readonly Achievement muscular = new Achievement(669u, "PLAY_GAMES_ACHIEVEMENT_ID_01", 1);

	private static readonly Achievement combattive = new Achievement(89u, "PLAY_GAMES_ACHIEVEMENT_ID_02", 1);

	private static readonly Achievement big_lout = new Achievement(93u, "PLAY_GAMES_ACHIEVEMENT_ID_03", 1);

	private static readonly Achievement heads_or_tails = new Achievement(576u, "PLAY_GAMES_ACHIEVEMENT_ID_04", 1);

	private static readonly Achievement poker_face = new Achievement(39u, "PLAY_GAMES_ACHIEVEMENT_ID_05", 1);

	private static readonly Achievement loaded_dice = new Achievement(13u, "PLAY_GAMES_ACHIEVEMENT_ID_06", 1);

	private static readonly Achievement nimble = new Achievement(964u, "PLAY_GAMES_ACHIEVEMENT_ID_07", 1);

	private static readonly Achievement precise = new Achievement(18u, "PLAY_GAMES_ACHIEVEMENT_ID_08", 1);

	private static readonly Achievement eagle_eye = new Achievement(10u, "PLAY_GAMES_ACHIEVEMENT_ID_09", 1);

	private static readonly Achievement empathic = new Achievement(709u, "PLAY_GAMES_ACHIEVEMENT_ID_10", 1);

	private static readonly Achievement attentive = new Achievement(76u, "PLAY_GAMES_ACHIEVEMENT_ID_11", 1);

	private static readonly Achievement altruistic = new Achievement(45u, "PLAY_GAMES_ACHIEVEMENT_ID_12", 1);

	private static readonly Achievement tenacious = new Achievement(180u, "PLAY_GAMES_ACHIEVEMENT_ID_13", 1);

	private static readonly Achievement berserk = new Achievement(20u, "PLAY_GAMES_ACHIEVEMENT_ID_14", 1);

	private static readonly Achievement blood_rush = new Achievement(56u, "PLAY_GAMES_ACHIEVEMENT_ID_15", 1);

	private static readonly Achievement eco = new Achievement(413u, "PLAY_GAMES_ACHIEVEMENT_ID_16", 1);

	private static readonly Achievement natures_champion = new Achievement(14u, "PLAY_GAMES_ACHIEVEMENT_ID_17", 1);

	private static readonly Achievement sylvan_sorcerer = new Achievement(30u, "PLAY_GAMES_ACHIEVEMENT_ID_18", 1);

	private static readonly Achievement sneaky = new Achievement(177u, "PLAY_GAMES_ACHIEVEMENT_ID_19", 1);

	private static readonly Achievement vicious = new Achievement(24u, "PLAY_GAMES_ACHIEVEMENT_ID_20", 1);

	private static readonly Achievement sly = new Achievement(58u, "PLAY_GAMES_ACHIEVEMENT_ID_21", 1);

	private static readonly Achievement timely = new Achievement(526u, "PLAY_GAMES_ACHIEVEMENT_ID_22", 1);

	private static readonly Achievement always_a_step_ahead = new Achievement(42u, "PLAY_GAMES_ACHIEVEMENT_ID_23", 1);

	private static readonly Achievement master_of_time = new Achievement(47u, "PLAY_GAMES_ACHIEVEMENT_ID_24", 1);

	private static readonly Achievement hero = new Achievement(55u, "PLAY_GAMES_ACHIEVEMENT_ID_25", 1);

	private static readonly Achievement god = new Achievement(8u, "PLAY_GAMES_ACHIEVEMENT_ID_26", 1);

	private static readonly Achievement eggs_on_the_plate = new Achievement(569u, "PLAY_GAMES_ACHIEVEMENT_ID_27", 1);

	private static readonly Achievement delicately = new Achievement(550u, "PLAY_GAMES_ACHIEVEMENT_ID_28", 1);

	private static readonly Achievement spellbound = new Achievement(120u, "PLAY_GAMES_ACHIEVEMENT_ID_29", 1);

	private static readonly Achievement performer_of_miracles = new Achievement(2u, "PLAY_GAMES_ACHIEVEMENT_ID_30", 1);

	private static readonly Achievement osamodas_is_that_you = new Achievement(396u, "PLAY_GAMES_ACHIEVEMENT_ID_31", 1);

	/// <summary>
	/// The only entry with a step other than 1; its value of 10 is exposed through the step
	/// property.
	/// </summary>
	private static readonly Achievement great_summoner = new Achievement(91u, "PLAY_GAMES_ACHIEVEMENT_ID_32", 10);

	private static readonly Achievement warming_up = new Achievement(110u, "PLAY_GAMES_ACHIEVEMENT_ID_33", 1);

	private static readonly Achievement marathon = new Achievement(374u, "PLAY_GAMES_ACHIEVEMENT_ID_34", 1);

	private static readonly Achievement incredible = new Achievement(75u, "PLAY_GAMES_ACHIEVEMENT_ID_35", 1);

	private static readonly Achievement divine = new Achievement(16u, "PLAY_GAMES_ACHIEVEMENT_ID_36", 1);

	private static readonly Achievement supreme = new Achievement(63u, "PLAY_GAMES_ACHIEVEMENT_ID_37", 1);

	private static readonly Achievement with_the_big_boys = new Achievement(90u, "PLAY_GAMES_ACHIEVEMENT_ID_38", 1);

	private static readonly Achievement time_to_get_serious = new Achievement(73u, "PLAY_GAMES_ACHIEVEMENT_ID_39", 1);

	private static readonly Achievement the_legend_starts_now = new Achievement(80u, "PLAY_GAMES_ACHIEVEMENT_ID_40", 1);

	private static readonly Achievement amateur = new Achievement(70u, "PLAY_GAMES_ACHIEVEMENT_ID_41", 1);

	private static readonly Achievement trader = new Achievement(33u, "PLAY_GAMES_ACHIEVEMENT_ID_42", 1);

	private static readonly Achievement collector = new Achievement(49u, "PLAY_GAMES_ACHIEVEMENT_ID_43", 1);

	private static readonly Achievement veteran = new Achievement(513u, "PLAY_GAMES_ACHIEVEMENT_ID_44", 1);
}
