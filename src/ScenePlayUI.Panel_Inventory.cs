using System;
using System.Collections.Generic;
using System.Linq;
using DarkTonic.MasterAudio;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ScenePlayUI
{
	/// <summary>
	/// Unlike the shop and guide panels, this does not call HideAllPanels, so other open panels
	/// stay visible underneath.
	/// </summary>
	public void TogglePanelInventory(bool flag)
	{
		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		if( flag )
		{
			EnableJoystick( false );
		}

		IsPanelOn = flag;

		// The loop assumes Material has at least as many entries as the material labels.
		for( int i = 0; i < lblInvenMaterial.Length; i++ )
		{
			lblInvenMaterial[ i ].text = rzkCommon.Material[ i ].ToString();
		}


		NGUITools.SetActive( panelInvenR, flag );
		NGUITools.SetActive( panelInvenL, flag );

		// Shadow depth is fixed at 5 here rather than read from the panel's UIPanel depth.
		TogglePanelShadow(flag, 5);

		LoadInvenLGears();
	}
	
	public void TogglePanelInventoryStorage(bool flag)
	{
		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		if( flag )
		{
			EnableJoystick( false );
		}

		IsPanelOn = flag;

		for( int i = 0; i < lblInvenMaterial.Length; i++ )
		{
			lblInvenMaterial[ i ].text = rzkCommon.Material[ i ].ToString();
		}


		NGUITools.SetActive( panelInvenR, flag );
		NGUITools.SetActive( panelInvenCommon, flag );

		TogglePanelShadow(flag, 5);
	}

	/// <summary>
	/// Slides out every inventory sub-panel, including ones that may not be open, and never resets
	/// IsPanelOn.
	/// </summary>
	public void TogglePanelInventoryDO()
	{
		EnableJoystick( true );
		panelInvenL.GetComponent<DtMove_Left_InvenL>().Shutdown();
		panelInvenR.GetComponent<DtMove_Right_InvenR>().Shutdown();
		panelInvenCommon.GetComponent<DtMove_Left_InvenCommon>().Shutdown();
		panelInvenLGear.GetComponent<DtMove_Bottom_InvenL_Gear>().Shutdown();
		panelInvenRGear.GetComponent<DtMove_Bottom_InvenR_Gear>().Shutdown();
		goShadow.GetComponent<Tw_Alpha>().HideTween();
	}






	/// <summary>
	/// Passing false to the shadow always removes it, whatever flag is, so swapping sub-panels
	/// leaves no shadow.
	/// </summary>
	public void TogglePanelInvenL(bool flag)
	{
		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		NGUITools.SetActive( panelInvenL, flag );

		TogglePanelShadow(false, 5);
	}
	
	public void TogglePanelInvenCommon(bool flag)
	{
		CreativeSpore.PhysicCharBehaviour.MonsterRadarLock = flag;

		NGUITools.SetActive( panelInvenCommon, flag );
		
		TogglePanelShadow(false, 5);
	}

	public void TogglePanelInvenR(bool flag)
	{
		NGUITools.SetActive( panelInvenR, flag );
	}

	public void TogglePanelInvenLGear(bool flag)
	{
		NGUITools.SetActive( panelInvenLGear, flag );
	}

	public void TogglePanelInvenRGear(bool flag)
	{
		NGUITools.SetActive( panelInvenRGear, flag );
	}

	public void TogglePanelInvenLGearDO()
	{
		panelInvenLGear.GetComponent<DtMove_Bottom_InvenL_Gear>().Shutdown();
	}

	public void TogglePanelInvenRGearDO()
	{
		panelInvenRGear.GetComponent<DtMove_Bottom_InvenR_Gear>().Shutdown();
	}













	/// <summary>
	/// These confirm dialogs hide other panels when opened and hold the character until they close.
	/// </summary>
	public void TogglePanelSalvageAll(bool flag)
	{
		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}
		
		NGUITools.SetActive( panelSalvageAll, flag );
		HoldCharacter( flag );
	}


	public void TogglePanelSellAll(bool flag)
	{
		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}
		
		NGUITools.SetActive( panelSellAll, flag );
		HoldCharacter( flag );
	}


	public void TogglePanelSellSalvageWarning(bool flag)
	{
		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}

		NGUITools.SetActive( panelSellSalvageWarning, flag );
		HoldCharacter( flag );
	}

	private const int INVEN_COMMON_MAX = 60;

	private static string CodeOf( EquipInInven gear )
	{
		return string.Format( "eq{0:x}{1}{2:000}", gear.Type, gear.Class, gear.IconIdx );
	}

	/// <summary>
	/// The entry of the list that the last tapped icon describes (RzConst.selectedEQItem*); equal
	/// gears are all alike, so the first one does. -1 when there is none.
	/// </summary>
	private int SelectedIndex( List<EquipInInven> list )
	{
		return list.FindIndex( g => CodeOf( g ) == RzConst.selectedEQItemEquipCode && g.UpgLv == RzConst.selectedEQItemUpgLv
			&& g.StatValue == RzConst.selectedEQItemStatValue && g.Price == RzConst.selectedEQItemPrice && g.Extra == RzConst.selectedEQItemExtra );
	}

	/// <summary>
	/// A gear's name with its upgrade, and its lines: the main stat, the attributes by the names of
	/// the character info, the attack speed and the required level.
	/// </summary>
	private void ShowGear( EquipInInven gear, UILabel lblName, UILabel lblDetail )
	{
		string code = CodeOf( gear );
		lblName.text = string.Format( "{0}{1}", RzConst.hashEquipName[ code ], gear.UpgLv > 0 ? " +" + gear.UpgLv : string.Empty );
		UILabel[] attrName = FindObjectOfType<ScenePlayLang>().lblInvenLAttr;
		List<string> lines = new List<string> { string.Format( "{0} {1:N0}", attrName[ gear.StatType ].text, gear.StatValue ) };
		int[] types = { gear.AttrType1, gear.AttrType2, gear.AttrType3, gear.AttrType4, gear.AttrType5 };
		float[] values = { gear.AttrValue1, gear.AttrValue2, gear.AttrValue3, gear.AttrValue4, gear.AttrValue5 };
		for( int i = 0; i < types.Length; i++ )
		{
			if( types[ i ] > 0 )
			{
				lines.Add( string.Format( "{0} +{1}", attrName[ types[ i ] ].text, values[ i ] ) );
			}
		}
		if( gear.AtkSpd > 0 )
		{
			lines.Add( string.Format( "{0} {1}", attrName[ 8 ].text, gear.AtkSpd ) );
		}
		lines.Add( string.Format( "Lv.{0}", gear.Extra ) );
		lblDetail.text = string.Join( "\n", lines );
	}

	/// <summary>
	/// A bag icon was tapped: its details on the right-hand gear panel.
	/// </summary>
	public void CurrentEQItem( string eqCode, int eClass, int upgLv, int type, long price, int statType, int statValue, int attrType1, float attrValue1, int extra, int attrType2, float attrValue2, int attrType3, float attrValue3, int attrType4, float attrValue4, int attrType5, float attrValue5, int atkSpd )
	{
		EquipInInven gear = new EquipInInven();
		gear.SetItemDetails( eqCode, upgLv, price, statType, statValue, attrType1, attrValue1, extra, attrType2, attrValue2, attrType3, attrValue3, attrType4, attrValue4, attrType5, attrValue5, atkSpd );
		ShowGear( gear, lblInvenRGearName, lblInvenRGearDetail );
		lblInvenRGearPriceValue.text = price.ToString( "N0" );
	}

	/// <summary>
	/// A storage icon was tapped: its details on the left-hand gear panel.
	/// </summary>
	public void CurrentEQItemInvenCommon()
	{
		int idx = SelectedIndex( rzkCommon.lstEquipSpace );
		ShowGear( rzkCommon.lstEquipSpace[ idx ], lblInvenLGearName, lblInvenLGearDetail );
		TogglePanelInvenLGear( true );
	}

	/// <summary>
	/// The gear worn in slot idx, on the left-hand gear panel; an empty slot shows nothing.
	/// </summary>
	public void CurrentEQItemInvenL( int idx )
	{
		EquipInInven gear = rzkSlot.lstEquipInvenL[ idx ];
		if( gear.Type < 0 )
		{
			TogglePanelInvenLGear( false );
			return;
		}
		ShowGear( gear, lblInvenLGearName, lblInvenLGearDetail );
		TogglePanelInvenLGear( true );
	}

	/// <summary>
	/// Beside a bag item, the gear worn in its slot, to compare them.
	/// </summary>
	public void OpenInvenLToo()
	{
		RzConst.selectedInvenLIdx = RzConst.selectedEQItemType;
		CurrentEQItemInvenL( RzConst.selectedEQItemType );
	}

	/// <summary>
	/// The worn gear in its slots, the character's stats, and the set with the most pieces on.
	/// </summary>
	public void LoadInvenLGears()
	{
		for( int i = 0; i < sprInvenL.Length; i++ )
		{
			EquipInInven gear = rzkSlot.lstEquipInvenL[ i ];
			sprInvenL[ i ].spriteName = gear.Type < 0 ? "slot_empty" : CodeOf( gear );
		}
		float[] stats = { rzkSlot.ATK_FINAL, rzkSlot.DEF_FINAL, finalStr, finalDex, finalInt, finalVit, 0, 0, rzkSlot.ATTACK_SPEED_FINAL, 0,
			rzkSlot.HPMAX_FINAL, rzkSlot.MPMAX_FINAL, 0, 0, 0, rzkSlot.DODGE_FINAL, rzkSlot.LUCK_FINAL };
		for( int i = 0; i < lblInvenLStatValue.Length; i++ )
		{
			lblInvenLStatValue[ i ].text = stats[ i ].ToString( "N0" );
		}
		int best = Array.IndexOf( rzkSlot.SET_COUNT, rzkSlot.SET_COUNT.Max() );
		ShowSetFX( best );
	}

	private int finalStr, finalDex, finalInt, finalVit;

	/// <summary>
	/// The final stats from the level's base stats and the worn gear: weapons' damage and the
	/// armor's protection add to ATK and DEF; the attributes (by the rows of the character info: 2
	/// STR, 3 DEX, 4 INT, 5 VIT, 8 attack speed, 10 HP, 11 MP, 15 dodge, 16 luck) add to their
	/// stats; the type's main stat gives ATK, VIT gives DEF and HP, INT MP, DEX dodge; luck also
	/// comes from the difficulty and research; the pieces of each set are counted.
	/// </summary>
	public void CalcFinalStats()
	{
		float[] attr = new float[ 17 ];
		long gearAtk = 0;
		int gearDef = 0, weaponSpeed = 0;
		rzkSlot.SET_COUNT = new int[ RzConst.SET_EQCODE.GetLength( 0 ) ];
		foreach( EquipInInven gear in rzkSlot.lstEquipInvenL )
		{
			if( gear.Type < 0 )
			{
				continue;
			}
			if( gear.StatType == 0 )
			{
				gearAtk += gear.StatValue;
			}
			else
			{
				gearDef += gear.StatValue;
			}
			weaponSpeed = Math.Max( weaponSpeed, gear.AtkSpd );
			attr[ gear.AttrType1 ] += gear.AttrValue1;
			attr[ gear.AttrType2 ] += gear.AttrValue2;
			attr[ gear.AttrType3 ] += gear.AttrValue3;
			attr[ gear.AttrType4 ] += gear.AttrValue4;
			attr[ gear.AttrType5 ] += gear.AttrValue5;
			for( int j = 0; j < rzkSlot.SET_COUNT.Length; j++ )
			{
				for( int k = 0; k < RzConst.SET_EQCODE.GetLength( 1 ); k++ )
				{
					if( RzConst.SET_EQCODE[ j, k ] == CodeOf( gear ) )
					{
						rzkSlot.SET_COUNT[ j ]++;
					}
				}
			}
		}
		finalStr = Balance.PlayerSTR( rzkSlot.LV ) + (int)attr[ 2 ] + ( rzkSlot.KNIGHT_JOB > 0 ? 70 : 0 );
		finalDex = Balance.PlayerDEX( rzkSlot.LV ) + (int)attr[ 3 ];
		finalInt = Balance.PlayerINT( rzkSlot.LV ) + (int)attr[ 4 ];
		finalVit = Balance.PlayerVIT( rzkSlot.LV ) + (int)attr[ 5 ];
		int statType = Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_STAT_TYPE;
		rzkSlot.ATK_FINAL = 2 * ( statType == 0 ? finalStr : statType == 1 ? finalDex : finalInt ) + gearAtk;
		rzkSlot.DEF_FINAL = finalVit + gearDef;
		rzkSlot.HPMAX_FINAL = (int)( ( finalVit * 10 + (int)attr[ 10 ] ) * ( 1 + rzkCommon.BUFF_SHOP_HPMAX_BOOST * 0.01f ) );
		rzkSlot.MPMAX_FINAL = finalInt * 5 + (long)attr[ 11 ];
		rzkSlot.DODGE_FINAL = 1000 + finalDex / 2 + attr[ 15 ];
		rzkSlot.LUCK_FINAL = rzkSlot.DIFF_BUFF_LUCK_BOOST + rzkCommon.GoldResearchLv[ 2 ] * 0.003f + rzkCommon.RubyResearchLv[ 2 ] * 0.01f + attr[ 16 ] * 0.01f;
		rzkSlot.ATTACK_SPEED_FINAL = ( weaponSpeed > 0 ? weaponSpeed : 20 ) + (int)attr[ 8 ];
		// The awakenings, as the assassin tells them (the sword master's STR is above).
		if( rzkSlot.CAT_JOB > 0 )
		{
			rzkSlot.ATTACK_SPEED_FINAL = (int)( rzkSlot.ATTACK_SPEED_FINAL * 5.7f );
			rzkSlot.DODGE_FINAL += 30;
		}
		if( rzkSlot.KNIGHT_JOB > 0 )
		{
			rzkSlot.HPMAX_FINAL += 6000;
		}
		if( rzkSlot.WIZARD_JOB > 0 )
		{
			rzkSlot.MPMAX_FINAL += 35;
		}
		rzkSlot.HP = Math.Min( rzkSlot.HP, rzkSlot.HPMAX_FINAL );
		rzkSlot.MP = Math.Min( rzkSlot.MP, rzkSlot.MPMAX_FINAL );
	}

	/// <summary>
	/// After a gear moved: the stats, the grids and the character info again.
	/// </summary>
	private void GearChanged()
	{
		CalcFinalStats();
		UpdateSkinAndWeapon();
		ReloadInvenGears();
		LoadInvenLGears();
		UpdateCharacterHUD();
	}

	/// <summary>
	/// The character's skin (its awakened one, with wings, once awakened) and the look of its
	/// main weapon by the weapon's class.
	/// </summary>
	private void UpdateSkinAndWeapon()
	{
		bool awakened = rzkSlot.CAT_JOB + rzkSlot.KNIGHT_JOB + rzkSlot.WIZARD_JOB > 0;
		skinLoader.updateSkin( Singleton<RzPlayerPrefs>.Instance.CURRENT_CHAR_IDX + ( awakened ? 4 : 0 ) );
		EquipInInven weapon = rzkSlot.lstEquipInvenL[ RzConst.EQUIP_TYPE.LEFT ];
		skinLoader.updateWeapon( weapon.Type < 0 ? 0 : weapon.Class + 1 );
	}

	/// <summary>
	/// The selected bag gear goes into its slot; what was worn there goes to the bottom of the bag.
	/// </summary>
	public void AddEquipToInvenLAndBottom()
	{
		int idx = SelectedIndex( rzkSlot.lstEquipInvenR );
		EquipInInven gear = rzkSlot.lstEquipInvenR[ idx ];
		EquipInInven worn = rzkSlot.lstEquipInvenL[ gear.Type ];
		rzkSlot.lstEquipInvenL[ gear.Type ] = gear;
		rzkSlot.lstEquipInvenR.RemoveAt( idx );
		if( worn.Type >= 0 )
		{
			rzkSlot.lstEquipInvenR.Add( worn );
		}
		GearChanged();
	}

	/// <summary>
	/// The worn gear of the selected slot goes to the bag; in the storage, the selected stored gear
	/// does. A full bag refuses.
	/// </summary>
	public void InvenLTakeOff()
	{
		if( IsInventoryFull() )
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE( RzConst.VOICE_TAG.INVENTORY_IS_FULL );
			return;
		}
		if( RzConst.IsSharedStorage )
		{
			int idx = SelectedIndex( rzkCommon.lstEquipSpace );
			rzkSlot.lstEquipInvenR.Add( rzkCommon.lstEquipSpace[ idx ] );
			rzkCommon.lstEquipSpace.RemoveAt( idx );
		}
		else
		{
			EquipInInven worn = rzkSlot.lstEquipInvenL[ RzConst.selectedInvenLIdx ];
			if( worn.Type < 0 )
			{
				return;
			}
			rzkSlot.lstEquipInvenR.Add( worn );
			rzkSlot.lstEquipInvenL[ RzConst.selectedInvenLIdx ] = RzkSlot.EmptySlot();
		}
		GearChanged();
	}

	/// <summary>
	/// The selected bag gear goes into the shared storage.
	/// </summary>
	public void MoveEquipToInvenCommon()
	{
		if( rzkCommon.lstEquipSpace.Count >= INVEN_COMMON_MAX )
		{
			Singleton<ScenePlaySFX>.Instance.Play_VOICE( RzConst.VOICE_TAG.INVENTORY_IS_FULL );
			return;
		}
		int idx = SelectedIndex( rzkSlot.lstEquipInvenR );
		rzkCommon.lstEquipSpace.Add( rzkSlot.lstEquipInvenR[ idx ] );
		rzkSlot.lstEquipInvenR.RemoveAt( idx );
		GearChanged();
	}

	/// <summary>
	/// Sold, a gear pays its price; salvaged, it gives the materials one class below it (more with
	/// the material buffs).
	/// </summary>
	private void RemoveGear( EquipInInven gear, RzConst.INVEN_GEAR_REMOVE_TYPE removeType )
	{
		if( removeType == RzConst.INVEN_GEAR_REMOVE_TYPE.SELL )
		{
			AddGold( gear.Price );
		}
		else
		{
			int amount = (int)( Balance.EquipUpg_Material1_Quantity( gear.UpgLv ) * ( 1 + Balance.GetTotalBuff_MATRATE() * 0.01f ) );
			AddMaterial( amount, Balance.EquipChange_Material1Type( gear.Class ) );
		}
		rzkSlot.lstEquipInvenR.Remove( gear );
	}

	public void RemoveEquipFromInvenR( RzConst.INVEN_GEAR_REMOVE_TYPE removeType )
	{
		RemoveGear( rzkSlot.lstEquipInvenR[ SelectedIndex( rzkSlot.lstEquipInvenR ) ], removeType );
		GearChanged();
	}

	/// <summary>
	/// Sells or salvages every bag gear of the class.
	/// </summary>
	public void SellAllEquipFromInvenR( int eClass, bool isSell )
	{
		foreach( EquipInInven gear in rzkSlot.lstEquipInvenR.FindAll( g => g.Class == eClass ) )
		{
			RemoveGear( gear, isSell ? RzConst.INVEN_GEAR_REMOVE_TYPE.SELL : RzConst.INVEN_GEAR_REMOVE_TYPE.SALVAGE );
		}
		Singleton<ScenePlaySFX>.Instance.Play_SFX( isSell ? RzConst.SFX_TAG.GOLD_EARN : RzConst.SFX_TAG.SALVAGE );
		GearChanged();
	}
}
