// Stand-in for the map editor's tile map: a grid of tiles that are open ground unless the scene marks
// one with a collision type.
using System.Collections.Generic;
using UnityEngine;

namespace CreativeSpore.RpgMapEditor
{
    public enum eTileCollisionType
    {
        EMPTY = -1,
        NONE,
        BLOCK,
        WALL,
        FENCE,
        OVERLAY
    }

    public class AutoTileMap : MonoBehaviour
    {
        public static AutoTileMap Instance;

        /// <summary>World units of one tile.</summary>
        public float CellSize = 0.32f;
        private readonly Dictionary<(int, int), eTileCollisionType> marked = new Dictionary<(int, int), eTileCollisionType>();

        private void Awake()
        {
            Instance = this;
        }

        public void SetCollision(int tileX, int tileY, eTileCollisionType type)
        {
            marked[(tileX, tileY)] = type;
        }

        public eTileCollisionType GetAutotileCollisionAtPosition(Vector3 vPos)
        {
            (int, int) tile = ((int)System.Math.Floor(vPos.x / CellSize), (int)System.Math.Floor(vPos.y / CellSize));
            return marked.TryGetValue(tile, out eTileCollisionType t) ? t : eTileCollisionType.NONE;
        }
    }
}
