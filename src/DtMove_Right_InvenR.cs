/*
 * Eases this panel to local X 0 on each enable and to base_point, right of center, on Shutdown.
 */
using UnityEngine;

using DG.Tweening;

public class DtMove_Right_InvenR : MonoBehaviour
{
	private float base_point = 1400f;

	private void OnEnable()
	{
		transform.DOLocalMoveX( 0, 1f, false )
			.SetEase( Ease.OutExpo ) ;
	}


	public void Shutdown()
	{
		transform.DOLocalMoveX( base_point, 0.5f, false ) 
			.SetEase( Ease.OutExpo ) 
			.OnComplete( ShutdownComplete );
	}

	/// <summary>
	/// Runs once the Shutdown tween finishes, so the panel closes afterwards.
	/// </summary>
	public void ShutdownComplete()
	{
		Singleton<ScenePlayUI>.Instance.TogglePanelInvenR( false );
	}
}
