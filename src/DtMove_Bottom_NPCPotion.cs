/*
 * Eases this panel to local Y 0 on each enable and to base_point on Shutdown.
 */
using UnityEngine;

using DG.Tweening;

public class DtMove_Bottom_NPCPotion : MonoBehaviour
{
	private float base_point = -1400f;

	//	First  -X	Bottom
	private void OnEnable()
	{
		transform.DOLocalMoveY( 0, 1f, false )
			.SetEase( Ease.OutExpo ) ;
	}


	public void Shutdown()
	{
		transform.DOLocalMoveY( base_point, 0.5f, false ) 
			.SetEase( Ease.OutExpo ) 
			.OnComplete( ShutdownComplete );
	}

	/// <summary>
	/// Runs once the Shutdown tween finishes, so the panel closes after sliding.
	/// </summary>
	public void ShutdownComplete()
	{
		Singleton<ScenePlayUI>.Instance.TogglePanelNPCPotion( false );
	}
}
