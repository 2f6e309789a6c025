/*
 * Adds reverse-engineering choices to the engineering wizard: an int mode, include flags, and the
 * selected schemata as an ISchemaIterator.
 */
using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	/// <summary>
	/// Summary description for IReverseEngineeringWizardInteraction.
	/// </summary>
	public interface IReverseEngineeringWizardInteraction : IEngineeringWizardInteraction
	{
		/// <summary>
		/// Every flag here can be read back directly, unlike ICompareWizardInteraction, whose
		/// include flags are write-only.
		/// </summary>
		int ReverseEngineerType { get; set; }
		bool CommentIncluded { get; set; }
		bool IndicesIncluded { get; set; }
		bool TriggersIncluded { get; set; }
		bool StoredProceduresIncluded { get; set; }
		bool ViewIncluded { get; set; }
		ISchemaIterator Schemata { get; set; }
	}
}
