/*
 * Exposes a compare-model wizard interaction through ICompareDMAndOMWizardInteraction by
 * forwarding each property and method to the advisor, which is cast to
 * ICompareModelWizardInteraction on every access. Package properties convert between two package
 * types. Reads wrap the advisor's IObjectModelPackage in a new
 * ObjectModelPackageInteractionAdapter, and writes build a new OMPackage from the incoming name
 * alone. Arrays from the advisor are copied into ArrayLists. Available packages are gathered by a
 * nested consumer that the advisor's enumerable calls back, and the filled list then backs an
 * ObjectModelPackageIterator.
 */
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;
using OMPackage = com.rational.rose.dm.core.feature.services.transformation.interaction.ObjectModelPackage;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	/// <summary> The Data Modeler's implementation of ICompareDMAndOMWizardInteraction
	/// <P>
	/// Date: Apr/9/2003
	/// </summary>
	
	/// <version>  1.0
	/// </version>
	public class CompareModelWizardInteractionAdapter:WizardInteractionAdvisorAdapter, ICompareDMAndOMWizardInteraction
	{
		virtual public bool CompareComments
		{
			get
			{
				// The getter asks hasCommentsIncluded() while the setter writes CommentsIncluded,
				// so the flag is read and written through two different advisor members.
				return CompareModelWizardInteraction.hasCommentsIncluded();
			}
			
			set
			{
				CompareModelWizardInteraction.CommentsIncluded = value;
			}
		}
		virtual public bool Execute
		{
			get
			{
				return CompareModelWizardInteraction.Execute;
			}
			
			set
			{
				CompareModelWizardInteraction.Execute = value;
			}
		}
		/// <summary>
		/// The constructor hands an ICompareModelWizardInteraction to the base, and this cast
		/// relies on advisor holding that object. Any other object throws InvalidCastException on
		/// the first property or method call.
		/// </summary>
		private ICompareModelWizardInteraction CompareModelWizardInteraction
		{
			get
			{
				return ((ICompareModelWizardInteraction) advisor);
			}
			
		}
		virtual public IOMPackageInteraction DestinationPackage
		{
			get
			{
				com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage = CompareModelWizardInteraction.DestinationPackage;
				// Each read builds a new adapter, so two reads of DestinationPackage are never the
				// same reference.
				return new ObjectModelPackageInteractionAdapter(objectModelPackage);
			}
			
			set
			{
				// Only value.Name reaches the advisor, and other state of the incoming package is
				// dropped. A null value throws NullReferenceException here.
				com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage = new OMPackage(value.Name);
				CompareModelWizardInteraction.DestinationPackage = objectModelPackage;
			}
			
		}
		virtual public bool IncludePrimaryKeys
		{
			get
			{
				return CompareModelWizardInteraction.hasPrimaryKeysIncluded();
			}
			
			set
			{
				CompareModelWizardInteraction.PrimaryKeysIncluded = value;
			}
		}
		virtual public string TargetObjectModelName
		{
			get
			{
				return CompareModelWizardInteraction.TargetObjectModelName;
			}
			
		}
		virtual public string SourceDataModelName
		{
			get
			{
				return CompareModelWizardInteraction.SourceDataModelName;
			}
			
		}
		virtual public com.rational.rose.dm.core.collaboration.interaction.modelElements.IOMPackageInteraction MappedPackage
		{
			get
			{
				// Works like DestinationPackage: every read wraps the advisor's package in a fresh
				// adapter.
				com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage = CompareModelWizardInteraction.MappedPackage;
				return new ObjectModelPackageInteractionAdapter(objectModelPackage);
			}
			
			set
			{
				// As with DestinationPackage, only the name carries over into the new OMPackage.
				com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage = new OMPackage(value.Name);
				CompareModelWizardInteraction.MappedPackage = objectModelPackage;
			}
			
		}
		virtual public string ModelName
		{
			get
			{
				return CompareModelWizardInteraction.ModelName;
			}
			
		}
		private SyncItemIterator syncItemIterator = null;
		
		
		public CompareModelWizardInteractionAdapter(ICompareModelWizardInteraction compareModelWizardInteraction):base(compareModelWizardInteraction)
		{
		}
		
		/// <summary>
		/// Copies the advisor's array into a new ArrayList in the same order. For example, three
		/// items give a list of three, and a null array gives an empty list. Adding to or removing
		/// from the returned list leaves the advisor's array unchanged, but the item objects are
		/// shared.
		/// </summary>
		public virtual System.Collections.ArrayList getTransformDiffItems()
		{
			System.Collections.ArrayList tdItemArrayList = new System.Collections.ArrayList(10);
			com.rational.rose.dm.core.collaboration.model.core.extension.compare.ITransformationDifferenceItem[] retArray = CompareModelWizardInteraction.TransformDiffItems;
			if (retArray != null)
			{
				for (int i = 0; i < retArray.Length; i++)
				{
					tdItemArrayList.Add(retArray[i]);
				}
			}
			return tdItemArrayList;
		}

		/// <summary>
		/// Passes the caller's array straight to the advisor, with no copy and no null check.
		/// </summary>
		public virtual void	 setTransformDiffItems(com.rational.rose.dm.core.collaboration.model.core.extension.compare.ITransformationDifferenceItem[] tdItems)
		{
			CompareModelWizardInteraction.TransformDiffItems = tdItems;
		}
		
		/// <summary>
		/// Callback sink for the advisor's package enumeration. It appends every package it
		/// receives to the list supplied at construction, so the caller reads results from its own
		/// list.
		/// </summary>
		public class ObjectModelPackageConsumer:IObjectModelPackageConsumer
		{
			private void  InitBlock(CompareModelWizardInteractionAdapter enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private CompareModelWizardInteractionAdapter enclosingInstance;
			public CompareModelWizardInteractionAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.Collections.ArrayList m_packageVector = null;
			internal ObjectModelPackageConsumer(CompareModelWizardInteractionAdapter enclosingInstance, System.Collections.ArrayList packageVector)
			{
				InitBlock(enclosingInstance);
				m_packageVector = packageVector;
			}
			public virtual void  consumeObjectModelPackage(com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage)
			{
				// No duplicate or null check is made, so the list holds exactly what the
				// enumerable delivered, in delivery order.
				m_packageVector.Add(objectModelPackage);
			}
		}
		
		/// <summary>
		/// Creates an empty list, wraps it in a consumer and asks the advisor for its enumerable.
		/// It then has the enumerable push packages into the consumer and builds the iterator from
		/// the list.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IOMPackageIterator queryAllAvailablePackages()
		{
			System.Collections.ArrayList tmpVector = new System.Collections.ArrayList(10);

			IObjectModelPackageConsumer consumer = (IObjectModelPackageConsumer) new ObjectModelPackageConsumer(this, tmpVector);
			//call query an available........
			IObjectModelPackageEnumerable enumerable =  CompareModelWizardInteraction.queryAllAvailablePackages();
			// The iterator is built only after enumerate returns, so it sees the packages added
			// during this call.
			enumerable.enumerate(consumer);
			//create iterator....
			return new ObjectModelPackageIterator(tmpVector);
		}
	
		/// <summary>
		/// Returns whatever the advisor's commitCompare reports and passes the status callback
		/// through unchanged.
		/// </summary>
		public virtual bool commitCompare (com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback)
		{
            return CompareModelWizardInteraction.commitCompare(statusCallback);
		}

        /// <summary>
        /// Same forwarding as commitCompare, but it calls the advisor's commitCompareAndDiff.
        /// </summary>
        public virtual bool commitCompareAndDiff(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback)
        {
            return CompareModelWizardInteraction.commitCompareAndDiff(statusCallback);
        }
    }
}
