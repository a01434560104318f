/*
 * Fills the research panel from the gold and ruby research levels in rzkCommon, and spends
 * currency to raise a level. LoadResearchData writes each row's level, its current and next bonus
 * percent in the system language (Thai, Indonesian, Traditional Chinese, otherwise English), and
 * the price Balance gives for that level. ResearchUpgrade checks the level cap and the balance,
 * pays through AddGold or AddRuby, raises the level and reloads the panel. TogglePanelResearch
 * loads the data before the panel is shown.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ScenePlayUI
{

	private void LoadResearchData()
	{

		for( int i = 0; i < lblGoldResearchLv.Length; i++ )
		{
			lblGoldResearchLv[ i ].text = string.Format("Lv.{0}", rzkCommon.GoldResearchLv[ i ]);

			// Gold rows other than 3 show 0.3% per level: level 10 shows "Current: 3.0%" and
			// "Next: 3.3%".
			if( i != 3 )
			{
				if( Application.systemLanguage == SystemLanguage.Thai )
				{
					lblGoldResearchCurrent[ i ].text = string.Format("ปัจจุบัน: {0:F1}%", rzkCommon.GoldResearchLv[ i ] * 0.3f);
					lblGoldResearchNext[ i ].text = string.Format("ต่อไป: {0:F1}%", ( rzkCommon.GoldResearchLv[ i ] + 1 ) * 0.3f);
				}
				else if( Application.systemLanguage == SystemLanguage.Indonesian )
				{
					lblGoldResearchCurrent[ i ].text = string.Format("arus: {0:F1}%", rzkCommon.GoldResearchLv[ i ] * 0.3f);
					lblGoldResearchNext[ i ].text = string.Format("berikutnya: {0:F1}%", ( rzkCommon.GoldResearchLv[ i ] + 1 ) * 0.3f);
				}
				else if( Application.systemLanguage == SystemLanguage.ChineseTraditional )
				{
					lblGoldResearchCurrent[ i ].text = string.Format("當前: {0:F1}%", rzkCommon.GoldResearchLv[ i ] * 0.3f);
					lblGoldResearchNext[ i ].text = string.Format("下一個: {0:F1}%", ( rzkCommon.GoldResearchLv[ i ] + 1 ) * 0.3f);
				}
				else
				{
					//regard English as root country
					lblGoldResearchCurrent[ i ].text = string.Format("Current: {0:F1}%", rzkCommon.GoldResearchLv[ i ] * 0.3f);
					lblGoldResearchNext[ i ].text = string.Format("Next: {0:F1}%", ( rzkCommon.GoldResearchLv[ i ] + 1 ) * 0.3f);
				}
			}
			else
			{
				//Gold buff increase rate
				if( Application.systemLanguage == SystemLanguage.Thai )
				{
					// Row 3 uses 0.1% per level instead: level 10 shows 1.0%, and the next level
					// 1.1%.
					lblGoldResearchCurrent[ 3 ].text = string.Format("ปัจจุบัน: {0:F1}%", rzkCommon.GoldResearchLv[ 3 ] * 0.1f);
					lblGoldResearchNext[ 3 ].text = string.Format("ต่อไป: {0:F1}%", ( rzkCommon.GoldResearchLv[ 3 ] + 1 ) * 0.1f);
				}
				else if( Application.systemLanguage == SystemLanguage.Indonesian )
				{
					lblGoldResearchCurrent[ 3 ].text = string.Format("arus: {0:F1}%", rzkCommon.GoldResearchLv[ 3 ] * 0.1f);
					lblGoldResearchNext[ 3 ].text = string.Format("berikutnya: {0:F1}%", ( rzkCommon.GoldResearchLv[ 3 ] + 1 ) * 0.1f);
				}
				else if( Application.systemLanguage == SystemLanguage.ChineseTraditional )
				{
					lblGoldResearchCurrent[ 3 ].text = string.Format("當前: {0:F1}%", rzkCommon.GoldResearchLv[ 3 ] * 0.1f);
					lblGoldResearchNext[ 3 ].text = string.Format("下一個: {0:F1}%", ( rzkCommon.GoldResearchLv[ 3 ] + 1 ) * 0.1f);
				}
				else
				{
					lblGoldResearchCurrent[ 3 ].text = string.Format("Current: {0:F1}%", rzkCommon.GoldResearchLv[ 3 ] * 0.1f);
					lblGoldResearchNext[ 3 ].text = string.Format("Next: {0:F1}%", ( rzkCommon.GoldResearchLv[ 3 ] + 1 ) * 0.1f);
				}
			}

			// The price is taken at the current level, the same value ResearchUpgrade charges for
			// the next step.
			lblGoldResearchPrice[ i ].text = Balance.GetGold_Research(rzkCommon.GoldResearchLv[ i ]).ToString("N0");
		}


		for( int i = 0; i < lblRubyResearchLv.Length; i++ )
		{
			lblRubyResearchLv[ i ].text = string.Format("Lv.{0}", rzkCommon.RubyResearchLv[ i ]);

			// Ruby rows other than 3 show the level itself as the percent, 1% per level: level 4
			// shows "4.0%", with "5.0%" as the next.
			if( i != 3 )
			{
				if( Application.systemLanguage == SystemLanguage.Thai )
				{
					lblRubyResearchCurrent[ i ].text = string.Format("ปัจจุบัน: {0:F1}%", rzkCommon.RubyResearchLv[ i ] );
					lblRubyResearchNext[ i ].text = string.Format("ต่อไป: {0:F1}%", ( rzkCommon.RubyResearchLv[ i ] + 1 ));
				}
				else if( Application.systemLanguage == SystemLanguage.Indonesian )
				{
					lblRubyResearchCurrent[ i ].text = string.Format("arus: {0:F1}%", rzkCommon.RubyResearchLv[ i ] );
					lblRubyResearchNext[ i ].text = string.Format("berikutnya: {0:F1}%", ( rzkCommon.RubyResearchLv[ i ] + 1 ));
				}
				else if( Application.systemLanguage == SystemLanguage.ChineseTraditional )
				{
					lblRubyResearchCurrent[ i ].text = string.Format("當前: {0:F1}%", rzkCommon.RubyResearchLv[ i ] );
					lblRubyResearchNext[ i ].text = string.Format("下一個: {0:F1}%", ( rzkCommon.RubyResearchLv[ i ] + 1 ));
				}
				else
				{
					lblRubyResearchCurrent[ i ].text = string.Format("Current: {0:F1}%", rzkCommon.RubyResearchLv[ i ] );
					lblRubyResearchNext[ i ].text = string.Format("Next: {0:F1}%", ( rzkCommon.RubyResearchLv[ i ] + 1 ));
				}
			}
			else
			{
				if( Application.systemLanguage == SystemLanguage.Thai )
				{
					// Ruby row 3 uses 0.3% per level, as the gold rows do.
					lblRubyResearchCurrent[ 3 ].text = string.Format("ปัจจุบัน: {0:F1}%", rzkCommon.RubyResearchLv[ 3 ] * 0.3f );
					lblRubyResearchNext[ 3 ].text = string.Format("ต่อไป: {0:F1}%", ( rzkCommon.RubyResearchLv[ 3 ] + 1 ) * 0.3f);
				}
				else if( Application.systemLanguage == SystemLanguage.Indonesian )
				{
					lblRubyResearchCurrent[ 3 ].text = string.Format("arus: {0:F1}%", rzkCommon.RubyResearchLv[ 3 ] * 0.3f );
					lblRubyResearchNext[ 3 ].text = string.Format("berikutnya: {0:F1}%", ( rzkCommon.RubyResearchLv[ 3 ] + 1 ) * 0.3f);
				}
				else if( Application.systemLanguage == SystemLanguage.ChineseTraditional )
				{
					lblRubyResearchCurrent[ 3 ].text = string.Format("當前: {0:F1}%", rzkCommon.RubyResearchLv[ 3 ] * 0.3f );
					lblRubyResearchNext[ 3 ].text = string.Format("下一個: {0:F1}%", ( rzkCommon.RubyResearchLv[ 3 ] + 1 ) * 0.3f);
				}
				else
				{
					lblRubyResearchCurrent[ 3 ].text = string.Format("Current: {0:F1}%", rzkCommon.RubyResearchLv[ 3 ] * 0.3f );
					lblRubyResearchNext[ 3 ].text = string.Format("Next: {0:F1}%", ( rzkCommon.RubyResearchLv[ 3 ] + 1 ) * 0.3f);
				}
			}


			lblRubyResearchPrice[ i ].text = Balance.GetRuby_Research(rzkCommon.RubyResearchLv[ i ]).ToString();
		}
	}







	/// <summary>
	/// idx is the row; IsGold picks GoldResearchLv or RubyResearchLv, with their own caps and
	/// prices.
	/// </summary>
	public void ResearchUpgrade( int idx, bool IsGold = true )
	{

		if( IsGold )
		{
			// Gold research stops at level 150: from there the toast shows and nothing is spent.
			if( rzkCommon.GoldResearchLv[ idx ] > 149 )
			{
				TogglePanelToast(true, "더이상 연구할 수 없습니다.", "Already upgraded to Max", "อัปเกรดเป็น Max แล้ว", "Sudah diupgrade ke Max", "已升級到最大");
					//Already upgraded to Max
					//อัปเกรดเป็น Max แล้ว
					//Sudah diupgrade ke Max
					//已升級到最大
				return;
			}


			// The price is read at the current level and the same price is charged, so the price
			// the panel shows is the price paid.
			if( rzkCommon.GOLD >= Balance.GetGold_Research( rzkCommon.GoldResearchLv[ idx ] ) )
			{
				Singleton<ScenePlaySFX>.Instance.Play_SFX( RzConst.SFX_TAG.GOLD_SPEND, false );
				AddGold( -1L * Balance.GetGold_Research( rzkCommon.GoldResearchLv[ idx ] ) );
				// The level rises only after paying; the reload then shows the price of the
				// following level.
				rzkCommon.GoldResearchLv[ idx ]++;
				LoadResearchData();

				// Reaching exactly level 100 feeds quest 10 with the row counted from 1 (row 0
				// gives 1). Levels rise one at a time, so this fires once per row.
				if (rzkCommon.GoldResearchLv[ idx ]==100)
				{
					AddQuestValue(10,idx+1);
				}

			}
			else
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_GOLD_F, false);
				TogglePanelToast(true, RzConst.KOR_NOT_ENOUGH_GOLD, RzConst.ENG_NOT_ENOUGH_GOLD,RzConst.TH_NOT_ENOUGH_GOLD,RzConst.IND_NOT_ENOUGH_GOLD,RzConst.TW_NOT_ENOUGH_GOLD);
				                 //Not enough gold
				                 //เงินทองไม่พอ
				                 //Gold tidak cukup
				                 //黃金不够
			}
		}
		else
		{
			// Ruby research stops at level 110.
			if( rzkCommon.RubyResearchLv[ idx ] > 109 )
			{
				TogglePanelToast(true, "더이상 연구할 수 없습니다.", "Already upgraded to Max", "อัปเกรดเป็น Max แล้ว", "Sudah diupgrade ke Max", "已升級到最大");
					//Already upgraded to Max
					//อัปเกรดเป็น Max แล้ว
					//Sudah diupgrade ke Max
					//已升級到最大
				return;
			}

			if( rzkCommon.GEMSTONE >= Balance.GetRuby_Research( rzkCommon.RubyResearchLv[ idx ] ) )
			{
				// A ruby upgrade plays a voice line and adds no quest progress, unlike the gold
				// branch.
				Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.FANTASTIC_F, false);
				AddRuby(-1 * Balance.GetRuby_Research( rzkCommon.RubyResearchLv[ idx ] ));
				rzkCommon.RubyResearchLv[ idx ]++;
				LoadResearchData();
			}
			else
			{
				Singleton<ScenePlaySFX>.Instance.Play_VOICE(RzConst.VOICE_TAG.NOT_ENOUGH_RUBY_F, false);
				TogglePanelToast(true, RzConst.KOR_NOT_ENOUGH_RUBY, RzConst.ENG_NOT_ENOUGH_RUBY,RzConst.TH_NOT_ENOUGH_RUBY,RzConst.IND_NOT_ENOUGH_RUBY,RzConst.TW_NOT_ENOUGH_RUBY);
				                   //Not enough ruby
				                   //เพชรไม่พอ
				                   //Ruby tidak cukup
				                   //紅寶石不够
			}
		}
	}



	public void TogglePanelResearch(bool flag)
	{
		if (flag)
		{
			// Loaded only on opening, so the labels are current whenever the panel appears.
			LoadResearchData();
		}
		TogglePanelOverMap(panelResearch, flag);
	}

	public void TogglePanelResearchDO()
	{
		EnableJoystick(flag: true);
		panelResearch.GetComponent<DtMove_Bottom_Research>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}
}
