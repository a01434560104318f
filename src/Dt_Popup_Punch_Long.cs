/*
 * Runs a punch-scale tween after a 0.5 second delay on each enable, then plays a sound when it
 * ends.
 */
using UnityEngine;
using DG.Tweening;

public class Dt_Popup_Punch_Long : MonoBehaviour
{
	private void OnEnable()
	{
		transform.DOPunchScale( new Vector3( 3f, 3f, 1f ), 0.5f, 1, 1 )
				.SetEase( Ease.OutQuad )
				.From( true )

				.SetDelay( 0.5f )
				.OnComplete( NextStep );
	}

	private void NextStep()
	{
		Singleton<ScenePlaySFX>.Instance.Play_SFX( RzConst.SFX_TAG.DOTWEEN_WOODSHORT, false );
	}
}
