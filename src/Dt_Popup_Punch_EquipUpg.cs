/*
 * Plays a delayed punch-scale effect with a sound, then asks ScenePlayUI to show the gear upgrade
 * result.
 */
using UnityEngine;
using DG.Tweening;

public class Dt_Popup_Punch_EquipUpg : MonoBehaviour
{
	public void ShowFX()
	{
		// Rewinds earlier tweens on this transform so a repeated call restarts the effect.
		transform.DORewind();

		transform.DOPunchScale( new Vector3( 3f, 3f, 1f ), 0.5f, 1, 1 )
				.SetEase( Ease.OutQuad )
				.From( true )

				.SetDelay( 0.5f )
				.OnComplete( NextStep );

		Singleton<ScenePlaySFX>.Instance.Play_SFX( RzConst.SFX_TAG.EQUIP_MIXER_LONG, false );
	}

	private void NextStep()
	{
		Singleton<ScenePlayUI>.Instance.UpgradeGearResult();
	}
}
