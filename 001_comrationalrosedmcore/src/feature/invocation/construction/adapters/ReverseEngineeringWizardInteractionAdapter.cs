/*
 * Presents a reverse-engineering wizard interaction through the IReverseEngWizardInteraction
 * interface by forwarding each option to the wrapped wizard object. That object is the one passed
 * to the constructor and handed to the base class; every property recasts the inherited advisor
 * field to reach it. Tablespaces are the exception: the adapter keeps no value for them, and
 * Schemas can be set but not read back.
 */
using com.rational.rose.dm.core.collaboration;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class ReverseEngineeringWizardInteractionAdapter:EngineeringWizardInteractionAdapter, com.rational.rose.dm.core.collaboration.interaction.modelElements.IReverseEngWizardInteraction
	{
		virtual public bool ReverseEngineerComments
		{
			get
			{
				return ReverseEngineeringWizardInteraction.CommentIncluded;
			}
			
			set
			{
				ReverseEngineeringWizardInteraction.CommentIncluded = value;
			}
			
		}
		virtual public bool ReverseEngineerIndices
		{
			get
			{
				return ReverseEngineeringWizardInteraction.IndicesIncluded;
			}
			
			set
			{
				ReverseEngineeringWizardInteraction.IndicesIncluded = value;
			}
			
		}
		virtual public bool ReverseEngineerTriggers
		{
			get
			{
				return ReverseEngineeringWizardInteraction.TriggersIncluded;
			}
			
			set
			{
				ReverseEngineeringWizardInteraction.TriggersIncluded = value;
			}
			
		}
		virtual public bool ReverseEngineerStoredProcedures
		{
			get
			{
				return ReverseEngineeringWizardInteraction.StoredProceduresIncluded;
			}
			
			set
			{
				ReverseEngineeringWizardInteraction.StoredProceduresIncluded = value;
			}
			
		}
		virtual public bool ReverseEngineerViews
		{
			get
			{
				return ReverseEngineeringWizardInteraction.ViewIncluded;
			}
			
			set
			{
				ReverseEngineeringWizardInteraction.ViewIncluded = value;
			}
			
		}
		/// <summary>
		/// Reading always gives false and the setter drops its value, so tablespaces cannot be
		/// switched on through this adapter.
		/// </summary>
		virtual public bool ReverseEngineerTablespaces
		{
			get
			{
				return false;
			}
			
			set
			{
			}
			
		}
		virtual public int ReverseEngineerType
		{
			get
			{
				return ReverseEngineeringWizardInteraction.ReverseEngineerType;
			}
			
			set
			{
				ReverseEngineeringWizardInteraction.ReverseEngineerType = value;
			}
			
		}
		/// <summary>
		/// Write-only: the iterator is handed straight to the wizard, and this adapter offers no
		/// way to read the schemata back.
		/// </summary>
		virtual public ISchemaIterator Schemas
		{
			set
			{
				ReverseEngineeringWizardInteraction.Schemata = value;
			}
			
		}
		/// <summary>
		/// Recasts the inherited advisor on every access; an advisor that is not an
		/// IReverseEngineeringWizardInteraction makes each property throw InvalidCastException.
		/// </summary>
		private IReverseEngineeringWizardInteraction ReverseEngineeringWizardInteraction
		{
			get
			{
				return (IReverseEngineeringWizardInteraction) advisor;
			}
			
		}
		public ReverseEngineeringWizardInteractionAdapter(IReverseEngineeringWizardInteraction reverseEngineeringWizardInteraction):base(reverseEngineeringWizardInteraction)
		{
		}
	}
}
