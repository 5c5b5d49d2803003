// Stand-in for the touch-controls kit's InputManager, which the project holds only in part: written from
// its callers; it reads the controllers of the current TouchManagerBase.
using UnityEngine;

namespace TouchControlsKit
{
	public static class InputManager
	{
		/// <summary>"Horizontal" is the controller's x, "Vertical" its y; 0 when untouched, unknown or with no manager.</summary>
		public static float GetAxis(string controllerName, string axisName)
		{
			TouchManagerBase manager = TouchManagerBase.manager;
			if (manager == null) return 0;
			foreach (ControllerData c in manager.controllers)
			{
				if (c.myName != controllerName) continue;
				if (axisName == "Horizontal") return c.axisX;
				if (axisName == "Vertical") return c.axisY;
			}
			return 0;
		}

		/// <summary>True for every script that asks in the one frame after the button was pressed.</summary>
		public static bool GetButtonDown(string buttonName)
		{
			TouchManagerBase manager = TouchManagerBase.manager;
			int frame;
			return manager != null && manager.pressed.TryGetValue(buttonName, out frame) && frame == Engine.frame;
		}
	}
}
