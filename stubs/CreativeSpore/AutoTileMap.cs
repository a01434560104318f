// Stand-in for the map editor's tile map: every tile is open ground.
using UnityEngine;

namespace CreativeSpore.RpgMapEditor
{
    public enum eTileCollisionType
    {
        NONE,
        OVERLAY
    }

    public class AutoTileMap : MonoBehaviour
    {
        public static AutoTileMap Instance;

        private void Awake()
        {
            Instance = this;
        }

        public eTileCollisionType GetAutotileCollisionAtPosition(Vector3 vPos)
        {
            return eTileCollisionType.NONE;
        }
    }
}
