/*
 * Lets a character of level 150 or more challenge the world boss of the tier in WORLDRANK_TIER,
 * for 10 rubies or a gold fee. WorldBossTry checks the level, the tier cap and the funds, pays,
 * then sets the boss level and opens the battle. UpdateWorldBossUI shows the floor and the fee,
 * and closing the panel ends the battle and refills HP and MP.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ScenePlayUI
{
	public void WorldBossTry(bool isRuby = false)
	{
		if( rzkSlot.LV < 150 )
		{
            Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.IMPOSSIBLE_F, false);
            TogglePanelToast(true, "Lv.150 이상 도전 가능", "Your Lv is below 150", "ต้องใช้ Lv.150", "Lv.150 diperlukan", "需要Lv.150", 2.0f);
			return;
		}


		// Tiers above 194 are locked; tier 195 would read as floor 40-1 by the numbering the panel
		// uses.
		if( rzkCommon.WORLDRANK_TIER > 194 )
		{
            Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.UPGRADE_FAIL, false);
            TogglePanelToast(true, "다음 단계는 잠겨 있습니다", "Next floor is currently locked");
            return;
		}


		bool isGoGo = false;

		if( isRuby )
		{
			if( rzkCommon.GEMSTONE < 10 )
			{
                Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_RUBY_F, false);
                TogglePanelToast(true, RzConst.KOR_NOT_ENOUGH_RUBY, RzConst.ENG_NOT_ENOUGH_RUBY,RzConst.TH_NOT_ENOUGH_RUBY,RzConst.IND_NOT_ENOUGH_RUBY,RzConst.TW_NOT_ENOUGH_RUBY);
					//Not enough ruby
					//เพชรไม่พอ
					//Ruby tidak cukup
					//紅寶石不够
			}
			else
			{
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.GOLD_SPEND, false);
                AddRuby(-10);
				isGoGo = true;
				ddTime = 0;
			}
		}
		else
		{
			// The fee is a 27th of the current gold, at least 100,000: 5,400,000 gold costs
			// 200,000, while 1,000,000 gold gives 37,037, raised to 100,000. Above the floor the
			// fee is under the gold held, so the shortfall only happens below 100,000 gold.
			long t_requiredGold = rzkCommon.GOLD / 27;
			if( t_requiredGold < 100000) t_requiredGold = 100000;

			if( rzkCommon.GOLD < t_requiredGold )
			{
                Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_GOLD_F, false);
				TogglePanelToast(true, RzConst.KOR_NOT_ENOUGH_GOLD, RzConst.ENG_NOT_ENOUGH_GOLD,RzConst.TH_NOT_ENOUGH_GOLD,RzConst.IND_NOT_ENOUGH_GOLD,RzConst.TW_NOT_ENOUGH_GOLD);
					//Not enough gold
					//เงินทองไม่พอ
					//Gold tidak cukup
					//黃金不够
			}
			else
			{
                Singleton<ScenePlaySFX>.Instance.Play_SFX(RzConst.SFX_TAG.GOLD_SPEND, false);
                AddGold(-t_requiredGold);
				isGoGo = true;
				ddTime = 0;
			}			
		}


		// isGoGo is set only after a payment, so a refused try opens no battle.
		if( isGoGo )
		{
			var t_bossTier			= rzkCommon.WORLDRANK_TIER;
			var t_bossLV			= Balance.WorldBossLV(t_bossTier);
			// The boss level comes from the tier and goes into MobLV for the battle.
			rzkSlot.MobLV			= t_bossLV;


			UpdateWorldBossBattleUI(true, t_bossTier);

			TogglePanelBattle(true, true);
			ApplyMonsterSpriteSize(RzConst.MonsterSize.EMPTY);
			// tier % 5 picks the boss within its act, 0 to 4.
			ApplyCurrentBossWorld(t_bossTier % 5);

			Singleton<SceneStage1BGM>.Instance .Play_BGM(RzConst.BGM_TAG.BATTLE_BOSS, 1.0f);
		}
	}

	public void TogglePanelWorldBoss(bool flag)
	{
		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		// The joystick is off while the panel is open and back on when it closes.
		EnableJoystick( !flag );

		NGUITools.SetActive( panelWorldBoss, flag );
		IsPanelOn = flag;
		if( flag )
		{
			UpdateWorldBossUI();
		}
		else
		{
			// Closing ends any battle and refills HP and MP to their maximums, setting both pairs
			// of bars full.
			IsBattleOn = false;

			rzkSlot.HP				= rzkSlot.HPMAX_FINAL;

			rzkSlot.MP				= rzkSlot.MPMAX_FINAL;
			sprCharacterHP.fillAmount = 1.0f;
			sprCharHP.fillAmount	= 1.0f;
			lblCharacterHP.text		= string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);
			lblCharHP.text			= string.Format("{0:N0} / {1:N0}", rzkSlot.HP, rzkSlot.HPMAX_FINAL);

			sprCharMP.fillAmount	= 1.0f;
			sprCharacterMP.fillAmount = 1.0f;
			lblCharMP.text			= string.Format("{0:N0} / {1:N0}", rzkSlot.MP, rzkSlot.MPMAX_FINAL);
			lblCharacterMP.text		= string.Format("{0:N0} / {1:N0}", rzkSlot.MP, rzkSlot.MPMAX_FINAL);


			EnableBloodSplatter(false);
		}
	}

	void UpdateWorldBossUI()
	{
		// The floor reads act-boss, both from 1: tier 7 shows "2-3".
		var t_currentAct	= rzkCommon.WORLDRANK_TIER/5+1;
		var t_currentBoss	= rzkCommon.WORLDRANK_TIER%5+1;

		// The same formula as WorldBossTry, so the fee shown is the fee charged while the gold
		// stays the same.
		long t_requiredGold = rzkCommon.GOLD / 27;
		if( t_requiredGold < 100000) t_requiredGold = 100000;


		if( UnityEngine.Application.systemLanguage ==  SystemLanguage.Thai )
		{
			lblWorldBossCurrentFloor.text	= string.Format("{0}-{1} ชั้น", t_currentAct ,t_currentBoss);
			lblWorldBossTryGold.text		= string.Format("{0:N0}\nท้าทาย", t_requiredGold );
		}
		else if( UnityEngine.Application.systemLanguage == SystemLanguage.Indonesian )
		{
			lblWorldBossCurrentFloor.text	= string.Format("{0}-{1} lantai", t_currentAct ,t_currentBoss);
			lblWorldBossTryGold.text		= string.Format("{0:N0}\ntantangan", t_requiredGold );
		}
		else if( UnityEngine.Application.systemLanguage == SystemLanguage.ChineseTraditional )
		{
			lblWorldBossCurrentFloor.text	= string.Format("{0}-{1} 地板", t_currentAct ,t_currentBoss);
			lblWorldBossTryGold.text		= string.Format("{0:N0}\n挑戰", t_requiredGold );
		}
		else
		{
			lblWorldBossCurrentFloor.text	= string.Format("{0}-{1} Fl.", t_currentAct ,t_currentBoss);
			lblWorldBossTryGold.text		= string.Format("{0:N0}\nChallenge", t_requiredGold );
		}
	}

	public void TogglePanelWorldBossDO()
	{
		EnableJoystick( true );
		panelWorldBoss.GetComponent<DtMove_Bottom_WorldBoss>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
		IsWorldBoss = false;
	}
}
