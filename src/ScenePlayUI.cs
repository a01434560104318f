/*
 * Runs the play scene's HUD and town dialogs: it loads the character's stats and place when the
 * scene starts, opens and closes the NPC, quest and special-mask panels, and applies their trades
 * to the stored counts. Most panels open through the same steps: the monster radar is locked, the
 * joystick is hidden, IsPanelOn is set, and the shadow is placed just under the panel's depth.
 * Each matching ...DO method closes its panel: it re-enables the joystick, runs the panel's
 * Shutdown and fades the shadow out. Purchases pass through Spend or SpendRuby and return early
 * when those fail. Quest progress is shared through rzkCommon's QUEST_VALUE and QUEST_LV arrays,
 * and the tempLock latch keeps completion to one notification at a time.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using CreativeSpore;
using CreativeSpore.SmartColliders;
using DarkTonic.MasterAudio;
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ScenePlayUI : Singleton<ScenePlayUI>
{
	/// <summary>
	/// rzkSlot holds the character's own values as this class reads them: HP, MP, LV, boss hunt
	/// marks, devil flags, jobs and the chosen dark level. Awake fills this field and the four
	/// after it.
	/// </summary>
	public RzkSlot rzkSlot;
	/// <summary>
	/// rzkCommon holds the shared counts: materials, rubies (GEMSTONE), potions, quests, gear
	/// tickets, special masks, the artisan level and which dark levels are open.
	/// </summary>
	public RzkCommon rzkCommon;
	public AHL myAHL;
	public SceneStage1BGM sceneStageBGM;
	public RzIAP rzIAP;
	public GameObject goCharacter;
	public GameObject goShadow;
	public GameObject goJoystick;
	public GameObject goHUDButtons;
	public GameObject goHUDShowButton;
	public GameObject goQuestN, goSkillN, goInventoryRN;
	public GameObject goToast;
	public UILabel lblToast;
	public GameObject goStarBright;
	public Shake shake;
	public CharacterSkinLoader skinLoader;

	// The counters of the HUD.
	public UILabel lblGold, lblRuby, lblMask, lblKey, lblBone;
	public UILabel lblCharLV, lblCharHP, lblCharMP;
	public UISprite sprCharXP, sprCharHP, sprCharMP;
	public GameObject[] goEventLetter;

	// The panels.
	public GameObject panelBack, panelCover, panelRecovery, panelAskReview, panelLoading, panelGuide;
	public GameObject panelQuest, panelShop, panelSkills, panelSpecialMask, panelResearch;
	public GameObject panelNPCHunter, panelNPCSynthesis, panelNPCExchange, panelNPCArtisan, panelNPCAssassin;
	public GameObject panelNPCPotion, panelNPCTheDark, panelNPCTutorial, panelNPCWeapon, panelNPCWheel;
	public GameObject panelWorldMap, panelWorldMapConfirm, panelAct2Diff, panelWorldBoss;
	public GameObject panelInvenL, panelInvenR, panelInvenCommon, panelInvenLGear, panelInvenRGear;
	public GameObject panelSellAll, panelSalvageAll, panelSellSalvageWarning;
	public GameObject panelEquipUpgrade, panelEquipLevelUp, panelEquipHellUp, panelEquipChange, panelSetFX;
	public GameObject panelBattle, panelBattleResult, panelBattleQuit, panelGameOver;
	/// <summary>
	/// Set to true by each panel that opens over the map, and set back to false when that panel's
	/// toggle is called with false.
	/// </summary>
	public bool IsPanelOn;

	// NPC panels.
	public GameObject[] goNPCHunterButton;
	public UILabel lblNPCHunterNote, lblNPCTutorialNote, lblNPCAssassinNote;
	public UILabel lblNPCExchangeGoldAmount, lblNPCPotionAmount;
	public UILabel[] lblNPCChangeMaterial;
	public UILabel lblNPCArtisanInfo, lblNPCPotionPrice, lblNPCPotionMaxPrice;
	public GameObject[] goNPCTheDarkLock;
	public UILabel[] lblSpecialMaskCount, lblSkillSelected;

	// Quests and research.
	public UIButton[] btnQuestReward;
	public UILabel[] lblQuestProg, lblQuestRewardAmount;
	/// <summary>
	/// A latch for quest notices: AddQuestValue sets it after one completion notice, and
	/// EnableQuestNButton(false) clears it, so only one notice shows until the mark is cleared.
	/// </summary>
	public bool tempLock;
	public UILabel[] lblGoldResearchLv, lblGoldResearchCurrent, lblGoldResearchNext, lblGoldResearchPrice;
	public UILabel[] lblRubyResearchLv, lblRubyResearchCurrent, lblRubyResearchNext, lblRubyResearchPrice;

	// World map and world boss.
	public UIToggle[] togDifficulty;
	public GameObject[] goWorldMapLock, goWorldMapCheck;
	public UISprite sprSelectedDifficulty;
	public UILabel lblSelectedDifficulty, lblSelectedDifficultyInPopup, lblSelectedAdvantage;
	public UILabel lblWorldBossCurrentFloor, lblWorldBossTryGold;
	public int ddTime;

	// Shop.
	public UIButton[] btnShopLimited, btnShopBuff;
	public GameObject goEventMat1, goEventMat2, goOnePlusOne1, goOnePlusOne2, goOnePlusOne3;
	public UILabel lblEventMat1, lblEventMat2;
	public UISprite sprShopEventBtn, sprShopEventBack, sprShopEventBack2;

	// Inventory.
	public UIGrid uiGridInvenR, uiGridInvenCommon;
	public GameObject goEquipIcon, goEquipIconCommon;
	public List<EQItem> lstEQItemR = new List<EQItem>();
	public List<EQItemCommon> lstEQItemCommon = new List<EQItemCommon>();
	public UILabel[] lblInvenMaterial;
	public UISprite[] sprInvenLGearSetFX;
	public UISprite[] sprInvenL;
	public UILabel[] lblInvenLStatValue;
	public UILabel lblInvenRGearName, lblInvenRGearDetail, lblInvenRGearPriceValue, lblInvenLGearName, lblInvenLGearDetail;
	public UILabel lblEquipUpgInfo, lblEquipLevelUpInfo, lblEquipHellUpInfo, lblEquipChangeInfo;
	public Dt_Popup_Punch_EquipUpg dtEquipUpgFX;
	public UILabel[] lblNPCWheelTicketCount;

	// Battle.
	public GameObject CharacterAnim, MonsterAnim, currentGOBoss;
	public GameObject goWarning, goBloodSplatter, goBossName, goBossBalloon;
	public UI2DSprite ui2dMonster;
	public UILabel lblBossName, lblBattleClass, lblBattlePotion, lblBattleResultGold, lblBattleResultXP;
	public UILabel lblCharacterHP, lblCharacterMP;
	public UISprite sprCharacterHP, sprCharacterMP;
	public UISprite[] sprSkillCoverInBattle;
	public UIButton[] btnBattleSkill;
	public UILabel lblMonsterHP;
	public UISprite sprMonsterHP;
	public GameObject goCoolFXGold, goCoin;
	/// <summary>
	/// Holds one gauge per battle skill, four in all.
	/// </summary>
	public float[] skillGauge = new float[4];
	public bool IsBattleOn, IsWorldBoss, isBattleOver, isLocalBossMonster, showEventLetter, showWorldBossClassUp;
	public int localBossMonsterIdx;
	public int current_stage_idx;
	public int lastZoneLv;

	/// <summary>
	/// Awake runs before every Start, so the singletons are cached here before Start and the panel
	/// handlers use them; any values assigned in the Inspector for these five fields are replaced.
	/// </summary>
	private void Awake()
	{
		rzkSlot = Singleton<RzkSlot>.Instance;
		rzkCommon = Singleton<RzkCommon>.Instance;
		myAHL = Singleton<AHL>.Instance;
		sceneStageBGM = Singleton<SceneStage1BGM>.Instance;
		rzIAP = Singleton<RzIAP>.Instance;
	}

	private IEnumerator Start()
	{
		// Other steps read the stage index from this field, so it is set first; stage 0 is the
		// town, 9 the maze and 10 the Act 2 stage handled below.
		current_stage_idx = Singleton<RzPlayerPrefs>.Instance.CURRENT_STAGE_IDX;
		// Stats are built and finalised before HP and MP are refilled, so the refill uses the
		// final maxima.
		InitStats();
		CalcFinalStats();
		// The town is where the character rests.
		if (current_stage_idx == 0)
		{
			rzkSlot.HP = rzkSlot.HPMAX_FINAL;
			rzkSlot.MP = rzkSlot.MPMAX_FINAL;
		}
		// Every scene starts outside every zone.
		Singleton<RzPlayerPrefs>.Instance.CURRENT_ZONE_LEVEL = 0;
		// The stored zone level is reset before ApplyZone(0) runs, so the two agree when the scene
		// begins.
		ApplyZone(0);
		UpdateCharacterHUD();
		UpdateSkinAndWeapon();
		AddPotion(0);
		LoadInvenRGears();
		CheckEventLetter();
		// The saved hidden flag is inverted: when HUD_BUTTONS_HIDDEN is true, the buttons are
		// hidden and the "show" button is shown.
		ToggleHUDButtons(!rzkCommon.HUD_BUTTONS_HIDDEN);
		EnableJoystick(true);

		// The maze starts at one of its three points.
		if (current_stage_idx == 9)
		{
			// Random.Range with int arguments excludes the upper bound, so this picks 1, 2 or 3,
			// which are the three cases SetCharacter_MazePosition handles.
			SetCharacter_MazePosition(UnityEngine.Random.Range(1, 4));
		}

		// The town and the first stages give a hint the first time, Act 2 every time; a frame
		// later, once the character's Start has freed it, so that the hint holds it.
		yield return null;
		// Stages 0 to 3 map straight to tutorial areas 0 to 3, and stage 10 maps to area 4; every
		// other stage shows no hint.
		if (current_stage_idx < 4)
		{
			CheckTutorialArea(current_stage_idx);
		}
		else if (current_stage_idx == 10)
		{
			CheckTutorialArea(4);
		}
	}

	/// <summary>
	/// The dim shadow sits just under the panel's depth while the panel is open.
	/// </summary>
	public void TogglePanelShadow(bool flag, int depth)
	{
		// The depth is written on close as well as on open, so the shadow keeps the last panel's
		// depth minus one until another panel moves it.
		goShadow.GetComponent<UIPanel>().depth = depth - 1;
		NGUITools.SetActive(goShadow, flag);
	}

	/// <summary>
	/// The on-screen joystick shows only where the setting chose it.
	/// </summary>
	public void EnableJoystick(bool flag)
	{
		NGUITools.SetActive(goJoystick, flag && PhysicCharBehaviour.IsJoystick);
	}

	public void HideAllPanels()
	{
		// This list does not include the cover, recovery, review, loading, sell, salvage,
		// equipment, set-effect, battle and game-over panels, so those keep their state. IsPanelOn
		// and the radar lock are not changed here either.
		GameObject[] panels = { panelBack, panelGuide, panelQuest, panelShop, panelSkills, panelSpecialMask, panelResearch,
			panelNPCHunter, panelNPCSynthesis, panelNPCExchange, panelNPCArtisan, panelNPCAssassin, panelNPCPotion,
			panelNPCTheDark, panelNPCTutorial, panelNPCWeapon, panelNPCWheel, panelWorldMap, panelWorldMapConfirm,
			panelAct2Diff, panelWorldBoss, panelInvenL, panelInvenR, panelInvenCommon, panelInvenLGear, panelInvenRGear };
		foreach (GameObject panel in panels)
		{
			NGUITools.SetActive(panel, false);
		}
		NGUITools.SetActive(goShadow, false);
	}

	/// <summary>
	/// A dialog that hid every panel holds the character while it is open and lets it walk once it
	/// closes.
	/// </summary>
	private void HoldCharacter(bool flag)
	{
		// The chained assignment gives the radar lock and IsPanelOn the same value; the joystick
		// always takes the opposite value.
		PhysicCharBehaviour.MonsterRadarLock = IsPanelOn = flag;
		EnableJoystick(!flag);
	}

	/// <summary>
	/// Hides or shows the HUD buttons; "Sprite Show" stands in for them while they are hidden.
	/// </summary>
	public void ToggleHUDButtons(bool flag)
	{
		NGUITools.SetActive(goHUDButtons, flag);
		NGUITools.SetActive(goHUDShowButton, !flag);
	}

	// The "new" marks on the HUD buttons.
	// Once the quest mark is seen and cleared, the next completed quest may notify again.
	public void EnableQuestNButton(bool flag)
	{
		NGUITools.SetActive(goQuestN, flag);
		if (!flag)
		{
			tempLock = false;
		}
	}

	public void EnableSkillNButton(bool flag)
	{
		NGUITools.SetActive(goSkillN, flag);
	}

	public void EnableInventoryRNButton(bool flag)
	{
		NGUITools.SetActive(goInventoryRN, flag);
	}

	/// <summary>
	/// Opens a panel over the map: the character stops, the joystick hides and the shadow goes
	/// under the panel.
	/// </summary>
	private void TogglePanelOverMap(GameObject panel, bool flag)
	{
		// On close only the lock, the flag and the panel change; the joystick stays hidden until
		// the caller or a ...DO method enables it again.
		PhysicCharBehaviour.MonsterRadarLock = flag;
		if (flag)
		{
			EnableJoystick(flag: false);
		}
		IsPanelOn = flag;
		NGUITools.SetActive(panel, flag);
		// The shadow is placed after the panel is activated and uses the panel's own UIPanel
		// depth, so the panel must carry a UIPanel.
		TogglePanelShadow(flag, panel.GetComponent<UIPanel>().depth);
	}

	/// <summary>
	/// The way back: to the town, or to the lobby with the slot saved.
	/// </summary>
	public void TogglePanelBack(bool flag)
	{
		TogglePanelOverMap(panelBack, flag);
		if (!flag)
		{
			// The back panel has no ...DO method, so closing it turns the joystick back on here.
			EnableJoystick(flag: true);
		}
	}

	public void TogglePanelNPCArtisan(bool flag)
	{
		// The artisan label is refreshed before the panel opens, so it shows the current level and
		// price; this also happens when the panel is closed.
		ShowArtisan();
		TogglePanelOverMap(panelNPCArtisan, flag);
	}

	public void TogglePanelNPCArtisanDO()
	{
		EnableJoystick(flag: true);
		panelNPCArtisan.GetComponent<DtMove_Bottom_NPCArtisan>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void TogglePanelNPCAssassin(bool flag, string message = null)
	{
		// A null or empty message leaves the last text on the label in place.
		if (flag && !string.IsNullOrEmpty(message))
		{
			lblNPCAssassinNote.text = message;
		}
		TogglePanelOverMap(panelNPCAssassin, flag);
	}

	public void TogglePanelNPCAssassinDO()
	{
		EnableJoystick(flag: true);
		panelNPCAssassin.GetComponent<DtMove_Bottom_NPCAssassin>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void TogglePanelNPCPotion(bool flag)
	{
		ShowPotionPrices();
		TogglePanelOverMap(panelNPCPotion, flag);
	}

	public void TogglePanelNPCPotionDO()
	{
		EnableJoystick(flag: true);
		panelNPCPotion.GetComponent<DtMove_Bottom_NPCPotion>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void TogglePanelNPCTheDark(bool flag)
	{
		for (int i = 0; i < goNPCTheDarkLock.Length; i++)
		{
			// One lock icon per dark level: the icon is shown while THEDARK_OPEN is false for that
			// level. The lock array must not be longer than THEDARK_OPEN.
			NGUITools.SetActive(goNPCTheDarkLock[i], !rzkCommon.THEDARK_OPEN[i]);
		}
		TogglePanelOverMap(panelNPCTheDark, flag);
	}

	public void TogglePanelNPCTheDarkDO()
	{
		EnableJoystick(flag: true);
		panelNPCTheDark.GetComponent<DtMove_Bottom_NPCTheDark>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	/// <summary>
	/// The tutorial NPC says the hint it is given, or the hint of the area.
	/// </summary>
	public void TogglePanelNPCTutorial(bool flag, string message = null)
	{
		if (flag)
		{
			// With no message given, the hint comes from the area table chosen by system language,
			// using the stage index, or 4 on stage 10; for example, stage 2 shows entry 2 and
			// stage 10 shows entry 4.
			lblNPCTutorialNote.text = message ?? (Application.systemLanguage != SystemLanguage.Catalan ? RzConst.TutorialEng
				: RzConst.TutorialKor)[current_stage_idx == 10 ? 4 : current_stage_idx];
		}
		TogglePanelOverMap(panelNPCTutorial, flag);
	}

	public void TogglePanelNPCTutorialDO()
	{
		EnableJoystick(flag: true);
		panelNPCTutorial.GetComponent<DtMove_Bottom_NPCTutorial>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void TogglePanelNPCWeapon(bool flag)
	{
		TogglePanelOverMap(panelNPCWeapon, flag);
	}

	public void TogglePanelNPCWeaponDO()
	{
		EnableJoystick(flag: true);
		panelNPCWeapon.GetComponent<DtMove_Bottom_NPCWeapon>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void TogglePanelNPCWheel(bool flag)
	{
		for (int i = 0; i < lblNPCWheelTicketCount.Length; i++)
		{
			// Each label shows the gear ticket count with the same index, so label i always
			// matches ticket type i.
			lblNPCWheelTicketCount[i].text = rzkCommon.GEAR_TICKET[i].ToString();
		}
		TogglePanelOverMap(panelNPCWheel, flag);
	}

	public void TogglePanelNPCWheelDO()
	{
		EnableJoystick(flag: true);
		panelNPCWheel.GetComponent<DtMove_Bottom_NPCWheel>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void TogglePanelSpecialMask(bool flag)
	{
		for (int i = 0; i < lblSpecialMaskCount.Length; i++)
		{
			// As with the wheel, label i shows SPECIALMASK[i]; the label array must not be longer
			// than that array.
			lblSpecialMaskCount[i].text = rzkCommon.SPECIALMASK[i].ToString();
		}
		TogglePanelOverMap(panelSpecialMask, flag);
	}

	public void TogglePanelSpecialMaskDO()
	{
		EnableJoystick(flag: true);
		panelSpecialMask.GetComponent<DtMove_Bottom_SpecialMask>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	/// <summary>
	/// How many of the five stage bosses the hunter asked for are hunted and not yet rewarded
	/// (1 hunted, 2 rewarded).
	/// </summary>
	private int GetBossHuntQuest()
	{
		// Only entries equal to 1 are counted; for example, marks {1, 1, 2, 0, 1} give 3. After
		// NPCHunterReward sets every mark to 2 the count is 0, so the reward dialog cannot be
		// reached again this way.
		int hunted = 0;
		foreach (int boss in rzkSlot.BOSS_HUNTER_QUEST)
		{
			if (boss == 1)
			{
				hunted++;
			}
		}
		return hunted;
	}

	/// <summary>
	/// The hunter's word after a boss falls: the stage bosses one by one, then all five, the dragon,
	/// the other great bosses, and the three devils once all of them awaken the character.
	/// </summary>
	private void NPCHunterAfterBoss(int bossIdx)
	{
		// Boss indices 7 to 9 are the devils; while any DEVIL_HUNTED flag is still false, the
		// hunter says nothing after a devil falls.
		bool devil = bossIdx >= 7 && bossIdx <= 9;
		if (devil && System.Array.IndexOf(rzkSlot.DEVIL_HUNTED, false) >= 0)
		{
			return;
		}
		// Stage bosses 0 to 4 give purpose 2, or 3 once all five are hunted; boss 5 gives 4; the
		// devils give 6; boss 6 and any index of 10 or more give 5. For example, bossIdx 3 with
		// four hunted gives 2, and bossIdx 6 gives 5.
		int purpose = bossIdx < 5 ? (GetBossHuntQuest() >= 5 ? 3 : 2) : bossIdx == 5 ? 4 : devil ? 6 : 5;
		TogglePanelNPCHunter(true, purpose);
	}

	/// <summary>
	/// The hunter's promise: three dark stones for the five bosses, once.
	/// </summary>
	public void NPCHunterReward()
	{
		for (int i = 0; i < rzkSlot.BOSS_HUNTER_QUEST.Length; i++)
		{
			// Every mark is set to 2 so GetBossHuntQuest returns 0 afterwards, and the reward is
			// paid only once.
			rzkSlot.BOSS_HUNTER_QUEST[i] = 2;
		}
		// The three stones are added straight to the count, and AddMaterial is then called with a
		// zero delta for material 6.
		rzkCommon.Material[6] += 3;
		AddMaterial(0, 6);
		// The coroutine shows the three stones one by one after the count has already changed.
		StartCoroutine(NPCHunterDDTicket3());
	}

	/// <summary>
	/// The salvage tech: each level lets the next class be salvaged, up to artifacts.
	/// </summary>
	private const int ARTISAN_LV_MAX = 5;

	/// <summary>
	/// This reads as "Lv.current / 5" and then the gold price of the next upgrade, with thousands
	/// separators.
	/// </summary>
	private void ShowArtisan()
	{
		lblNPCArtisanInfo.text = string.Format("Lv.{0} / {1}\n{2:N0} G", rzkCommon.ARTISAN_LV, ARTISAN_LV_MAX, Balance.GetGold_ArtisanUpgrade());
	}

	public void NPCArtisanUpgrade()
	{
		// The cap is checked before Spend, so no gold is taken once the level is 5.
		if (rzkCommon.ARTISAN_LV >= ARTISAN_LV_MAX)
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.IMPOSSIBLE_F);
			TogglePanelToast(true, "더이상 연구할 수 없습니다.", "Already upgraded to Max", "อัปเกรดเป็น Max แล้ว", "Sudah diupgrade ke Max", "已升級到最大");
			return;
		}
		// When Spend returns false the level and label stay as they are.
		if (!Spend(Balance.GetGold_ArtisanUpgrade()))
		{
			return;
		}
		rzkCommon.ARTISAN_LV++;
		Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_SUCCESS);
		ShowArtisan();
	}

	private void ShowPotionPrices()
	{
		// Both prices are read from Balance each time the panel opens or the cap is bought, so
		// they follow any price that depends on current counts.
		lblNPCPotionPrice.text = string.Format("{0:N0} G", Balance.GetGold_Potion());
		lblNPCPotionMaxPrice.text = string.Format("{0:N0} G", Balance.GetGold_PotionMaxUpgrade());
		AddPotion(0);
	}

	/// <summary>
	/// A potion, while there is room for it.
	/// </summary>
	public void NPCPotionPurchase()
	{
		// The full check comes before Spend, so no gold is taken when the potion count has reached
		// the cap.
		if (rzkCommon.POTION >= rzkCommon.POTION_MAX)
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
			TogglePanelToast(true, "포션이 가득 찼습니다", "Your potions are full", "ยาเต็มแล้ว", "Ramuan penuh", "藥水已滿");
			return;
		}
		if (Spend(Balance.GetGold_Potion()))
		{
			AddPotion(1);
		}
	}

	/// <summary>
	/// One more potion can be carried.
	/// </summary>
	public void NPCPotionMaxPurchase()
	{
		if (Spend(Balance.GetGold_PotionMaxUpgrade()))
		{
			// Each purchase raises the cap by one and then refreshes both prices.
			rzkCommon.POTION_MAX++;
			ShowPotionPrices();
		}
	}

	/// <summary>
	/// The awakening challenge: from level 99 and for its fee, the three devils of stage 8 who hold
	/// the angel's wings.
	/// </summary>
	private const long ASSASSIN_FEE = 1000000;

	public void NPCAssassinEnter()
	{
		// The level is checked before the fee, so a character below 99 is not charged.
		if (rzkSlot.LV < 99)
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.IMPOSSIBLE_F);
			TogglePanelToast(true, "99 레벨 이상만 도전 가능합니다", "Lv.99 is required", "ต้องใช้ Lv.99", "Lv.99 diperlukan", "需要Lv.99");
			return;
		}
		// The 1,000,000 gold fee is taken first; the loading panel and the load of stage 8 follow
		// only if Spend succeeds.
		if (Spend(ASSASSIN_FEE))
		{
			TogglePanelLoading(true);
			Singleton<RzSceneManager>.Instance.LoadSceneStage(8);
		}
	}

	/// <summary>
	/// The three devils (bosses 8 to 10) all beaten: the character of this slot awakens.
	/// </summary>
	private void CheckAwakening()
	{
		// Any false entry in DEVIL_HUNTED stops the awakening, so all three devils must be beaten.
		if (System.Array.IndexOf(rzkSlot.DEVIL_HUNTED, false) >= 0)
		{
			return;
		}
		// Character 0 sets CAT_JOB, 1 sets KNIGHT_JOB, and any other index sets WIZARD_JOB.
		switch (Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_IDX)
		{
		case 0:
			rzkSlot.CAT_JOB = 1;
			break;
		case 1:
			rzkSlot.KNIGHT_JOB = 1;
			break;
		default:
			rzkSlot.WIZARD_JOB = 1;
			break;
		}
		rzkCommon.ANY_JOB = 7;
		// The quest step follows the character index plus one; for example, the knight (index 1)
		// reaches step 2 of quest 11.
		ReachQuestStep(11, Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_IDX + 1);
		UpdateSkinAndWeapon();
		Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.LEVEL_UP);
		TogglePanelToast(true, "각성했습니다!", "You are awakened!", "คุณตื่นขึ้นแล้ว!", "Anda telah bangkit!", "你覺醒了！");
		// The final stats are recalculated last, after the job and the skin have changed.
		CalcFinalStats();
	}

	/// <summary>
	/// The dark's dungeon levels: the first opens with the hunter's reward, each next one when the
	/// dragon falls on the one before.
	/// </summary>
	public void NPCTheDarkSelect(int idx)
	{
		// A closed level leaves CURRENT_DIFF_DD unchanged, so the previous choice stays selected.
		if (!rzkCommon.THEDARK_OPEN[idx])
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
			TogglePanelToast(true, "아직 열리지 않았습니다", "Not open yet", "ยังไม่เปิด", "Belum terbuka", "尚未開放");
			return;
		}
		rzkSlot.CURRENT_DIFF_DD = idx;
	}

	/// <summary>
	/// Enters the chosen level with a soulstone (a dark stone) or with 10 rubies.
	/// </summary>
	public void NPCTheDarkOK(bool bySoulstone)
	{
		// A stored choice that is not open is passed back through NPCTheDarkSelect only to show
		// its refusal.
		if (!rzkCommon.THEDARK_OPEN[rzkSlot.CURRENT_DIFF_DD])
		{
			NPCTheDarkSelect(rzkSlot.CURRENT_DIFF_DD);
			return;
		}
		// Only one cost is tried: one unit of material 6 when bySoulstone is true, otherwise 10
		// rubies. A failed payment keeps the player in town.
		if (bySoulstone ? !Spend(0, 6, 1) : !SpendRuby(10))
		{
			return;
		}
		TogglePanelLoading(true);
		Singleton<RzSceneManager>.Instance.LoadSceneStage(6);
	}

	public void TogglePanelNPCHunter(bool flag, int purpose = 0)
	{
		PhysicCharBehaviour.MonsterRadarLock = flag;
		if (flag)
		{
			EnableJoystick(flag: false);
		}
		IsPanelOn = flag;
		// A plain open (purpose 0) becomes the reward dialog once all five bosses are hunted and
		// not yet rewarded. This check runs on close as well.
		if (purpose == 0 && GetBossHuntQuest() >= 5)
		{
			purpose = 1;
		}
		if (flag)
		{
			switch (purpose)
			{
			case 0:
				if (Application.systemLanguage == SystemLanguage.Thai)
				{
					lblNPCHunterNote.text = "กลับมาอีกครั้งเมื่อคุณไล่ล่ามอนสเตอร์ทั้งหมด 5 นาย \n แล้วฉันจะให้ผลตอบแทนแก่คุณ 3 ก้อน";
				}
				else if (Application.systemLanguage == SystemLanguage.Indonesian)
				{
					lblNPCHunterNote.text = "Kembalilah saat Anda berburu semua 5 monster bos \nKemudian, saya akan memberi Anda 3 BATU DARK sebagai balasannya";
				}
				else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
				{
					lblNPCHunterNote.text = "當你狩獵所有5個老闆的怪物回來的時候，我會給你3個黑石頭作為回報";
				}
				else
				{
					lblNPCHunterNote.text = "Come back when you hunt all 5 boss monsters\nThen, I will give you 3 DARK STONES in return";
				}
				// Only one of the three buttons shows: button 0 for purpose 0, button 2 for
				// purpose 1, and button 1 for every other purpose, so the array needs at least
				// three entries.
				goNPCHunterButton[0].SetActive(value: true);
				goNPCHunterButton[1].SetActive(value: false);
				goNPCHunterButton[2].SetActive(value: false);
				break;
			case 1:
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					lblNPCHunterNote.text = "Brilliant! All right, here are the gifts for you!\nNow, go see The Dark in the center.";
				}
				else
				{
					lblNPCHunterNote.text = "수고하셨어요. 자 그럼 보상을 드리죠!\n더다크에게 가면 마계로 인도할 거에요";
				}
				goNPCHunterButton[0].SetActive(value: false);
				goNPCHunterButton[1].SetActive(value: false);
				goNPCHunterButton[2].SetActive(value: true);
				// The first dark level opens here, when the reward dialog is shown, before
				// NPCHunterReward is called.
				rzkCommon.THEDARK_OPEN[0] = true;
				break;
			case 2:
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					lblNPCHunterNote.text = "Well done, really! I'm impressed.\nYou might be able to hunt other bosses too.";
				}
				else
				{
					lblNPCHunterNote.text = "잘 하셨어요- 다른 보스들도 잘 부탁해요\n사냥 솜씨가 아주 맘에 들어요";
				}
				goNPCHunterButton[0].SetActive(value: false);
				goNPCHunterButton[1].SetActive(value: true);
				goNPCHunterButton[2].SetActive(value: false);
				break;
			case 3:
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					lblNPCHunterNote.text = "Unbelievable! But I knew it!\nSee me back in the town!";
				}
				else
				{
					lblNPCHunterNote.text = "역시 대단한 분이시군요!\n이제 마을로 와서 저를 찾아오세요";
				}
				goNPCHunterButton[0].SetActive(value: false);
				goNPCHunterButton[1].SetActive(value: true);
				goNPCHunterButton[2].SetActive(value: false);
				break;
			case 4:
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					lblNPCHunterNote.text = "Oh my god! You even hunted The Dragon!!\nHowever, higher tiers are waiting for you.";
				}
				else
				{
					lblNPCHunterNote.text = "드래곤까지 무찔렀군요!\n하지만 더 높은 단계가 기다리고 있답니다";
				}
				goNPCHunterButton[0].SetActive(value: false);
				goNPCHunterButton[1].SetActive(value: true);
				goNPCHunterButton[2].SetActive(value: false);
				break;
			case 5:
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					lblNPCHunterNote.text = "Holy god! I didn't know you'd beat him!\nGreat job! Amazaing!!";
				}
				else
				{
					lblNPCHunterNote.text = "악령의 문을 점령하셨군요!\n슬프지만 숨겨진 스테이지는 더 있을거에요";
				}
				goNPCHunterButton[0].SetActive(value: false);
				goNPCHunterButton[1].SetActive(value: true);
				goNPCHunterButton[2].SetActive(value: false);
				break;
			case 6:
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					lblNPCHunterNote.text = "Congratulations! What an incredible hero!\nOnce you get back to town, you'll be awaken.";
				}
				else
				{
					lblNPCHunterNote.text = "대천사의 축복이 그대와 함께 하길!\n마을로 가시면 전직 됩니다.";
				}
				goNPCHunterButton[0].SetActive(value: false);
				goNPCHunterButton[1].SetActive(value: true);
				goNPCHunterButton[2].SetActive(value: false);
				break;
			}
		}
		TogglePanelShadow(flag, panelNPCHunter.GetComponent<UIPanel>().depth);
		NGUITools.SetActive(panelNPCHunter, flag);
	}

	public void TogglePanelNPCHunterDO()
	{
		EnableJoystick(flag: true);
		panelNPCHunter.GetComponent<DtMove_Bottom_NPCHunter>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	private IEnumerator NPCHunterDDTicket3()
	{
		// The three stones appear half a second apart, one per showMaterial call, about one second
		// in all.
		CoolFXGold(flag: false);
		myAHL.showMaterial(6, 1);
		yield return new WaitForSeconds(0.5f);
		myAHL.showMaterial(6, 1);
		yield return new WaitForSeconds(0.5f);
		myAHL.showMaterial(6, 1);
	}

	public void TogglePanelNPCSynthesis(bool flag)
	{
		PhysicCharBehaviour.MonsterRadarLock = flag;
		if (flag)
		{
			EnableJoystick(flag: false);
		}
		IsPanelOn = flag;
		if (flag)
		{
			// Label i shows Material[i]; the label array must not be longer than the material
			// array.
			for (int i = 0; i < lblNPCChangeMaterial.Length; i++)
			{
				lblNPCChangeMaterial[i].text = rzkCommon.Material[i].ToString();
			}
		}
		NGUITools.SetActive(panelNPCSynthesis, flag);
		TogglePanelShadow(flag, panelNPCSynthesis.GetComponent<UIPanel>().depth);
	}

	public void TogglePanelNPCSynthesisDO()
	{
		EnableJoystick(flag: true);
		panelNPCSynthesis.GetComponent<DtMove_Bottom_NPCSynthesis>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void MaterialChange(int idx)
	{
		// Ten of one material become one of the next: with 23 of idx, a trade leaves 13 of idx and
		// adds 1 of idx + 1. idx must be below the last material index so that idx + 1 exists.
		if (rzkCommon.Material[idx] >= 10)
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_SUCCESS);
			AddMaterial(-10, idx);
			AddMaterial(1, idx + 1);
		}
		else
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
			TogglePanelToast(flag: true, "재료가 부족합니다", "Not enough MATERIALS", "วัสดุไม่เพียงพอ", "Tidak cukup bahan", "材料不夠");
		}
	}

	public void MaterialChangeReverse(int idx)
	{
		// The reverse trade gives back only 5, not 10: 1 of idx + 1 becomes 5 of idx.
		if (rzkCommon.Material[idx + 1] >= 1)
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_SUCCESS);
			AddMaterial(-1, idx + 1);
			AddMaterial(5, idx);
		}
		else
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
			TogglePanelToast(flag: true, "재료가 부족합니다", "Not enough MATERIALS", "วัสดุไม่เพียงพอ", "Tidak cukup bahan", "材料不夠");
		}
	}

	public void MatBuy()
	{
		// The ruby count is checked directly rather than through SpendRuby. The toast gives empty
		// text for the Thai, Indonesian and Chinese slots.
		if (rzkCommon.GEMSTONE < 25)
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_RUBY_F);
			TogglePanelToast(flag: true, RzConst.KOR_NOT_ENOUGH_RUBY, RzConst.ENG_NOT_ENOUGH_RUBY, string.Empty, string.Empty, string.Empty);
		}
		else
		{
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_SUCCESS);
			// Twenty-five rubies buy 70 of material 3.
			AddMaterial(70, 3);
			AddRuby(-25);
		}
	}

	public void TogglePanelQuest(bool flag)
	{
		PhysicCharBehaviour.MonsterRadarLock = flag;
		if (flag)
		{
			EnableJoystick(flag: false);
		}
		IsPanelOn = flag;
		if (flag)
		{
			CheckQuestUI();
		}
		NGUITools.SetActive(panelQuest, flag);
		TogglePanelShadow(flag, panelQuest.GetComponent<UIPanel>().depth);
	}

	public void TogglePanelQuestDO()
	{
		EnableJoystick(flag: true);
		panelQuest.GetComponent<DtMove_Bottom_Quest>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	private void CheckQuestUI()
	{
		// The count of 16 is fixed, so QUEST_LV, QUEST_VALUE, QuestMaxLv and the three UI arrays
		// all need at least 16 entries.
		for (int i = 0; i < 16; i++)
		{
			// Each quest is in one of three states: its level has reached the maximum (button
			// disabled, "done" text), its value has reached the current goal (button enabled,
			// reward text), or it is still in progress (button disabled).
			if (rzkCommon.QUEST_LV[i] >= RzConst.QuestMaxLv[i])
			{
				btnQuestReward[i].isEnabled = false;
				if (Application.systemLanguage == SystemLanguage.Thai)
				{
					lblQuestProg[i].text = "สมบูรณ์";
				}
				else if (Application.systemLanguage == SystemLanguage.Indonesian)
				{
					lblQuestProg[i].text = "lengkap";
				}
				else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
				{
					lblQuestProg[i].text = "完成";
				}
				else
				{
					lblQuestProg[i].text = "All Done";
				}
			}
			else if (rzkCommon.QUEST_VALUE[i] >= Balance.GetQuestMaxValueByIdx(i, rzkCommon.QUEST_LV[i]))
			{
				btnQuestReward[i].isEnabled = true;
				if (Application.systemLanguage == SystemLanguage.Thai)
				{
					lblQuestProg[i].text = "ได้รับรางวัล";
				}
				else if (Application.systemLanguage == SystemLanguage.Indonesian)
				{
					lblQuestProg[i].text = "menerima";
				}
				else if (Application.systemLanguage == SystemLanguage.ChineseTraditional)
				{
					lblQuestProg[i].text = "得到獎勵";
				}
				else
				{
					lblQuestProg[i].text = "Get Reward";
				}
			}
			else
			{
				// Quests 6 to 12 show only the reward text, with no counter; the others add "value
				// / goal", for example "150 / 200".
				if (6 <= i && i <= 12)
				{
					lblQuestProg[i].text = $"{Balance.GetQuestRewardStringByIdx(i, rzkCommon.QUEST_LV[i])}";
				}
				else
				{
					lblQuestProg[i].text = $"{Balance.GetQuestRewardStringByIdx(i, rzkCommon.QUEST_LV[i])}{rzkCommon.QUEST_VALUE[i]:N0} / {Balance.GetQuestMaxValueByIdx(i, rzkCommon.QUEST_LV[i]):N0}";
				}
				btnQuestReward[i].isEnabled = false;
			}
			// The reward amount is refreshed in all three states, and it is read at the current
			// level.
			lblQuestRewardAmount[i].text = $"{Balance.GetQuestRewardAmountByIdx(i, rzkCommon.QUEST_LV[i]):N0}";
		}
	}

	public void AddQuestValue(int questIdx, int val)
	{
		// The value always grows, even past the goal or the level cap; only the notice below has
		// conditions.
		rzkCommon.QUEST_VALUE[questIdx] += val;
		if (questIdx == 10)
		{
			// Quests 10, 5 and 4 stop giving notices at levels 6, 7 and 7. For example, quest 5 at
			// level 7 keeps counting but shows no mark.
			if (rzkCommon.QUEST_LV[10] < 6 && rzkCommon.QUEST_VALUE[questIdx] >= Balance.GetQuestMaxValueByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]) && !tempLock)
			{
				EnableQuestNButton(flag: true);
				myAHL.showQuestComplete(questIdx);
				tempLock = true;
			}
		}
		else if (questIdx == 5)
		{
			if (rzkCommon.QUEST_LV[5] < 7 && rzkCommon.QUEST_VALUE[questIdx] >= Balance.GetQuestMaxValueByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]) && !tempLock)
			{
				EnableQuestNButton(flag: true);
				myAHL.showQuestComplete(questIdx);
				tempLock = true;
			}
		}
		else if (questIdx == 4)
		{
			if (rzkCommon.QUEST_LV[4] < 7 && rzkCommon.QUEST_VALUE[questIdx] >= Balance.GetQuestMaxValueByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]) && !tempLock)
			{
				EnableQuestNButton(flag: true);
				myAHL.showQuestComplete(questIdx);
				tempLock = true;
			}
		}
		else if (rzkCommon.QUEST_VALUE[questIdx] >= Balance.GetQuestMaxValueByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]) && !tempLock)
		{
			EnableQuestNButton(flag: true);
			myAHL.showQuestComplete(questIdx);
			tempLock = true;
		}
	}

	/// <summary>
	/// This method checks neither the goal nor the level cap; CheckQuestUI enables the reward
	/// button only when the goal is met and the level is below the maximum.
	/// </summary>
	public void QuestGetReward(int questIdx)
	{
		GameObjectUtil.Instantiate(goStarBright, Vector3.zero);
		Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_SUCCESS);
		// Rewards by quest: gold for 0, 9 and 15; material 5 for 1, 2, 13 and 14; rubies for 3, 4,
		// 7 and 8; gear tickets of type 3 for quest 5, type 5 for quest 6, and type 4 for quests
		// 10 to 12.
		switch (questIdx)
		{
		case 0:
		case 9:
		case 15:
			// The amount is read before the level rises below, so the reward matches the level
			// that was just completed.
			AddGold(Balance.GetQuestRewardAmountByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]));
			break;
		case 1:
		case 2:
		case 13:
		case 14:
			AddMaterial(Balance.GetQuestRewardAmountByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]), 5);
			break;
		case 3:
		case 4:
		case 7:
		case 8:
			AddRuby(Balance.GetQuestRewardAmountByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]));
			break;
		case 5:
			AddGearTicket(Balance.GetQuestRewardAmountByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]), 3);
			break;
		case 6:
			AddGearTicket(Balance.GetQuestRewardAmountByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]), 5);
			break;
		case 10:
		case 11:
		case 12:
			AddGearTicket(Balance.GetQuestRewardAmountByIdx(questIdx, rzkCommon.QUEST_LV[questIdx]), 4);
			break;
		}
		// The value goes back to zero rather than keeping any excess; for example, 260 against a
		// goal of 200 starts the next level at 0, not 60.
		rzkCommon.QUEST_VALUE[questIdx] = 0;
		rzkCommon.QUEST_LV[questIdx]++;
		CheckQuestUI();
	}

	public void TogglePanelNPCExchange(bool flag)
	{
		PhysicCharBehaviour.MonsterRadarLock = flag;
		if (flag)
		{
			EnableJoystick(flag: false);
		}
		IsPanelOn = flag;
		if (flag)
		{
			// The gold per ruby is shown from the character's current level, the same value
			// ExchangeCommit pays.
			lblNPCExchangeGoldAmount.text = $"{Balance.GetGold_Exchange(rzkSlot.LV):N0}";
		}
		NGUITools.SetActive(panelNPCExchange, flag);
		TogglePanelShadow(flag, panelNPCExchange.GetComponent<UIPanel>().depth);
	}

	public void TogglePanelNPCExchangeDO()
	{
		EnableJoystick(flag: true);
		panelNPCExchange.GetComponent<DtMove_Bottom_NPCExchange>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	public void ExchangeCommit()
	{
		// One ruby is taken for each exchange, and the gold comes from Balance at the current
		// level.
		if (rzkCommon.GEMSTONE >= 1)
		{
			AddRuby(-1);
			AddGold(Balance.GetGold_Exchange(rzkSlot.LV));
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.GOLD_EARN);
			TogglePanelToast(flag: true, "골드가 지급되었습니다", "Successful transaction!", "การทำธุรกรรมที่ประสบความสำเร็จ", "Transaksi sukses", "成功交易");
		}
		else
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_RUBY_F);
			TogglePanelToast(flag: true, RzConst.KOR_NOT_ENOUGH_RUBY, RzConst.ENG_NOT_ENOUGH_RUBY, RzConst.TH_NOT_ENOUGH_RUBY, RzConst.IND_NOT_ENOUGH_RUBY, RzConst.TW_NOT_ENOUGH_RUBY);
		}
	}

	public void CheckTutorialArea(int areaIdx)
	{
		switch (areaIdx)
		{
		case 0:
			// K0PN[1] moves areas 0 and 1 through 0, 1 and 2: the town hint shows at 0 and sets 1,
			// stage 1's hint shows only at 1 and sets 2, and later visits show nothing.
			if (rzkCommon.K0PN[1] == 0)
			{
				rzkCommon.K0PN[1] = 1;
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialEng[areaIdx]);
				}
				else
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialKor[areaIdx]);
				}
			}
			break;
		case 1:
			if (rzkCommon.K0PN[1] == 1)
			{
				rzkCommon.K0PN[1] = 2;
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialEng[areaIdx]);
				}
				else
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialKor[areaIdx]);
				}
			}
			break;
		case 2:
			// K0PN[2] does the same for areas 2 and 3, so the stage 3 hint waits until the stage 2
			// hint has been shown.
			if (rzkCommon.K0PN[2] == 0)
			{
				rzkCommon.K0PN[2] = 1;
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialEng[areaIdx]);
				}
				else
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialKor[areaIdx]);
				}
			}
			break;
		case 3:
			if (rzkCommon.K0PN[2] == 1)
			{
				rzkCommon.K0PN[2] = 2;
				if (Application.systemLanguage != SystemLanguage.Catalan)
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialEng[areaIdx]);
				}
				else
				{
					TogglePanelNPCTutorial(flag: true, RzConst.TutorialKor[areaIdx]);
				}
			}
			break;
		case 4:
			// Area 4 keeps no mark, so the hint shows on every visit.
			if (Application.systemLanguage != SystemLanguage.Catalan)
			{
				TogglePanelNPCTutorial(flag: true, RzConst.TutorialEng[areaIdx]);
			}
			else
			{
				TogglePanelNPCTutorial(flag: true, RzConst.TutorialKor[areaIdx]);
			}
			break;
		}
	}

	public void TogglePanelBattleQuit(bool flag)
	{
		// Unlike the map panels, this changes only the panel's own active state: no shadow,
		// joystick or radar lock.
		NGUITools.SetActive(panelBattleQuit, flag);
	}

	public void SetCharacter_MazePosition(int idx)
	{
		// Only 1, 2 and 3 move the character; any other value leaves it where it is.
		switch (idx)
		{
		case 1:
			// The collider is a trigger while the position is written and becomes solid again
			// right after.
			goCharacter.GetComponent<CircleCollider2D>().isTrigger = true;
			goCharacter.transform.position = new Vector3(0.61f, -18.854f, 0f);
			goCharacter.GetComponent<CircleCollider2D>().isTrigger = false;
			break;
		case 2:
			goCharacter.GetComponent<CircleCollider2D>().isTrigger = true;
			goCharacter.transform.position = new Vector3(17.12f, -0.7f, 0f);
			goCharacter.GetComponent<CircleCollider2D>().isTrigger = false;
			break;
		case 3:
			goCharacter.GetComponent<CircleCollider2D>().isTrigger = true;
			goCharacter.transform.position = new Vector3(7.835f, -18.853f, 0f);
			goCharacter.GetComponent<CircleCollider2D>().isTrigger = false;
			break;
		}
	}
}
