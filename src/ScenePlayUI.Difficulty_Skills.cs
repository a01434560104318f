/*
 * Handles the world-map difficulty confirmation popup and the skill selection panel of the play
 * scene. Choosing a difficulty copies its gold, XP, luck and monster stat multipliers from the
 * RzConst tables into rzkSlot, then refreshes the labels in the device language: Thai, Indonesian
 * or Traditional Chinese, with English for any other language. Skills are chosen per colour into
 * rzkSlot.SELECTED_SKILL_IDX, gated by the levels in SKILL_UNLOCK_LV. ShowSelectedSkills redraws
 * the names from that array, so it runs both when the panel opens and after each accepted choice.
 */
using UnityEngine;

public partial class ScenePlayUI : Singleton<ScenePlayUI>
{
	#region WORLD MAP

	public void TogglePanelWorldMapConfirm (bool flag, int stageIdx = 0)
	{
		NGUITools.SetActive (panelWorldMapConfirm, flag);
		// IsPanelOn follows the flag both when opening and when closing.
		IsPanelOn = flag;

		if (flag == true) {
			// The sprite names are 1-based, so difficulty index 0 shows "difficulty_1".
			sprSelectedDifficulty.spriteName = string.Format ("difficulty_{0}", rzkSlot.CURRENT_DIFF_HUNTER + 1);

			if (Application.systemLanguage == SystemLanguage.Thai) {
				lblSelectedDifficultyInPopup.text = string.Format ("ความยาก: [ffb800] {0}", RzConst.difficulty_thai [rzkSlot.CURRENT_DIFF_HUNTER]);
			} else if (Application.systemLanguage == SystemLanguage.Indonesian) {
				lblSelectedDifficultyInPopup.text = string.Format ("kesulitan: [ffb800] {0}", RzConst.difficulty_ind [rzkSlot.CURRENT_DIFF_HUNTER]);
			} else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
				lblSelectedDifficultyInPopup.text = string.Format ("困難: [ffb800] {0}", RzConst.difficulty_tw [rzkSlot.CURRENT_DIFF_HUNTER]);
			} else {
				lblSelectedDifficultyInPopup.text = string.Format ("Difficulty: [ffb800] {0}", RzConst.difficulty_eng [rzkSlot.CURRENT_DIFF_HUNTER]);
			}
		}
	}

	/// <summary>
	/// diffIdx indexes every RzConst difficulty table, the five multiplier tables and the four name
	/// tables, so it must be in range for all of them.
	/// </summary>
	public void SelectDifficulty (int diffIdx)
	{
		rzkSlot.CURRENT_DIFF_HUNTER = diffIdx;

		rzkSlot.DIFF_BUFF_GOLD_BOOST = RzConst.DIFF_GOLD_BOOST[diffIdx];
		rzkSlot.DIFF_BUFF_XP_BOOST = RzConst.DIFF_XP_BOOST[diffIdx];
		rzkSlot.DIFF_BUFF_LUCK_BOOST = RzConst.DIFF_LUCK_BOOST[diffIdx];

		rzkSlot.DIFF_STAT_MOB_HP = RzConst.DIFF_STAT_MOB_HP[diffIdx];
		rzkSlot.DIFF_STAT_MOB_ATK = RzConst.DIFF_STAT_MOB_ATK[diffIdx];

		if (Application.systemLanguage == SystemLanguage.Thai) {
			lblSelectedDifficulty.text = RzConst.difficulty_thai [diffIdx];
			// The popup label is rewritten here as well, so it already matches the new choice when
			// the popup is shown again.
			lblSelectedDifficultyInPopup.text = string.Format ("ความยาก: [ffb800] {0}", RzConst.difficulty_thai [rzkSlot.CURRENT_DIFF_HUNTER]);
			// Each boost is multiplied by 100 for display, so a table value of 0.25 reads "+25%".
			lblSelectedAdvantage.text = string.Format ("XP +{0}%, ทอง +{1}%\nโชค +{2}%", RzConst.DIFF_XP_BOOST [diffIdx] * 100, RzConst.DIFF_GOLD_BOOST [diffIdx] * 100, RzConst.DIFF_LUCK_BOOST [diffIdx] * 100);
		} else if (Application.systemLanguage == SystemLanguage.Indonesian) {
			lblSelectedDifficulty.text = RzConst.difficulty_ind [diffIdx];
			lblSelectedDifficultyInPopup.text = string.Format ("kesulitan: [ffb800] {0}", RzConst.difficulty_ind [rzkSlot.CURRENT_DIFF_HUNTER]);
			lblSelectedAdvantage.text = string.Format ("XP +{0}%, emas +{1}%\nkeberuntungan +{2}%", RzConst.DIFF_XP_BOOST [diffIdx] * 100, RzConst.DIFF_GOLD_BOOST [diffIdx] * 100, RzConst.DIFF_LUCK_BOOST [diffIdx] * 100);
		} else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
			lblSelectedDifficulty.text = RzConst.difficulty_tw [diffIdx];
			lblSelectedDifficultyInPopup.text = string.Format ("困難: [ffb800] {0}", RzConst.difficulty_tw [rzkSlot.CURRENT_DIFF_HUNTER]);
			lblSelectedAdvantage.text = string.Format ("XP +{0}%, 金 +{1}%\n運氣 +{2}%", RzConst.DIFF_XP_BOOST [diffIdx] * 100, RzConst.DIFF_GOLD_BOOST [diffIdx] * 100, RzConst.DIFF_LUCK_BOOST [diffIdx] * 100);
		} else {
			lblSelectedDifficulty.text = RzConst.difficulty_eng [diffIdx];
			lblSelectedDifficultyInPopup.text = string.Format ("Difficulty: [ffb800] {0}", RzConst.difficulty_eng [rzkSlot.CURRENT_DIFF_HUNTER]);
			lblSelectedAdvantage.text = string.Format ("XP +{0}%, Gold +{1}%\nHigh Class Drop +{2}%", RzConst.DIFF_XP_BOOST [diffIdx] * 100, RzConst.DIFF_GOLD_BOOST [diffIdx] * 100, RzConst.DIFF_LUCK_BOOST [diffIdx] * 100);
		}
	}

	#endregion

	#region SKILLS

	public void TogglePanelSkills (bool flag)
	{
		// The names are refreshed before the toggle, on closing as well as on opening.
		ShowSelectedSkills ();
		TogglePanelOverMap (panelSkills, flag);
	}

	// The four skills of each colour open at these levels.
	private static readonly int[] SKILL_UNLOCK_LV = { 1, 20, 50, 100 };

	private int SkillLv ()
	{
		// Integer division gives one step per 20 levels: LV 0 to 19 gives 1, LV 20 to 39 gives 2,
		// and LV 45 gives 3.
		return 1 + rzkSlot.LV / 20;
	}

	/// <summary>
	/// A skill's name in the device language; skills are numbered passive, blue, green, purple,
	/// red, four each.
	/// </summary>
	private static string SkillName (int skillIdx)
	{
		if (Application.systemLanguage == SystemLanguage.Thai) {
			return RzConst.SKILL_NAME_TH [skillIdx];
		} else if (Application.systemLanguage == SystemLanguage.Indonesian) {
			return RzConst.SKILL_NAME_IND [skillIdx];
		} else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
			return RzConst.SKILL_NAME_TW [skillIdx];
		}
		return RzConst.SKILL_NAME_ENG [skillIdx];
	}

	private void ShowSelectedSkills ()
	{
		for (int colour = 0; colour < lblSkillSelected.Length; colour++) {
			int idx = rzkSlot.SELECTED_SKILL_IDX [colour];
			// An index of 0 means nothing is chosen. Otherwise the index is 1-based within the
			// colour; for example, colour 2 with index 3 gives 2*4+3-1 = 10.
			lblSkillSelected [colour].text = idx == 0 ? "-" : SkillName (colour * 4 + idx - 1);
		}
	}

	/// <summary>
	/// The level just reached opens the next skill of every colour.
	/// </summary>
	private void ShowSkillUnlock ()
	{
		// IndexOf returns -1 unless LV equals a threshold exactly. The tier > 0 test also skips
		// level 1, so only levels 20, 50 and 100 trigger this, passing 5, 6 or 7 as the first
		// argument.
		int tier = System.Array.IndexOf (SKILL_UNLOCK_LV, rzkSlot.LV);
		if (tier > 0) {
			myAHL.showSkillUnlock (4 + tier, 1, tier);
			EnableSkillNButton (true);
		}
	}

	/// <summary>
	/// Chooses the skill of a colour (0 passive, 1 blue to 4 red), once its level is reached.
	/// </summary>
	private bool SetSkill (int colour, int idx)
	{
		// idx counts from 1, so idx 3 needs SKILL_UNLOCK_LV[2], which is level 50.
		if (rzkSlot.LV < SKILL_UNLOCK_LV [idx - 1]) {
			Singleton<ScenePlaySFX>.Instance.Play_VOICE (RzConst.VOICE_TAG.IMPOSSIBLE_F);
			// The same required level is formatted into each of the five language strings.
			TogglePanelToast (true, string.Format ("Lv.{0} 이상 가능", SKILL_UNLOCK_LV [idx - 1]), string.Format ("Lv.{0} is required", SKILL_UNLOCK_LV [idx - 1]),
				string.Format ("ต้องใช้ Lv.{0}", SKILL_UNLOCK_LV [idx - 1]), string.Format ("Lv.{0} diperlukan", SKILL_UNLOCK_LV [idx - 1]), string.Format ("需要Lv.{0}", SKILL_UNLOCK_LV [idx - 1]));
			return false;
		}
		// The choice is stored only after the level check passes; a refused choice leaves the
		// previous one in place.
		rzkSlot.SELECTED_SKILL_IDX [colour] = idx;
		ShowSelectedSkills ();
		return true;
	}

	/// <summary>
	/// The passive skill lowers the mana of every skill by its value.
	/// </summary>
	public void SetSkill_Passive (int idx)
	{
		if (SetSkill (0, idx)) {
			// The mana reduction is computed here only when the passive is chosen, from the chosen
			// index and the current SkillLv.
			rzkSlot.PASSIVE_MANA_REDUCE = Balance.Get_PassiveSkill (idx, SkillLv ());
		}
	}

	public void SetSkill_Blue (int idx)
	{
		// The colour comes from the enum's integer value, so that value must line up with the
		// slots of SELECTED_SKILL_IDX and lblSkillSelected.
		SetSkill ((int)RzConst.ACTIVE_SKILL_TYPE.BLUE, idx);
	}

	public void SetSkill_Green (int idx)
	{
		SetSkill ((int)RzConst.ACTIVE_SKILL_TYPE.GREEN, idx);
	}

	public void SetSkill_Purple (int idx)
	{
		SetSkill ((int)RzConst.ACTIVE_SKILL_TYPE.PURPLE, idx);
	}

	public void SetSkill_Red (int idx)
	{
		SetSkill ((int)RzConst.ACTIVE_SKILL_TYPE.RED, idx);
	}

	public void TogglePanelSkillsDO ()
	{
		// The closing path re-enables the joystick, shuts down the panel's mover component and
		// fades out the shadow.
		EnableJoystick (true);
		panelSkills.GetComponent<DtMove_Bottom_Skills>().Shutdown();
		goShadow.GetComponent<Tw_Alpha> ().HideTween ();
	}

	#endregion

}
