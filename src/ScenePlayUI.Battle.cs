using System;
using System.Collections;
using System.Collections.Generic;
using CreativeSpore;
using CreativeSpore.RpgMapEditor;
using DG.Tweening;
using LitJson;
using MTransition;
using RzPurchasing;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;

public partial class ScenePlayUI : Singleton<ScenePlayUI> {

	public void BattleMonsterAttack() {
		if (isLocalBossMonster) {
			currentGOBoss.GetComponent<Animator>().SetTrigger("DoAttack");
		}
		else {
			MonsterAnim.GetComponent<Animator>().SetTrigger("DoAction");
		}
		long defChar = rzkSlot.DEF_FINAL;
		long atkMob = (long)(Balance.MonsterATK(rzkSlot.MobLV)*rzkSlot.DIFF_STAT_MOB_ATK);

		// In Act 2 the attack is four times the base, and the difficulty multiplier is dropped.
		if(current_stage_idx >= 10)
			atkMob = Balance.MonsterATK(rzkSlot.MobLV)*4;

		// Local bosses 0 to 6 hit 1.7 times harder on top of that; bosses from 7 up do not.
		if(isLocalBossMonster && localBossMonsterIdx < 7)
			atkMob = (long)(atkMob*1.7f);

		// A world boss always hits 3.5 times the base, overriding everything above.
		if(IsWorldBoss)
			atkMob = (long)(Balance.MonsterATK(rzkSlot.MobLV)*3.5f);

		long damageFinal = Balance.GetDamage(atkMob, defChar);
        Debug.LogFormat("BattleMonsterAttack : mobAtk = {0}, diffstat_mobatk = {1}", atkMob, rzkSlot.DIFF_STAT_MOB_ATK);

		Debug.LogFormat("BattleMonsterAttack : dmgPlayergot = {0}", damageFinal);
		float dodgePercent = 0f;

		// For example, dodge 1100 against aim 1000 gives 100, which dodges 100 of the 1001 draws,
		// about 10%.
		dodgePercent = rzkSlot.DODGE_FINAL - rzkSlot.MobTarget;
		if (dodgePercent < 0) {
			dodgePercent = 0f;
		}
		bool isCrit = false;
        var randNum = UnityEngine.Random.Range(0, 1001);
        if (randNum < dodgePercent) {
			damageFinal = 0;
		} else {

			// BOSS CRIT
			int monsterCritPercent = 0;
			// This is 2% per full ten levels, capped at 20. MobLV 45 gives 8%; the cap is reached
			// at level 100.
			monsterCritPercent = rzkSlot.MobLV / 10 * 2;
			int monsterLimit = 20;
			if (monsterCritPercent > monsterLimit) {
				monsterCritPercent = monsterLimit;
			}
			int boostPercent = monsterCritPercent*2;
			// The upper bound is exclusive. A crit adds 30 + 2c to 69 + 2c percent; at c = 8 that
			// is +46% to +85%.
			int fluc = UnityEngine.Random.Range(30+boostPercent, 70+boostPercent);
			
            float bossCritRate = monsterCritPercent;
			// Range(0, 101) draws 0 to 100, so a crit chance of c succeeds on c of 101 draws.
			if (bossCritRate > UnityEngine.Random.Range(0,101)) {
				damageFinal = (long)(damageFinal + (damageFinal * fluc / 100f));
				ApplyHitFX (HIT_TARGET.PLAYER, RzConst.SKILL_CODE.CRITICAL);
                isCrit = true;
                Debug.Log ("MOB CRIT");
			} else {
				ApplyHitFX (HIT_TARGET.PLAYER, RzConst.SKILL_CODE.NORMAL1);
                Debug.Log ("MOB NORMAL");
			}
		}

		int atkType = 0;
		// Half of the hits show damage type 5; a crit overrides this with 4.
		int skillPower = UnityEngine.Random.Range(0,2);
		if(skillPower == 0)
			atkType = 5;
		
		if(isCrit)
			atkType = 4;

		myAHL.showDMG_CharacterGot (damageFinal, atkType);

		rzkSlot.HP -= damageFinal;
		if (rzkSlot.HP < 0) {
			rzkSlot.HP = 0;
		}
		float characterHP = (float)rzkSlot.HP / rzkSlot.HPMAX_FINAL;
		
		Debug.LogFormat("rzkSlot.HP / rzkSlot.HPMAX_FINAL = characterHP ::: {0} / {1} = {2}",rzkSlot.HP,rzkSlot.HPMAX_FINAL,characterHP);
		
		if (characterHP <= 0.15f) {
			EnableBloodSplatter (true);
		} else {
			EnableBloodSplatter (false);
		}

		if (characterHP <= 0f) {
			CharacterAnim.GetComponent<Animator>().SetTrigger("DoDie");
			
			if(!IsWorldBoss)
			{
				TogglePanelGameOver (true);
				// An ordinary death costs 10% of the gold; 12,345 gold loses 1,234.
				long loseGold = (long)(rzkCommon.GOLD * -0.10f);
				AddGold (loseGold);
				sprCharacterHP.fillAmount = characterHP;
				sprCharHP.fillAmount = characterHP;
				lblCharacterHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
				lblCharHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
			}
			else
			{
				// Losing to a world boss costs no gold; HP and MP are refilled and the fight
				// closes.
				rzkSlot.HP = rzkSlot.HPMAX_FINAL;
				rzkSlot.MP = rzkSlot.MPMAX_FINAL;

				sprCharacterHP.fillAmount = 1.0f;
				sprCharHP.fillAmount = 1.0f;
				lblCharacterHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
				lblCharHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);

				sprCharMP.fillAmount = 1.0f;
				sprCharacterMP.fillAmount = 1.0f;
				lblCharMP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.MP, rzkSlot.MPMAX_FINAL);
				lblCharacterMP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.MP, rzkSlot.MPMAX_FINAL);
				TogglePanelBattle(false, true);
			}
			
			// This stops Update from making any more attacks.
			isBattleOver = true;
        } else {
			sprCharacterHP.fillAmount = characterHP;
			sprCharHP.fillAmount = characterHP;
			lblCharacterHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
			lblCharHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
        }
	}

	public void BattleGiveup(){
		TogglePanelBattleResult (true, false);
		Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.GOLD_SPEND);
		// Giving up costs a tenth of the gold, truncated like a death: 12,345 loses 1,234.
		AddGold (rzkCommon.GOLD/-10L);
		isBattleOver = true;
	}

	private float playerAP, monsterAP, battleTime, playerAPMax;
	private long mobHPMax;
	private int mobDodge, mobResist;
	private const float SKILL_CHARGE_SECONDS = 5f;
	private const int MONSTER_RADAR_FULL = 60;

	private void Update() {
		if (!IsBattleOn) {
			MonsterRadar();
			return;
		}
		if (isBattleOver) {
			return;
		}
		battleTime += Time.deltaTime;
		ddTime = (int)battleTime;
		for (int i = 0; i < skillGauge.Length; i++) {
			// A gauge fills from 0 to 1 over five seconds and then stays at 1.
			skillGauge[i] = Math.Min(1f, skillGauge[i] + Time.deltaTime / SKILL_CHARGE_SECONDS);
			// Cover index i + 1 skips the passive's cover at 0.
			sprSkillCoverInBattle[i + 1].fillAmount = skillGauge[i];
			// A button enables only with a full gauge and a chosen skill; a skill index of 0 means
			// none.
			btnBattleSkill[i].isEnabled = skillGauge[i] >= 1f && rzkSlot.SELECTED_SKILL_IDX[i + 1] > 0;
		}
		playerAP += Time.deltaTime;
		if (playerAP >= playerAPMax) {
			// A frame's overshoot past playerAPMax is dropped, not carried over.
			playerAP = 0f;
			BattlePlayerAttack();
		}
		monsterAP += Time.deltaTime;
		// isBattleOver is checked again because the player's attack this frame may have won the
		// fight.
		if (!isBattleOver && monsterAP >= Balance.Get_BattleMonsterAPMAX(rzkSlot.MobLV)) {
			monsterAP = 0f;
			BattleMonsterAttack();
		}
	}

	/// <summary>
	/// Walking in a zone fills the encounter gauge; a full gauge meets a monster of the zone's level.
	/// </summary>
	private void MonsterRadar() {
		Vector3 now = goCharacter.transform.position;
		// Only a frame in which the character moved adds a point, so sixty moving frames meet a
		// monster.
		bool walked = now != lastCharacterPos;
		lastCharacterPos = now;
		// The radar is locked during a fight or game over, and zone level 0 has no monsters.
		if (!walked || PhysicCharBehaviour.MonsterRadarLock || rzkSlot.ZoneLv == 0) {
			return;
		}
		PhysicCharBehaviour.MonsterRadarIndicator++;
		if (PhysicCharBehaviour.MonsterRadarIndicator >= MONSTER_RADAR_FULL) {
			// The gauge is not reset here; AfterBattleReset and HideBattleResult reset it.
			UpdateBattleUI(false, 0);
			TogglePanelBattle(true);
			ApplyMonsterSpriteSize(RzConst.MonsterSize.NORMAL);
		}
	}

	private Vector3 lastCharacterPos;

	/// <summary>
	/// Opens or closes the fight: the map and the joystick stop while it runs.
	/// </summary>
	public void TogglePanelBattle(bool flag, bool isBoss = false) {
		PhysicCharBehaviour.MonsterRadarLock = flag;
		EnableJoystick(!flag);
		IsBattleOn = flag;
		// The timers restart at 0, so each fight starts fresh.
		isBattleOver = false;
		playerAP = 0f;
		monsterAP = 0f;
		battleTime = 0f;
		NGUITools.SetActive(panelBattle, flag);
		if (!flag) {
			EnableBossName(false);
		}
	}

	/// <summary>
	/// Sets up the monster of MobLV: its HP by the difficulty, its aim, dodge and resist, and the
	/// bars and labels of both sides.
	/// </summary>
	public void UpdateBattleUI(bool isBoss, int bossIdx) {
		// This clears the flag that ApplyCurrentBossWorld sets, so a world boss must be set up
		// with UpdateWorldBossBattleUI instead.
		IsWorldBoss = false;
		isLocalBossMonster = isBoss;
		localBossMonsterIdx = bossIdx;
		mobHPMax = (long)(Balance.MonsterHP(rzkSlot.MobLV) * rzkSlot.DIFF_STAT_MOB_HP);
		if (!isBoss) {
			// A monster of the zone; Act 2 has its own.
			Sprite[] mobs = current_stage_idx >= 10 ? Singleton<MobLoader>.Instance.listMobsNew : Singleton<MobLoader>.Instance.listMobs;
			// The sprite is picked by level modulo the list length; with seven sprites, MobLV 23
			// uses sprite 2.
			ui2dMonster.sprite2D = mobs[rzkSlot.MobLV % mobs.Length];
		}
		SetUpMonster(isBoss);
	}

	/// <summary>
	/// The world boss of the tier: MobLV is its floor's level, with fifteen times its HP.
	/// </summary>
	public void UpdateWorldBossBattleUI(bool flag, int tier) {
		isLocalBossMonster = false;
		// Difficulty does not scale the world boss's HP.
		mobHPMax = Balance.MonsterHP(rzkSlot.MobLV) * 15;
		SetUpMonster(flag);
	}

	private void SetUpMonster(bool isBoss) {
		// Full HP, so mobHPMax must already be set.
		rzkSlot.MobHP = mobHPMax;
		playerAPMax = Balance.Get_BattlePlayerAPMAX();
		rzkSlot.MobTarget = Balance.GetMob_Target(rzkSlot.MobLV, isBoss);
		mobDodge = Balance.GetMob_Dodge(rzkSlot.MobLV, isBoss);
		mobResist = Balance.GetMob_Resist(rzkSlot.MobLV, isBoss);
		// Gauges start empty, and Update enables the buttons once they fill.
		for (int i = 0; i < skillGauge.Length; i++) {
			skillGauge[i] = 0f;
			btnBattleSkill[i].isEnabled = false;
		}
		UpdateMonsterHP();
		UpdateCharacterBattleBars();
	}

	/// <summary>
	/// The character's HP and MP bars and labels in the battle panel.
	/// </summary>
	private void UpdateCharacterBattleBars() {
		sprCharacterHP.fillAmount = (float)rzkSlot.HP / rzkSlot.HPMAX_FINAL;
		sprCharacterMP.fillAmount = (float)rzkSlot.MP / rzkSlot.MPMAX_FINAL;
		lblCharacterHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
		lblCharacterMP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.MP, rzkSlot.MPMAX_FINAL);
	}

	private void UpdateMonsterHP() {
		sprMonsterHP.fillAmount = (float)rzkSlot.MobHP / mobHPMax;
		lblMonsterHP.text = string.Format("Lv.{0}  {1:N0} / {2:N0}", rzkSlot.MobLV, rzkSlot.MobHP, mobHPMax);
	}

	/// <summary>
	/// The player's blow: magic for the INT type against the monster's resist, else plain. The
	/// monster dodges by its dodge over the player's aim of 1000, and criticals follow the same rule
	/// as the monster's, by the player's level.
	/// </summary>
	private void BattlePlayerAttack() {
		CharacterAnim.GetComponent<Animator>().SetTrigger("DoAttack");
		// The buff is a percentage: a buff of 25 turns ATK 200 into 250.
		long atk = (long)(rzkSlot.ATK_FINAL * (1 + Balance.GetTotalBuff_ATK() * 0.01f));
		// Stat type 2 is the Wizard's in charStatType.
		long damage = Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE == 2 ? Balance.GetDamageMagic(atk, mobResist) : Balance.GetDamage(atk);
		int atkType = 0;
		// A monster dodges only when its dodge exceeds 1000; 1050 dodges 50 of 1001 draws.
		if (UnityEngine.Random.Range(0, 1001) < mobDodge - 1000) {
			damage = 0;
			ApplyHitFX(HIT_TARGET.MONSTER, RzConst.SKILL_CODE.DODGE);
		} else {
			// By the player's level: LV 37 gives 6%.
			int critPercent = Math.Min(rzkSlot.LV / 10 * 2, 20);
			if (critPercent > UnityEngine.Random.Range(0, 101)) {
				damage += (long)(damage * UnityEngine.Random.Range(30 + critPercent * 2, 70 + critPercent * 2) / 100f);
				ApplyHitFX(HIT_TARGET.MONSTER, RzConst.SKILL_CODE.CRITICAL);
				myAHL.showCritical_MonsterGot();
				shake.DoShake();
				atkType = 4;
			} else {
				ApplyHitFX(HIT_TARGET.MONSTER);
			}
		}
		myAHL.showDMG_MonsterGot(damage, atkType);
		DamageMonster(damage);
	}

	/// <summary>
	/// A skill of a colour: its damage by the skill's number, against the monster's resist, for its
	/// mana; without the mana it fails.
	/// </summary>
	public void BattlePlayerSkill(RzConst.SKILL_CODE code) {
		// SKILL_CODE must run BLUE1 to RED4 in order. For example, GREEN3 is offset 6, giving
		// colour 1 and skill 3, and mana index 7 (indexes run 1 to 16).
		int colour = (code - RzConst.SKILL_CODE.BLUE1) / 4;
		int skillNo = (code - RzConst.SKILL_CODE.BLUE1) % 4 + 1;
		int mana = Balance.Get_SkillMana(colour * 4 + skillNo, SkillLv ());
		// Without the mana nothing is spent, but CastSkill has already emptied the gauge.
		if (rzkSlot.MP < mana) {
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
			TogglePanelToast(true, "마나가 부족합니다", "Not enough MANA", "มานาไม่เพียงพอ", "Tidak cukup mana", "法力不夠");
			return;
		}
		rzkSlot.MP -= mana;
		UpdateCharacterBattleBars();
		int power = colour == 0 ? Balance.Get_BlueSkill(skillNo) : colour == 1 ? Balance.Get_GreenSkill(skillNo)
			: colour == 2 ? Balance.Get_PurpleSkill(skillNo) : Balance.Get_RedSkill(skillNo);
		long damage = Balance.GetDamageMagic(power, mobResist);
		ApplyHitFX(HIT_TARGET.MONSTER, code);
		myAHL.showDMG_MonsterGot(damage, colour + 1);
		DamageMonster(damage);
	}

	private void DamageMonster(long damage) {
		// HP is clamped at 0, so victory fires exactly when it reaches 0.
		rzkSlot.MobHP = Math.Max(0L, rzkSlot.MobHP - damage);
		UpdateMonsterHP();
		if (rzkSlot.MobHP == 0) {
			BattleVictory();
		}
	}

	/// <summary>
	/// The monster falls: gold, XP with its level-ups, a gear drop unless the bag is full, the
	/// quests, a boss's record and the world boss's floor, then the result.
	/// </summary>
	private void BattleVictory() {
		// This is set first, so Update makes no further attacks.
		isBattleOver = true;
		myAHL.showFX_MonsterDead();
		bool isBoss = isLocalBossMonster || IsWorldBoss;
		long gold = Balance.GetGold_Hunt(isBoss);
		long xp = Balance.CharacterRetrievedXP(isBoss);
		AddGold(gold);
		CoolFXGold(true);
		AddXP(xp);
		AddQuestValue(0, 1);

		string eqCode = Balance.DropGear(rzkSlot.MobLV);
		// "-1" means no drop, and a full bag loses the drop.
		if (eqCode != "-1" && !IsInventoryFull()) {
			AddGear(eqCode);
		}

		if (IsWorldBoss) {
			// A floor's totem: a mask, a key or a bone by turns.
			int totem = rzkCommon.WORLDRANK_TIER % 3;
			if (totem == 0) {
				AddMask(1);
			} else if (totem == 1) {
				AddKey(1);
			} else {
				AddBone(1);
			}
			// The totem uses the tier before the increment; every fifth new tier shows the
			// class-up.
			rzkCommon.WORLDRANK_TIER++;
			showWorldBossClassUp = rzkCommon.WORLDRANK_TIER % 5 == 0;
			AddQuestValue(4, 1);
		} else if (isLocalBossMonster) {
			BossBeaten(localBossMonsterIdx);
		} else if (current_stage_idx > 10 && UnityEngine.Random.Range(0, 10) == 0) {
			// Each region of Act 2 hides its devil mask.
			AddSpecialMask(1, current_stage_idx / 10 - 3);
		}
		// The event letter waits for HideBattleResult.
		showEventLetter = true;
		ProcessVictoryGold(gold, xp);
		TogglePanelBattleResult(true, true);
	}

	/// <summary>
	/// A boss's record: the hunter's hunt and the next stage for the five stage bosses, the dark's
	/// next level for the dragon in its dungeon, the awakening for the three devils, and the ending
	/// for the last boss. The hunter has his word when the result closes.
	/// </summary>
	private void BossBeaten(int bossIdx) {
		// The quest counts only a first defeat; the bounds checks are needed because boss indexes
		// go past these arrays.
		if (bossIdx < rzkSlot.BOSS_HUNTER_QUEST.Length && rzkSlot.BOSS_HUNTER_QUEST[bossIdx] == 0) {
			rzkSlot.BOSS_HUNTER_QUEST[bossIdx] = 1;
			AddQuestValue(8, 1);
		}
		if (bossIdx < rzkSlot.WORLDMAP_UNLOCK.Length) {
			rzkSlot.WORLDMAP_UNLOCK[bossIdx] = true;
		}
		if (bossIdx == 5 && current_stage_idx == 6) {
			// The bound keeps the next level within the 30 flags.
			if (rzkSlot.CURRENT_DIFF_DD + 1 < rzkCommon.THEDARK_OPEN.Length) {
				rzkCommon.THEDARK_OPEN[rzkSlot.CURRENT_DIFF_DD + 1] = true;
			}
			ReachQuestStep(12, rzkSlot.CURRENT_DIFF_DD + 1);
		}
		if (bossIdx == 6) {
			ReachQuestStep(9, rzkSlot.CURRENT_DIFF_HUNTER + 1);
		}
		if (bossIdx >= 7 && bossIdx <= 9) {
			rzkSlot.DEVIL_HUNTED[bossIdx - 7] = true;
			CheckAwakening();
		}
		if (bossIdx == RzConst.BossLv.Length - 1) {
			StartCoroutine(DelayedDoEnding());
		}
		// The hunter speaks in AfterBattleReset, which needs localBossMonsterIdx to be unchanged
		// until then.
		hunterHasWord = true;
	}

	private bool hunterHasWord;

	/// <summary>
	/// A quest whose target names a step (the hidden boss's difficulty, the character awakened, the
	/// red dragon's tier) is met when that very step is reached.
	/// </summary>
	private void ReachQuestStep(int questIdx, int step) {
		// Only the exact target step counts; passing it does not.
		if (step == Balance.GetQuestMaxValueByIdx(questIdx, rzkCommon.QUEST_LV[questIdx])) {
			AddQuestValue(questIdx, step);
		}
	}

	/// <summary>
	/// Each level reached raises the stats and refills HP and MP, and some open a new skill.
	/// </summary>
	private void AddXP(long xp) {
		rzkSlot.XP += xp;
		while (rzkSlot.XP >= Balance.CharacterRequiredXP()) {
			// The requirement is subtracted before LV rises, so the cost is the old level's.
			// Required XP is read again on each pass, so one large gain can raise several levels.
			rzkSlot.XP -= Balance.CharacterRequiredXP();
			rzkSlot.LV++;
			CalcFinalStats();
			// The refill comes after CalcFinalStats, so it uses the new level's maximums.
			rzkSlot.HP = rzkSlot.HPMAX_FINAL;
			rzkSlot.MP = rzkSlot.MPMAX_FINAL;
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.LEVEL_UP);
			myAHL.showLevelUp();
			AddQuestValue(3, 1);
			ShowSkillUnlock();
			// A player who reached level 10 is asked for a review.
			if (rzkSlot.LV == 10) {
				TogglePanelAskReview(true);
			}
		}
		UpdateCharacterHUD();
	}

	/// <summary>
	/// The HUD's level, XP, HP and MP.
	/// </summary>
	private void UpdateCharacterHUD() {
		lblCharLV.text = string.Format("Lv.{0}", rzkSlot.LV);
		sprCharXP.fillAmount = Balance.CharacterXP();
		sprCharHP.fillAmount = (float)rzkSlot.HP / rzkSlot.HPMAX_FINAL;
		sprCharMP.fillAmount = (float)rzkSlot.MP / rzkSlot.MPMAX_FINAL;
		lblCharHP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
		lblCharMP.text = string.Format("{0:N0} / {1:N0}", rzkSlot.MP, rzkSlot.MPMAX_FINAL);
	}


	public void UsePotion() {
		if (rzkCommon.POTION <= 0) {
			Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NEGATIVE_F);
			TogglePanelToast(true, "포션이 없습니다", "No potion left", "ไม่มียาเหลือ", "Tidak ada ramuan", "沒有藥水了");
			return;
		}
		// A potion restores 35% of the max HP, as the potion seller says.
		AddPotion(-1);
		// The heal is capped at the max: with max 1000 and HP 800, the result is 1000, not 1150.
		rzkSlot.HP = Math.Min(rzkSlot.HPMAX_FINAL, rzkSlot.HP + (long)(rzkSlot.HPMAX_FINAL * 0.35f));
		UpdateCharacterBattleBars();
		EnableBloodSplatter(false);
		UpdateCharacterHUD();
	}

	public void TogglePanelBattleResult(bool flag, bool won) {
		NGUITools.SetActive(panelBattleResult, flag);
		if (flag) {
			lblBattleResultGold.text = "0";
			lblBattleResultXP.text = "0";
			TogglePanelShadow(true, panelBattleResult.GetComponent<UIPanel>().depth);
		}
	}

	public void TogglePanelBattleResultDO() {
		panelBattleResult.GetComponent<DtMove_Top_BattleResult>().Shutdown();
	}

	/// <summary>
	/// Back on the map after the result: the encounter gauge starts again and a boss's music ends.
	/// </summary>
	public void AfterBattleReset() {
		if (isLocalBossMonster || IsWorldBoss) {
			// The flags are read before 1039 clears them.
			sceneStageBGM.Play_BGM(RzConst.BGM_TAG.BGM);
		}
		if (hunterHasWord) {
			hunterHasWord = false;
			NPCHunterAfterBoss(localBossMonsterIdx);
		}
		// After a world boss's fight, its panel slides out too.
		if (IsWorldBoss) {
			TogglePanelWorldBossDO();
		}
		isLocalBossMonster = false;
		PhysicCharBehaviour.MonsterRadarIndicator = 0;
		CoolFXGold(false);
		UpdateCharacterHUD();
	}

	/// <summary>
	/// The gold shower of a victory: its coins drop and fly to the gold counter.
	/// </summary>
	public void CoolFXGold(bool flag) {
		NGUITools.SetActive(goCoolFXGold, flag);
		// Five coins are spawned only when the shower turns on.
		for (int i = 0; flag && i < 5; i++) {
			GameObjectUtil.Instantiate(goCoin, goCoolFXGold.transform.position);
		}
	}

	/// <summary>
	/// Lights the letters of "THEDARK" found so far; all seven give an artifact ticket and start over.
	/// </summary>
	public void CheckEventLetter() {
		bool all = true;
		for (int i = 0; i < rzkCommon.EVENT_LETTER.Length; i++) {
			NGUITools.SetActive(goEventLetter[i], rzkCommon.EVENT_LETTER[i]);
			all &= rzkCommon.EVENT_LETTER[i];
		}
		if (all) {
			AddGearTicket(1, 5);
			// A fresh array clears every letter and keeps seven entries.
			rzkCommon.EVENT_LETTER = new bool[rzkCommon.EVENT_LETTER.Length];
			TogglePanelToast(true, "유물 뽑기권 1장 획득", "1 Artifact Ticket");
		}
	}

	IEnumerator DelayedDoEnding(){
		yield return new WaitForSeconds (2.5f);
		Singleton<RzSceneManager>.Instance.LoadSceneEnding ();
	}

	public void HideBattleResult() {
		PhysicCharBehaviour.MonsterRadarIndicator = 0;
		TogglePanelBattleResultDO ();
		TogglePanelBattle (false);
        // A class-up takes the turn; a pending event letter stays pending for a later result.
        if(showWorldBossClassUp)
        {
            showWorldBossClassUp = false;
            Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.LEVEL_UP);
            myAHL.showWorldBossClassUp(rzkCommon.WORLDRANK_TIER/5);
        }
		else if (showEventLetter) {
			// With the event off, showEventLetter stays set.
			if (rzkCommon.EVENT_LETTER_ON) {
				showEventLetter = false;
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.LEVEL_UP);
				// The draw is 0 to 6, so a letter already found can come again.
				int effIdx = UnityEngine.Random.Range (0, 7);
				myAHL.showEventLetter (effIdx);
				rzkCommon.EVENT_LETTER [effIdx] = true;
				CheckEventLetter ();
			}
		}
	}

	public void ApplyMonsterSpriteSize(RzConst.MonsterSize size)
	{
		switch(size)
		{	
			case RzConst.MonsterSize.EMPTY:
				ui2dMonster.height = 1;
				ui2dMonster.width = 1;
			break;
			case RzConst.MonsterSize.NORMAL:
				ui2dMonster.height = 319;
				ui2dMonster.width = 385;
			break;
		}
	}

    public void ApplyCurrentBossWorld(int bossIdxWorld)
    {
        // Tiers 0 to 4 are boss 1, floors 1 to 5; tier 7 reads "WORLD BOSS 2-3 Fl.".
        int worldBossIdx = (rzkCommon.WORLDRANK_TIER / 5 + 1);
        int floor = (rzkCommon.WORLDRANK_TIER % 5 + 1);

        lblBossName.text = string.Format("WORLD BOSS {0}-{1} Fl.", worldBossIdx, floor);
        switch (bossIdxWorld)
        {
        case 0:
            lblBattleClass.text = "General";
            break;
        case 1:
            lblBattleClass.text = "Transcendence";
            break;
        case 2:
            lblBattleClass.text = "Boss Monster";
            break;
        case 3:
            lblBattleClass.text = "Phys. Immune";
            break;
        case 4:
            lblBattleClass.text = "Magic Immune";
            break;
        }
        EnableBossName(true);
        // UpdateBattleUI would clear this, so it must not run after this call.
        IsWorldBoss = true;
    }

	public void ApplyCurrentBoss(int bossIdx){
		lblBossName.text = RzConst.BossNameEng [bossIdx];
		EnableBossName (true);
		EnableBossBalloon (false);
		switch (bossIdx) {
		case 0:
			lblBattleClass.text = "Master of Forest";
			break;
		case 1:
			lblBattleClass.text = "Devil of Flame";
			break;
		case 2:
			lblBattleClass.text = "Warlord of Ruin";
			break;
		case 3:
			lblBattleClass.text = "Frozen Aura";
			break;
		case 4:
			lblBattleClass.text = "Dark Ruler";
			break;
		case 5:
			lblBattleClass.text = "Red Dragon";
			break;
		case 6:
			lblBattleClass.text = "Another King";
			break;
        
		case 7:
		case 8:
		case 9:
			lblBattleClass.text = "Devil King";
			break;
		case 10:
		case 11:
			lblBattleClass.text = "Fatal Ghost";
			break;
		}

	}

	public void ApplyHitFX(HIT_TARGET target, RzConst.SKILL_CODE type = RzConst.SKILL_CODE.NORMAL1){
		if (target == HIT_TARGET.PLAYER) {
			// A normal hit on the player picks one of six effects at random.
			if (type == RzConst.SKILL_CODE.NORMAL1) {
				switch (UnityEngine.Random.Range (0, 6)) {
				case 0:
					myAHL.showFX_CharacterGot(RzConst.SKILL_CODE.NORMAL1);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT1);
					break;
				case 1:
					myAHL.showFX_CharacterGot(RzConst.SKILL_CODE.NORMAL2);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT2);
					break;
				case 2:
					myAHL.showFX_CharacterGot(RzConst.SKILL_CODE.NORMAL3);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT3);
					break;
				case 3:
					myAHL.showFX_CharacterGot(RzConst.SKILL_CODE.NORMAL4);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT4);
					break;
				case 4:
					myAHL.showFX_CharacterGot(RzConst.SKILL_CODE.FIRE);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT5);
					break;
				case 5:
					myAHL.showFX_CharacterGot(RzConst.SKILL_CODE.ICE);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT6);
					break;
				}
			} else {
				myAHL.showFX_CharacterGot(RzConst.SKILL_CODE.COMBO2);
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_RED);
			}
		} else {
			switch (type) {
			case RzConst.SKILL_CODE.BLUE1:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.BLUE1);
				break;
			case RzConst.SKILL_CODE.BLUE2:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.BLUE2);
				break;
			case RzConst.SKILL_CODE.BLUE3:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.BLUE3);
				break;
			case RzConst.SKILL_CODE.BLUE4:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.BLUE4);
				break;
			case RzConst.SKILL_CODE.GREEN1:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.GREEN1);
				break;
			case RzConst.SKILL_CODE.GREEN2:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.GREEN2);
				break;
			case RzConst.SKILL_CODE.GREEN3:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.GREEN3);
				break;
			case RzConst.SKILL_CODE.GREEN4:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.GREEN4);
				break;
			case RzConst.SKILL_CODE.PURPLE1:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.PURPLE1);
				break;
			case RzConst.SKILL_CODE.PURPLE2:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.PURPLE2);
				break;
			case RzConst.SKILL_CODE.PURPLE3:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.PURPLE3);
				break;
			case RzConst.SKILL_CODE.PURPLE4:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.PURPLE4);
				break;
			case RzConst.SKILL_CODE.RED1:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.RED1);
				break;
			case RzConst.SKILL_CODE.RED2:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.RED2);
				break;
			case RzConst.SKILL_CODE.RED3:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.RED3);
				break;
			case RzConst.SKILL_CODE.RED4:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.RED4);
				break;
			// A dodge shows no hit effect.
			case RzConst.SKILL_CODE.DODGE:
				break;
			case RzConst.SKILL_CODE.CRITICAL:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.COMBO1);
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_RED);
				break;
			case RzConst.SKILL_CODE.COMBO3:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.COMBO3);
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EQUIP_MIXER_SHORT);
				break;
			case RzConst.SKILL_CODE.ROCK2:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.ROCK2);
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_RED);
				break;
			case RzConst.SKILL_CODE.ROCK3:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.ROCK3);
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_RED);
				break;
			case RzConst.SKILL_CODE.ROCK4:
				myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.ROCK4);
				Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT_RED);
				break;

			case RzConst.SKILL_CODE.SET1_1:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET1_1);
				break;
			case RzConst.SKILL_CODE.SET1_2:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET1_2);
				break;
			case RzConst.SKILL_CODE.SET2_1:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET2_1);
				break;
			case RzConst.SKILL_CODE.SET2_2:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET2_2);
				break;

			case RzConst.SKILL_CODE.SET3_1:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET3_1);
				break;
			case RzConst.SKILL_CODE.SET3_2:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET3_2);
				break;

			case RzConst.SKILL_CODE.SET4_1:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET4_1);
				break;
			case RzConst.SKILL_CODE.SET4_2:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET4_2);
				break;

			case RzConst.SKILL_CODE.SET5_1:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET5_1);
				break;
			case RzConst.SKILL_CODE.SET5_2:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET5_2);
				break;

			case RzConst.SKILL_CODE.SET6_1:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET6_1);
				break;
			case RzConst.SKILL_CODE.SET6_2:
				myAHL.showFX_MonsterGot_SET(RzConst.SKILL_CODE.SET6_2);
				break;
			default:
				switch (UnityEngine.Random.Range (0, 6)) {
				case 0:
					myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.NORMAL1);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT1);
					break;
				case 1:
					myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.NORMAL2);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT2);
					break;
				case 2:
					myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.NORMAL3);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT3);
					break;
				case 3:
					myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.NORMAL4);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT4);
					break;
				case 4:
					myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.FIRE);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT5);
					break;
				case 5:
					myAHL.showFX_MonsterGot(RzConst.SKILL_CODE.ICE);
					Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.HIT6);
					break;
				}
				break;
			}
		}
	}

	private void InitStats(){
		AddGold (0);
		AddRuby (0);
		AddMask (0);
		AddKey (0);
		AddBone (0);

		// Slot materials move into the shared pool and are zeroed, so they are counted only once.
		for (int i = 0; i < rzkSlot.Material.Length; i++) {
			if (rzkSlot.Material [i] > 0) {
				rzkCommon.Material[i] += rzkSlot.Material[i];
				rzkSlot.Material[i] = 0;
			}
		}

		if (rzkSlot.CAT_JOB+rzkSlot.WIZARD_JOB+rzkSlot.KNIGHT_JOB > 0) {
			rzkCommon.ANY_JOB = 7;
		}

		// Only the research step matching QUEST_LV[10] is checked, so at most one step is added
		// per call.
		if (rzkCommon.QUEST_LV [10] == 0 && (rzkCommon.GoldResearchLv[0] >= 100)) {
			AddQuestValue (10, 1);
		}
		else if (rzkCommon.QUEST_LV [10] == 1 && (rzkCommon.GoldResearchLv[1] >= 100)) {
			AddQuestValue (10, 2);
		}
		else if (rzkCommon.QUEST_LV [10] == 2 && (rzkCommon.GoldResearchLv[2] >= 100)) {
			AddQuestValue (10, 3);
		}
		else if (rzkCommon.QUEST_LV [10] == 3 && (rzkCommon.GoldResearchLv[3] >= 100)) {
			AddQuestValue (10, 4);
		}
		else if (rzkCommon.QUEST_LV [10] == 4 && (rzkCommon.GoldResearchLv[4] >= 100)) {
			AddQuestValue (10, 5);
		}
		else if (rzkCommon.QUEST_LV [10] == 5 && (rzkCommon.GoldResearchLv[5] >= 100)) {
			AddQuestValue (10, 6);
		}

		if(rzkCommon.QUEST_VALUE[10] < 0)
		{
            rzkCommon.QUEST_VALUE[10] = 0;
		}
	}

	public void ApplyZone(int zoneLv){
		lastZoneLv = zoneLv;
		int monsterLv = Balance.MonsterLvByZoneLv (zoneLv);
		// The monster met keeps its level until the fight ends.
		if (!IsBattleOn) {
			rzkSlot.MobLV = monsterLv;
		}
		rzkSlot.ZoneLv = zoneLv;
		float characterHP = (float)rzkSlot.HP / rzkSlot.HPMAX_FINAL;
		// This is the same 15% threshold as the battle's blood splatter.
		if (characterHP <= 0.15f) {
			EnableBloodSplatter (true);
		} else {
			EnableBloodSplatter (false);
		}

		if (zoneLv == 0) {
			EnableWarning (false);
		} else {
			EnableWarning (true);
		}
	}

	// The marks of the map and the battle: zone warning, low-HP blood, the boss's name and balloon.
	public void EnableWarning(bool flag) {
		NGUITools.SetActive (goWarning, flag);
	}

	public void EnableBloodSplatter(bool flag) {
		NGUITools.SetActive (goBloodSplatter, flag);
	}

	public void EnableBossName(bool flag) {
		NGUITools.SetActive (goBossName, flag);
	}

	public void EnableBossBalloon(bool flag) {
		NGUITools.SetActive (goBossBalloon, flag);
	}

    public void TogglePanelGameOver(bool flag) {
        PhysicCharBehaviour.MonsterRadarLock = flag;
	    Singleton<ScenePlaySFX>.Instance.Play_SFX (RzConst.SFX_TAG.EVENT1);
		NGUITools.SetActive (panelGameOver, flag);
		if (flag) {
			TogglePanelShadow (true, panelGameOver.GetComponent<UIPanel>().depth);
		}
	}

    public void TogglePanelToast(bool flag, string messageKor = "", string messageEng = "", string messageTh = "", string messageInd = "", 
        string messageTw = "", float second = 1.5f) {
        NGUITools.SetActive(goToast, flag);
        if (flag) {
            if (Application.systemLanguage == SystemLanguage.Thai) {
                lblToast.text = messageTh;
            }
            else if (Application.systemLanguage == SystemLanguage.Indonesian) {
                lblToast.text = messageInd;
			}
			else if (Application.systemLanguage == SystemLanguage.ChineseTraditional) {
                lblToast.text = messageTw;
            }
            else {
                lblToast.text = messageEng;
            }
			Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.BUTTON_NORMAL);
            StartCoroutine(HideInSeconds(second));
        }
    }

    public IEnumerator HideInSeconds(float second = 1.5f) {
        yield return new WaitForSeconds(second);
        TogglePanelToast(false, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1.5f);
    }

    #region SKILLS

    public void CastSkill(RzConst.ACTIVE_SKILL_TYPE skillIdx) {
        // A dead monster takes no skill, so BattleVictory cannot run a second time.
        if (rzkSlot.MobHP < 1L) {
            return;
        }

        int atvCode = rzkSlot.SELECTED_SKILL_IDX[(int)skillIdx];
        Debug.LogFormat("CastSkill: activeskilltype = {0}, skillIdx = {1}",atvCode, skillIdx);
        // skillIdx 1 to 4 is the colour, and index 0 is the passive; the gauge array has no
        // passive entry, hence skillIdx - 1.
        sprSkillCoverInBattle[(int)skillIdx].fillAmount = 0f;
        skillGauge[(int)skillIdx-1] = 0f;
        switch ((int)skillIdx) {
            case 1:
                // A code of 0 or one outside 1 to 4 casts nothing, but the charge is still spent.
                switch (atvCode) {
                    case 1:
                        BattlePlayerSkill(RzConst.SKILL_CODE.BLUE1);
                        break;
                    case 2:
                        BattlePlayerSkill(RzConst.SKILL_CODE.BLUE2);
                        break;
                    case 3:
                        BattlePlayerSkill(RzConst.SKILL_CODE.BLUE3);
                        break;
                    case 4:
                        BattlePlayerSkill(RzConst.SKILL_CODE.BLUE4);
                        break;
                }
            break;
            case 2:
                switch (atvCode) {
                    case 1:
                        BattlePlayerSkill(RzConst.SKILL_CODE.GREEN1);
                        break;
                    case 2:
                        BattlePlayerSkill(RzConst.SKILL_CODE.GREEN2);
                        break;
                    case 3:
                        BattlePlayerSkill(RzConst.SKILL_CODE.GREEN3);
                        break;
                    case 4:
                        BattlePlayerSkill(RzConst.SKILL_CODE.GREEN4);
                        break;
                }
            break;
            case 3:
                switch (atvCode) {
                    case 1:
                        BattlePlayerSkill(RzConst.SKILL_CODE.PURPLE1);
                        break;
                    case 2:
                        BattlePlayerSkill(RzConst.SKILL_CODE.PURPLE2);
                        break;
                    case 3:
                        BattlePlayerSkill(RzConst.SKILL_CODE.PURPLE3);
                        break;
                    case 4:
                        BattlePlayerSkill(RzConst.SKILL_CODE.PURPLE4);
                        break;
                }
            break;
            case 4:
                switch (atvCode) {
                    case 1:
                        BattlePlayerSkill(RzConst.SKILL_CODE.RED1);
                        break;
                    case 2:
                        BattlePlayerSkill(RzConst.SKILL_CODE.RED2);
                        break;
                    case 3:
                        BattlePlayerSkill(RzConst.SKILL_CODE.RED3);
                        break;
                    case 4:
                        BattlePlayerSkill(RzConst.SKILL_CODE.RED4);
                        break;
                }
            break;
        }
    }
	#endregion

}
