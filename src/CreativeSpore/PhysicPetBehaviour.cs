/*
 * Keeps an object from resting inside blocking map tiles. Each frame it samples a grid of points
 * over a rectangle around the current position and asks the AutoTileMap singleton for the tile
 * collision type at each point. If any point is blocked, the object slides back along one axis, or
 * both, to the position stored at the end of the previous call. A static lock shared by every
 * instance skips all of this while it is set.
 */
using UnityEngine;
using CreativeSpore.RpgMapEditor;

namespace CreativeSpore
{
	public class PhysicPetBehaviour : MonoBehaviour 
	{
        /// <summary>
        /// Bit flags that are OR-ed together, so a corner hit can set one vertical flag and one
        /// horizontal flag at once.
        /// </summary>
        [System.Flags]
        public enum eCollFlags
        {
            NONE = 0,
            DOWN = 1,
            LEFT = 2,
            RIGHT = 4,
            UP = 8,
        }

        public bool IsMoving { get { return Dir.sqrMagnitude > 0; } }

		public float MaxSpeed = 1f;
		public bool IsCollEnabled = true;
		public Vector3 Dir;
		public Rect CollRect = new Rect(-0.14f, -0.04f, 0.28f, 0.12f);

		private Vector3 m_vPrevPos;
		private float m_speed;
        public eCollFlags CollFlags;

		/// <summary>
		/// Number of samples per axis, so IsColliding tests 6 x 6 = 36 points.
		/// </summary>
		private const int k_subDiv = 6;
        public CharAnimationController m_animCtrl;

        void Start()
		{
			m_vPrevPos = transform.position;
            m_animCtrl = GetComponent<CharAnimationController>();

            // These fields are static, so each Start clears the lock for every instance, not only
            // this one.
            MonsterRadarLock = false;
            MonsterRadarIndicator = 0;
        }

        Vector3 touchPosition = Vector3.zero;
        Vector3 newPos = Vector3.zero;
        public static bool MonsterRadarLock = false;
        public static int MonsterRadarIndicator = 0;
        void Update()
        {
            if (PhysicPetBehaviour.MonsterRadarLock) return;

            Dir.z = 0;
            m_animCtrl.IsAnimated = true;

            if (IsCollEnabled)
            {
                DoCollisions();
            }            
        }

		public bool IsColliding( Vector3 vPos )
		{
			Vector3 vSubPos = Vector3.zero; 
			for ( int i = 0; i < k_subDiv; ++i )
			{
				for ( int j = 0; j < k_subDiv; ++j )
				{
					// t runs 0, 0.2, 0.4, 0.6, 0.8, 1, with both edges included. With CollRect x
					// -0.14 and width 0.28, the x offsets are -0.14, -0.084, -0.028, 0.028, 0.084
					// and 0.14.
					vSubPos.x = vPos.x + Mathf.Lerp( CollRect.x, CollRect.x + CollRect.width, i / (float)(k_subDiv-1) );
					vSubPos.y = vPos.y + Mathf.Lerp( CollRect.y, CollRect.y + CollRect.height, j / (float)(k_subDiv-1) );
					eTileCollisionType tileCollType = AutoTileMap.Instance.GetAutotileCollisionAtPosition( vSubPos );
					// Only NONE and OVERLAY tiles let the object pass. The first blocked sample
					// ends the search.
					if ( tileCollType != eTileCollisionType.NONE && tileCollType != eTileCollisionType.OVERLAY )
                    {
						return true;
                    }
				}
			}
			return false;
		}

		private void DoCollisions()
		{
			Vector3 vNewPos = transform.position;
			Vector3 vNewPosTest = transform.position; 

			//Collisions
			CollFlags = eCollFlags.NONE;
			if ( IsColliding( vNewPosTest ) )
			{
				//Try vertical movement only
				vNewPosTest.y = m_vPrevPos.y;
				if ( !IsColliding( vNewPosTest ) )
				{
					vNewPos.y = m_vPrevPos.y;
					
					// If the previous y was above the current y, the flag is DOWN. An equal y
					// counts as UP.
					CollFlags |= (m_vPrevPos.y > transform.position.y ? eCollFlags.DOWN : eCollFlags.UP);
				}
				else // Try horizontal movement only
				{
					vNewPosTest = transform.position;
					vNewPosTest.x = m_vPrevPos.x;
					if ( !IsColliding( vNewPosTest ) )
					{
						vNewPos.x = m_vPrevPos.x;
						CollFlags |= (m_vPrevPos.x > transform.position.x ? eCollFlags.LEFT : eCollFlags.RIGHT);
					}
					else
					{
						// Wall or corner case
						vNewPos = m_vPrevPos;

						CollFlags |= (m_vPrevPos.y > transform.position.y ? eCollFlags.DOWN : eCollFlags.UP);
						CollFlags |= (m_vPrevPos.x > transform.position.x ? eCollFlags.LEFT : eCollFlags.RIGHT);
					}
				}
				transform.position = vNewPos;
			}
            transform.position = vNewPos;
			// Stored after resolution, so the next call reverts to this resolved position.
			m_vPrevPos = transform.position;
		}
	}
}
