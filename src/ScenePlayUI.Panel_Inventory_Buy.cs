/*
 * ItemCheck and ItemBuy have empty bodies, so calling either does nothing.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

public partial class ScenePlayUI
{
	public void ItemCheck()
	{
	}
	
	public void ItemBuy(int idx)
	{

	}
}
