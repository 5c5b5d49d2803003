namespace UnityEngine.Advertisements
{
	/**
	 * The ShowResult enumeration is used to define the result of a complete or failed video playback.
	 */
	public enum ShowResult
	{
		/**
		 * The Failed result indicates that due to some error, the video playback
		 * was not completed.
		 */
		Failed,

		/**
		 * The Skipped result indicates that due to user action the video playback
		 * was not completed.
		 */
		Skipped,

		/**
		 * The Finished result indicates that video playback was completed successfully.
		 */
		Finished
	}
}
