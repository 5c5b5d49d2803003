/*
 * Sets up the base touch manager, then feeds it each frame's touch count.
 */
using UnityEngine;

namespace TouchControlsKit.Ugui
{
	public class TouchManagerUgui : TouchManagerBase
	{
		void Awake()
		{
			TouchManagerSetup();
		}

		void Update()
		{
			FinalUpdate( Input.touchCount );
		}
	} // CLASS
} // NAMESPACE
