using UnityEngine;

namespace CreativeSpore
{
	/// <summary>
	/// The character's collision against the tile map, as its pet's. The monster radar statics
	/// (MonsterRadarLock, MonsterRadarIndicator) are the ones both share.
	/// </summary>
	public class PhysicCharBehaviour : PhysicPetBehaviour
	{
		/// <summary>
		/// Moves with the on-screen joystick instead of taps; copied from the saved setting before
		/// character select.
		/// </summary>
		public static bool IsJoystick;
	}
}
