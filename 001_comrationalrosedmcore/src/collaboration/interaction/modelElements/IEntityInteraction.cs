namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
  using System.EnterpriseServices;

	/// <summary>
	/// Summary description for IEntityInteraction.
	/// </summary>
	public interface IEntityInteraction : IElementInteraction, IInteraction
	{
		/// <summary>
		/// Read-only here; triggers are added and removed through addTrigger and removeTrigger.
		/// </summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.ITriggerIterator Triggers
		{
			get;
		}
		/// <summary>Parent schema.</summary>
		ISchemaInteraction Schema
		{
			get;
		}
		/// <summary>List of columns.</summary>
		com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IEntityColumnIterator EntityColumns
		{
			get;
		}
		/// <summary>Correlation name.</summary>
		string CorrelationName
		{
			// The setter may be refused when the name is too long; queryCorrelationNameLengthValid
			// reports whether it fits.
			get;
			set;
		}
		/// <summary>
		/// Read-only companion to CorrelationName, used as the code form of that name.
		/// </summary>
		string CorrelationCodeName
		{
			get;
		}
		/// <summary>
		/// Returns the new trigger; pair each call with commit or abort so the edit is settled.
		/// </summary>
		ITriggerInteraction addTrigger();
		// removes trigger by trigger element (TriggerInteraction) return - true trigger removed, false - else
		bool removeTrigger(ITriggerInteraction trigger);
		// Set associated view of a table or the base table of a view if the correlation name is associate with a table
		void setAssociatedView(IViewInteraction view);
		// query policy methods.
		bool querySupportsInsteadOfTrigger();
		/// <summary>
		/// Takes a shorter replacement name, for use when queryCorrelationNameLengthValid returns
		/// false.
		/// </summary>
		void setShortenCorrelationName(string name);
		bool queryCorrelationNameLengthValid();
	}
}
