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
	/// These confirm dialogs hide other panels when opened but never set IsPanelOn themselves.
	/// </summary>
	public void TogglePanelSalvageAll(bool flag)
	{
		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}
		
		NGUITools.SetActive( panelSalvageAll, flag );
	}


	public void TogglePanelSellAll(bool flag)
	{
		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}
		
		NGUITools.SetActive( panelSellAll, flag );
	}


	public void TogglePanelSellSalvageWarning(bool flag)
	{
		if( flag && IsPanelOn )
		{
			HideAllPanels();
		}

		NGUITools.SetActive( panelSellSalvageWarning, flag );
	}
}
