namespace com.rational.rose.dm.core.engine
{
	/// <summary>
	/// Identifies the feature a message belongs to. The message screens look a text up under the
	/// key featureID + messageID, so each value is the base of its feature's range of message
	/// resource keys (for example editingFeature + EditingMessageID_Fields.INVALID_CHECK_EXPRESSION
	/// reads key 1002); the ranges must not overlap.
	/// </summary>
	public struct FeatureID_Fields
	{
		public const int editingFeature = 1000;

		public const int databaseFeature = 2000;

		public const int languageFeature = 3000;

		public const int transformationFeature = 4000;
	}
}
