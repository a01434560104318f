// Stand-in for the map editor's character parts: the basic controller (the game's character derives
// from it; it animates while its object moves), the animation controller, the 2D camera and the
// camera's follow behaviour.
using UnityEngine;

namespace CreativeSpore.RpgMapEditor
{
    public class CharAnimationController : MonoBehaviour
    {
        public bool IsAnimated;
    }

    public class CharBasicController : MonoBehaviour
    {
        protected CharAnimationController m_animCtrl;
        private Vector3 m_prevPos;

        public virtual void SetVisible(bool value)
        {
        }

        protected virtual void Start()
        {
            m_animCtrl = GetComponent<CharAnimationController>();
            m_prevPos = transform.position;
        }

        protected virtual void Update()
        {
            m_animCtrl.IsAnimated = transform.position != m_prevPos;
            m_prevPos = transform.position;
        }
    }
}

namespace CreativeSpore
{
    public class Camera2DController : MonoBehaviour
    {
    }

    /// <summary>Keeps its object over the target, at its own depth.</summary>
    public class FollowObjectBehaviour : MonoBehaviour
    {
        public Transform Target;

        private void Update()
        {
            if (Target != null)
                transform.position = new Vector3(Target.position.x, Target.position.y, transform.position.z);
        }
    }
}
