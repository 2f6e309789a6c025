/*
 * Exposes a data-model-to-object-model transformation interaction as IDMTransformerInteraction,
 * forwarding the prefix, primary-key and delete-extra-elements options to the advisor, read as
 * IDataModelToObjectModelTransformationInteraction. The destination package is converted in both
 * directions. Reads wrap the advisor's IObjectModelPackage in a new
 * ObjectModelPackageInteractionAdapter, and writes build a new OMPackage from the given name only.
 * Available packages are gathered by passing a nested consumer to the advisor's enumerable, which
 * fills a list that then backs an ObjectModelPackageIterator.
 */
using System.Collections;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;
using OMPackage = com.rational.rose.dm.core.feature.services.transformation.interaction.ObjectModelPackage;
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	
	/// <summary> The Data Modeler's implementation of IDMTransformerInteraction
	/// <P>
	/// Date: Apr/9/2003
	/// </summary>
	
	/// <version>  1.0
	/// </version>
	public class DataModelToObjectModelTransformationInteractionAdapter:AdvisorAdapter, IDMTransformerInteraction
	{
		/// <summary>
		/// The constructor passes the transformation interaction to the base, and this cast relies
		/// on advisor holding it. Any other type throws InvalidCastException.
		/// </summary>
		private IDataModelToObjectModelTransformationInteraction DataModelToObjectModelTransformationInteraction
		{
			get
			{
				return ((IDataModelToObjectModelTransformationInteraction) advisor);
			}
			
		}
		virtual public IOMPackageInteraction DestinationPackage
		{
			get
			{
				com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage = DataModelToObjectModelTransformationInteraction.DestinationPackage;
				// Every read returns a new adapter, so repeated reads never yield the same
				// reference.
				return new ObjectModelPackageInteractionAdapter(objectModelPackage);
			}
			
			set
			{
				// Only the name of the incoming package is kept, and a null value throws
				// NullReferenceException at value.Name.
				com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage = new OMPackage(value.Name);
				DataModelToObjectModelTransformationInteraction.DestinationPackage = objectModelPackage;
			}
			
		}
		virtual public bool IncludePrimaryKeys
		{
			get
			{
				// The getter uses hasPrimaryKeysIncluded() while the setter writes
				// PrimaryKeysIncluded.
				return DataModelToObjectModelTransformationInteraction.hasPrimaryKeysIncluded();
			}
			
			set
			{
				DataModelToObjectModelTransformationInteraction.PrimaryKeysIncluded = value;
			}
		}
		virtual public string Prefix
		{
			get
			{
				return DataModelToObjectModelTransformationInteraction.Prefix;
			}
			
			set
			{
				DataModelToObjectModelTransformationInteraction.Prefix = value;
			}
		}
		virtual public bool DeleteExtraElementsInDest
		{
			get
			{
				// Read and write again go through different advisor members:
				// hasDeleteExtraElementsInDest() and DeleteExtraElementsInDest.
				return DataModelToObjectModelTransformationInteraction.hasDeleteExtraElementsInDest();
			}
			
			set
			{
				DataModelToObjectModelTransformationInteraction.DeleteExtraElementsInDest = value;
			}
		}
		
		
		public DataModelToObjectModelTransformationInteractionAdapter(IDataModelToObjectModelTransformationInteraction dataModelToObjectModelTransformationInteraction):base(dataModelToObjectModelTransformationInteraction)
		{
		}
		
		/// <summary>
		/// Sink for the package enumeration that appends every delivered package to the list given
		/// at construction, which the query method later turns into an iterator.
		/// </summary>
		public class ObjectModelPackageConsumer:IObjectModelPackageConsumer
		{
			private void  InitBlock(DataModelToObjectModelTransformationInteractionAdapter enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			private DataModelToObjectModelTransformationInteractionAdapter enclosingInstance;
			public DataModelToObjectModelTransformationInteractionAdapter Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private System.Collections.ArrayList m_packageVector = null;
			internal ObjectModelPackageConsumer(DataModelToObjectModelTransformationInteractionAdapter enclosingInstance, System.Collections.ArrayList packageVector)
			{
				InitBlock(enclosingInstance);
				m_packageVector = packageVector;
			}
			public virtual void  consumeObjectModelPackage(com.rational.rose.dm.core.feature.invocation.construction.IObjectModelPackage objectModelPackage)
			{
				// Packages are added in delivery order with no duplicate or null filtering.
				m_packageVector.Add(objectModelPackage);
			}
		}
		/// <summary>
		/// Creates an empty list and a consumer over it, then obtains the advisor's enumerable.
		/// Enumeration fills the list through the consumer, and the iterator is created only
		/// afterwards so it covers what enumerate delivered.
		/// </summary>
		public virtual com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IOMPackageIterator queryAllAvailablePackages()
		{
			System.Collections.ArrayList tmpVector = new System.Collections.ArrayList(10);

			IObjectModelPackageConsumer consumer = (IObjectModelPackageConsumer) new ObjectModelPackageConsumer(this, tmpVector);
			//call query an available........
			IObjectModelPackageEnumerable enumerable =  DataModelToObjectModelTransformationInteraction.queryAllAvailablePackages();
			enumerable.enumerate(consumer);//enumerate will create the population of the iterator
			//create iterator....
			return new ObjectModelPackageIterator(tmpVector);
		}
	}
}
