/*
 * Nine screen anchor points, a three by three grid stored as bytes.
 */
namespace TouchControlsKit
{
	public enum ControllerAnchor: byte { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
}
