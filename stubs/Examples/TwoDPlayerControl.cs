// Stand-in for the touch-controls kit's 2D example player, which the project does not hold: written from
// its caller TwoDGun; it only keeps which way the player faces.
using UnityEngine;
using TouchControlsKit;

namespace Examples
{
	public class TwoDPlayerControl : MonoBehaviour
	{
		public bool facingRight = true;

		void Update()
		{
			float h = InputManager.GetAxis("moveJoystick", "Horizontal");
			if (h > 0) facingRight = true;
			else if (h < 0) facingRight = false;
		}
	}
}
