/*
 * Nudges the transform 0.03 units along local x, alternating sides every 0.05 s for five steps;
 * flag persists, so the next shake undoes the leftover offset.
 */
using UnityEngine;
using System.Collections;

public class Shake : MonoBehaviour
{
	private bool flag = false;
	private readonly int time = 5;

	public void DoShake()
	{
		StartCoroutine(takeAction());
	}

	private IEnumerator takeAction()
	{
		for(var i = 0; i < time; i++)
		{
			if(flag)
			{
				this.transform.Translate(-0.03f, 0, 0);
				flag = !flag;
			}
			else
			{
				this.transform.Translate(0.03f, 0, 0);
				flag = !flag;
			}

			yield return new WaitForSeconds(0.05f);
		}
	}
}
