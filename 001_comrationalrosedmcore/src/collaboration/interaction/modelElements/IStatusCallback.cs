namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	/// <summary>
		///   Allows a commit to return status to the user.  The interface should
		///   return a boolean indicating the wizard should stop.
		/// </summary>
			public interface IStatusCallback
			{

			  /// <summary>
			  /// percentComplete is a percentage, presumably 0 to 100.
			  /// </summary>
			  void update(int percentComplete);
			  /// <summary>
			  /// Adds a message chosen by FeatureID and messageID, with parameters for its content.
			  /// </summary>
			  void updateWithMessage(int percentComplete, int FeatureID, int messageID, object parameters);
 		}
}
