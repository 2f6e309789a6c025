using PercentFreeTerminology_Fields = com.rational.rose.dm.core.collaboration.interaction.modelElements.PercentFreeTerminology_Fields;

namespace com.rational.rose.dm.core.model.meta
{
	/// <summary>
	/// The wording a target database uses for the free space kept in index pages, as
	/// queryPercentFreeTerminology reports it.
	/// </summary>
	public enum PercentFreeLabelType
	{
		FREE = PercentFreeTerminology_Fields.percentFree,
		FILL_FACTOR = PercentFreeTerminology_Fields.fillFactor,
		THRESHOLD = PercentFreeTerminology_Fields.percentThreshold
	}
}
