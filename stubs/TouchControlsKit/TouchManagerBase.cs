// Stand-in for the touch-controls kit's manager, which the project holds only in part: written from its
// callers. The kit's graphics are hit-tested by Unity's UI, which is not rebuilt, so the host puts a finger
// on a named control with Touch and Tap.
using System.Collections.Generic;
using UnityEngine;

namespace TouchControlsKit
{
	public abstract class TouchManagerBase : MonoBehaviour
	{
		internal static TouchManagerBase manager;
		internal readonly List<ControllerData> controllers = new List<ControllerData>();
		// Each tapped button, with the frame in which it counts as pressed.
		internal readonly Dictionary<string, int> pressed = new Dictionary<string, int>();

		/// <summary>Makes this the manager that InputManager reads.</summary>
		protected void TouchManagerSetup()
		{
			manager = this;
		}

		/// <summary>With no finger on the screen every controller rests: axes 0, no button held.</summary>
		protected void FinalUpdate(int touchCount)
		{
			if (touchCount > 0) return;
			for (int i = 0; i < controllers.Count; i++)
			{
				controllers[i] = new ControllerData { myName = controllers[i].myName };
			}
			pressed.Clear();
		}

		/// <summary>A finger on the named controller, at x and y.</summary>
		public static void Touch(string controllerName, float x, float y)
		{
			manager.controllers.RemoveAll(c => c.myName == controllerName);
			manager.controllers.Add(new ControllerData { myName = controllerName, axisX = x, axisY = y });
		}

		/// <summary>A press of the named button, seen in the next frame.</summary>
		public static void Tap(string buttonName)
		{
			manager.pressed[buttonName] = Engine.frame + 1;
		}
	}
}
