/*
 * Each Add method changes one shared count in rzkCommon by a signed amount and refreshes the
 * labels that show it. For masks, keys, bones, special masks and materials, a positive amount also
 * shows the pickup on myAHL. A negative amount spends, and the caller checks the balance first, as
 * ResearchUpgrade and WorldBossTry do.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ScenePlayUI
{
	public void AddGold(long amount = 0L)
	{
		if( amount > 0 )
		{
			// Only gains feed quest 5; spending passes a negative amount and skips it.
			AddQuestValue( 5, (int)amount );
		}

		rzkCommon.GOLD += amount;
		lblGold.text = rzkCommon.GOLD.ToString("N0");
	}

	public void AddRuby(int amount = 0)
	{
		rzkCommon.GEMSTONE += amount;
		lblRuby.text = rzkCommon.GEMSTONE.ToString("N0");
	}

	public void AddMask(int amount)
	{
		if( amount > 0 )
		{
			// The totem index is fixed per currency: 0 mask, 1 key, 2 bone.
			myAHL.showTotem( 0 );
		}

		rzkCommon.MASK += amount;
		lblMask.text = rzkCommon.MASK.ToString("N0");
	}

	public void AddKey(int amount)
	{
		if( amount > 0 )
		{
			myAHL.showTotem( 1 );
		}

		rzkCommon.KEY += amount;
		lblKey.text = rzkCommon.KEY.ToString("N0");
	}

	public void AddBone(int amount)
	{
		if( amount > 0 )
		{
			myAHL.showTotem( 2 );
		}

		rzkCommon.BONE += amount;
		lblBone.text = rzkCommon.BONE.ToString("N0");
	}

	public void AddSpecialMask(int amount, int maskIdx)
	{
		if( amount > 0 )
		{
			myAHL.showSpecialMask( maskIdx );
		}

		// maskIdx indexes both SPECIALMASK and the pickup display, and no label is refreshed here.
		rzkCommon.SPECIALMASK[ maskIdx ] += amount;
	}

	public void AddMaterial(int amount, int idx)
	{
		rzkCommon.Material[ idx ] += amount;

		if( amount > 0 )
		{
			myAHL.showMaterial( idx, amount );
		}

		// The inventory and the NPC exchange both show the same material count, so both labels
		// refresh.
		lblInvenMaterial[ idx ].text = rzkCommon.Material[ idx ].ToString();
		lblNPCChangeMaterial[ idx ].text = rzkCommon.Material[ idx ].ToString();
	}

	public void AddGearTicket(int amount, int idx)
	{
		rzkCommon.GEAR_TICKET[ idx ] += amount;
	}

	public void AddPotion(int amount)
	{
		rzkCommon.POTION += amount;
		// Shown as count over cap, e.g. 3 potions of 5 read "3/5"; the battle label shows the
		// count alone.
		lblNPCPotionAmount.text = string.Format("{0}/{1}", rzkCommon.POTION, rzkCommon.POTION_MAX);
		lblBattlePotion.text = rzkCommon.POTION.ToString();
	}
}
