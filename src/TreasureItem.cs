/*
 * Shows a treasure icon for a zero-based index using one-based sprite names: index 0 gives
 * treasure_01, index 9 gives treasure_10.
 */
using UnityEngine;
using UnityEngine.UI;

public class TreasureItem : MonoBehaviour 
{
    #region Fields
    public UISprite sprTreasureIcon;
    #endregion

    #region Properties
    public int CurrentIdx { get; set; }
    #endregion

    #region Methods

    public void SetTreasure(int treasureIdx)
    {
        sprTreasureIcon.spriteName = string.Format("treasure_{0:00}", treasureIdx + 1);
        CurrentIdx = treasureIdx; 
    }
    #endregion
}
