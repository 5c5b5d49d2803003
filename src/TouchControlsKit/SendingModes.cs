/*
 * Three ways of delivering a message, named after Unity's GameObject messaging calls.
 */
namespace TouchControlsKit
{
	public enum SendingModes: byte { SendMessage, SendMessageUpwards, BroadcastMessage }
}
