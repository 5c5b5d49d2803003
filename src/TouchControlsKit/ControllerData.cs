/*
 * Holds a controller's name and its current X and Y axis values.
 */
namespace TouchControlsKit
{
    public struct ControllerData
    {
        internal string myName;
        internal float axisX;
        internal float axisY;
    }
}
