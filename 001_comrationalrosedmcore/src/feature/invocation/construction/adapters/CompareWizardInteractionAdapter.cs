/*
 * Adapts a compare wizard interaction to ICompareAndSyncDMAndDatabaseWizardInteraction by
 * forwarding options, the DDL script path, the change summary and the reverse-engineer type to the
 * advisor, read as ICompareWizardInteraction. It extends EngineeringWizardInteractionAdapter and
 * overrides commit and getTarget so both go through the compare-specific interaction. Sync items
 * come out as a SyncItemIterator over a fresh ArrayList copy of the advisor's array. They go back
 * in as a raw array through the write-only SyncItem property.
 */
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.core.extension.compare;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary> The Data Modeler's implementation of ICompareAndSyncDMAndDatabaseWizardInteraction
	/// <P>
	/// Date: Apr/9/2003
	/// </summary>
	
	/// <version>  1.0
	/// </version>
	public class CompareWizardInteractionAdapter:EngineeringWizardInteractionAdapter, ICompareAndSyncDMAndDatabaseWizardInteraction
	{
		virtual public ITargetInteraction Target
		{
			get
			{
				// Every read wraps the advisor's current target in a new TargetInteractionAdapter.
				return new TargetInteractionAdapter(CompareWizardInteraction.Target);
			}
			
			set
			{
			}

		}
		/// <summary>
		/// Maps onto the advisor's DdlPathFileName, so this property and that value always match.
		/// </summary>
		virtual public string SaveDDLScriptPath
		{
			get
			{
				return CompareWizardInteraction.DdlPathFileName;
			}
			
			set
			{
				CompareWizardInteraction.DdlPathFileName = value;
			}
		}
		/// <summary>
		/// Like the other Compare flags below, the getter calls a has...() query and the setter
		/// assigns a separate property on the advisor.
		/// </summary>
		virtual public bool CompareComments
		{
			get
			{
				return CompareWizardInteraction.hasCommentsIncluded();
			}
			
			set
			{
				CompareWizardInteraction.CommentsIncluded = value;
			}
		}
		virtual public bool Execute
		{
			get
			{
				return CompareWizardInteraction.Execute;
			}
			
			set
			{
				CompareWizardInteraction.Execute = value;
			}
		}
		virtual public bool CompareIndexes
		{
			get
			{
				return CompareWizardInteraction.hasIndicesIncluded();
			}
			
			set
			{
				CompareWizardInteraction.IndicesIncluded = value;
			}
		}
		virtual public bool CompareStoredProcedures
		{
			get
			{
				return CompareWizardInteraction.hasStoredProcedureIncluded();
			}
			
			set
			{
				CompareWizardInteraction.StoredProcedureIncluded = value;
			}
		}
		virtual public bool CompareTriggers
		{
			get
			{
				return CompareWizardInteraction.hasTriggersIncluded();
			}
			
			set
			{
				CompareWizardInteraction.TriggersIncluded = value;
			}
		}
		virtual public bool CompareViews
		{
			get
			{
				return CompareWizardInteraction.hasViewIncluded();
			}
			
			set
			{
				CompareWizardInteraction.ViewIncluded = value;
			}
		}
		virtual public bool QuotedIdentifiers
		{
			get
			{
				return CompareWizardInteraction.QuotedIdentifiers;
			}
			
			set
			{
				CompareWizardInteraction.QuotedIdentifiers = value;
			}
		}
		virtual public bool FullyQualifiedNames
		{
			get
			{
				return CompareWizardInteraction.FullyQualifiedNames;
			}
			
			set
			{
				CompareWizardInteraction.FullyQualifiedNames = value;
			}
		}
		/// <summary>
		/// Rebuilds the list on every read: a null array from getSyncItem() gives an empty
		/// iterator, and three items give an iterator over three, in the same order.
		/// </summary>
		virtual public ISyncItemIterator SyncItems
		{
			get
			{
				System.Collections.ArrayList itemArrayList = new System.Collections.ArrayList(10);
				ISyncItem[] retArray = CompareWizardInteraction.getSyncItem();
				if (retArray != null)
				{
					for (int i = 0; i < retArray.Length; i++)
					{
						itemArrayList.Add(retArray[i]);
					}
				}
				// The new iterator replaces the one kept in the field, so only the iterator from
				// the latest read is held.
				syncItemIterator = new SyncItemIterator(itemArrayList);
				return syncItemIterator;
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.model.core.extension.compare.ISyncItem[] SyncItem
		{
			// Hands the caller's array to setSyncItem as is, so a later SyncItems read reflects
			// whatever the advisor then returns.
			set
			{
				CompareWizardInteraction.setSyncItem(value);
			}
			
		}
		virtual public string ChangeSummary
		{
			get
			{
				return CompareWizardInteraction.ChangeSummary;
			}
			
		}
		virtual public int ReverseEngineerType
		{
			get
			{
				return CompareWizardInteraction.ReverseEngineerType;
			}
			
			set
			{
				CompareWizardInteraction.ReverseEngineerType = value;
			}
		}
		/// <summary>
		/// The cast expects advisor to hold the ICompareWizardInteraction given to the constructor,
		/// and any other type throws InvalidCastException.
		/// </summary>
		private ICompareWizardInteraction CompareWizardInteraction
		{
			get
			{
				return ((ICompareWizardInteraction) advisor);
			}
			
		}
		private SyncItemIterator syncItemIterator = null;
		
		
		public CompareWizardInteractionAdapter(ICompareWizardInteraction compareWizardInteraction):base(compareWizardInteraction)
		{
		}

		/// <summary>
		/// Returns the result of the compare interaction's own commit instead of the base
		/// implementation.
		/// </summary>
		public override bool commit()
		{
			return CompareWizardInteraction.commit();
		}
		
		public virtual bool commitCompare(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback)
		{
			return CompareWizardInteraction.commitCompare(statusCallback);
		}
		
		/// <summary>
		/// Reports the advisor's getHasDDLExport() flag under this interface's name.
		/// </summary>
		public virtual bool hasGeneratedDDL()
		{
			return CompareWizardInteraction.getHasDDLExport();
		}

		/// <summary>
		/// Overrides the engineering version so the target comes from the compare interaction,
		/// matching the Target property.
		/// </summary>
		public override ITargetInteraction getTarget()
		{
			return new TargetInteractionAdapter(CompareWizardInteraction.Target);
		}
	}
}
