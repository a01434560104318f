using UnityEngine;

namespace CreativeSpore
{
	/// <summary>
	/// The player character's movement on the map, and the state the game keeps beside it.
	/// </summary>
	public class PhysicCharBehaviour : MonoBehaviour
	{
		/// <summary>
		/// Moves with the on-screen joystick instead of taps; copied from the saved setting before
		/// character select.
		/// </summary>
		public static bool IsJoystick;
		/// <summary>
		/// While a panel is open, walking does not fill the encounter gauge.
		/// </summary>
		public static bool MonsterRadarLock;
		public static int MonsterRadarIndicator;
	}
}
