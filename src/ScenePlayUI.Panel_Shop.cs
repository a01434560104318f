/*
 * Drives the shop, the guide and the small overlay panels. LoadIAPButtonEnablability enables only
 * the limited offer at SHOP_LIMITED_PTR, disables each buff button whose buff is still running,
 * and sets the game speed from the clock buffs. TogglePanelShop switches the event decoration,
 * refreshes the buttons, shows the panel with its shadow and plays the shop music;
 * TogglePanelShopDO restores the joystick and the stage music. Purchases pass to rzIAP by product
 * name.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ScenePlayUI
{
	public void LoadIAPButtonEnablability()
	{
		for( int i = 0; i < btnShopLimited.Length; i++ )
		{
			// Only one limited offer is buyable at a time, the one SHOP_LIMITED_PTR points to; a
			// pointer beyond the buttons leaves them all disabled.
			if( rzkCommon.SHOP_LIMITED_PTR == i )
			{
				btnShopLimited[ i ].isEnabled = true;
			}
			else
			{
				btnShopLimited[ i ].isEnabled = false;
			}
		}

		// A buff above zero is still running, so its button stays off until it ends; the buttons
		// map in order to gold, XP, ATK, max HP, clock, upgrade rate and material rate.
		if( rzkCommon.BUFF_SHOP_GOLD_BOOST > 0 )
			btnShopBuff[ 0 ].isEnabled = false;
		else
			btnShopBuff[ 0 ].isEnabled = true;

		if( rzkCommon.BUFF_SHOP_XP_BOOST > 0 )
			btnShopBuff[ 1 ].isEnabled = false;
		else
			btnShopBuff[ 1 ].isEnabled = true;

		if( rzkCommon.BUFF_SHOP_ATK_BOOST > 0 )
			btnShopBuff[ 2 ].isEnabled = false;
		else
			btnShopBuff[ 2 ].isEnabled = true;

		if( rzkCommon.BUFF_SHOP_HPMAX_BOOST > 0 )
			btnShopBuff[ 3 ].isEnabled = false;
		else
			btnShopBuff[ 3 ].isEnabled = true;

		if( rzkCommon.SPECIAL_BUFF_CLK > 0 )
			btnShopBuff[ 4 ].isEnabled = false;
		else
			btnShopBuff[ 4 ].isEnabled = true;

		if( rzkCommon.SPECIAL_BUFF_UPGRATE > 0 )
			btnShopBuff[ 5 ].isEnabled = false;
		else
			btnShopBuff[ 5 ].isEnabled = true;

		if( rzkCommon.SPECIAL_BUFF_MATRATE > 0 )
			btnShopBuff[ 6 ].isEnabled = false;
		else
			btnShopBuff[ 6 ].isEnabled = true;

		// The time scale rises 1% per point of clock buff: a total of 20 runs the game at 1.2
		// times speed, and 0 at normal speed.
		Time.timeScale = 1 + Balance.GetTotalBuff_CLK() * 0.01f;
	}












	public void CommitPurchase(RzIAP.PRODUCT_NAME productName)
	{
		rzIAP.BuyProductID(productName);
	}













	public void TogglePanelShop(bool flag)
	{
		if( flag )
		{
			EnableJoystick( false );
		}

		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		// Opening over another panel hides that one first, so only one panel is up at a time.
		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}

		IsPanelOn = flag;

		//Event
		if( rzkCommon.K0PN[ 0 ] == 777 )
		{
			//20171218 Request by planning only for KO version
			if( Application.systemLanguage != SystemLanguage.Korean )
			{
				// Outside Korean both event labels read the same; the Korean text names the two
				// material kinds.
				lblEventMat1.text = "+200 Materials";
				lblEventMat2.text = "+200 Materials";
			}
			else
			{
				lblEventMat1.text = "+고대재료 200개";
				lblEventMat2.text = "+유물재료 200개";
			}

			NGUITools.SetActive( goEventMat1, true );
			NGUITools.SetActive( goEventMat2, true );
			NGUITools.SetActive( goOnePlusOne1, true );
			NGUITools.SetActive( goOnePlusOne2, true );
			NGUITools.SetActive( goOnePlusOne3, true );
			// The event look: a pink button and the panel_4 backs; without the event they go back
			// to panel_8 and a lighter color.
			sprShopEventBtn.color = new Color(1,0,216.0f/255.0f);
			sprShopEventBack.spriteName = "panel_4";
			sprShopEventBack2.spriteName = "panel_4";
		}
		else
		{
			NGUITools.SetActive( goEventMat1, false );
			NGUITools.SetActive( goEventMat2, false );
			NGUITools.SetActive( goOnePlusOne1, false );
			NGUITools.SetActive( goOnePlusOne2, false );
			NGUITools.SetActive( goOnePlusOne3, false );
			sprShopEventBtn.color = new Color(254.0f/255.0f,154.0f/255.0f,154.0f/255.0f);
			sprShopEventBack.spriteName = "panel_8";
			sprShopEventBack2.spriteName = "panel_8";
		}


		if( flag )
		{
			LoadIAPButtonEnablability();
		}


		NGUITools.SetActive( panelShop, flag );

		// The shadow sits at the shop panel's own depth, so it covers what is behind the shop.
		TogglePanelShadow(flag, panelShop.GetComponent<UIPanel>().depth);

		if( flag )
		{
			sceneStageBGM.Play_BGM( RzConst.BGM_TAG.SHOP, 1.0f );
		}
	}

	public void TogglePanelShopDO()
	{
		EnableJoystick( true );
		panelShop.GetComponent<DtMove_Bottom_Shop>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();

		// Closing the shop swaps the shop music back to the stage music.
		sceneStageBGM.Play_BGM( RzConst.BGM_TAG.BGM, 1.0f );
	}








	public void TogglePanelGuide(bool flag)
	{
		if( flag )
		{
			EnableJoystick( false );
		}

		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}

		IsPanelOn = flag;

		NGUITools.SetActive( panelGuide, flag );
		TogglePanelShadow(flag, panelGuide.GetComponent<UIPanel>().depth);
	}

	public void TogglePanelGuideDO()
	{
		EnableJoystick( true );
		panelGuide.GetComponent<DtMove_Bottom_Tutorial>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}

	// Blocks every tap while a cloud call runs.
	public void TogglePanelCover(bool flag)
	{
		NGUITools.SetActive( panelCover, flag );
	}

	public void TogglePanelRecovery(bool flag)
	{
		NGUITools.SetActive( panelRecovery, flag );
	}

	public void TogglePanelAskReview(bool flag)
	{
		NGUITools.SetActive( panelAskReview, flag );
	}
}
