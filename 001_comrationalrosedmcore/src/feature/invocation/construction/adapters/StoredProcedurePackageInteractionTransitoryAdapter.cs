/*
 * Wraps a stored procedure package element, held by the base class, and exposes it through
 * IStoredProcedureContainerInteraction. It gives the owning schema as a new schema adapter, its
 * stored procedures as a new iterator, and the package-generation flag. Each getter builds its
 * result anew from the element and passes on this adapter's advisor and user connection.
 */
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.invocation.construction.iterators;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	public class StoredProcedurePackageInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, IStoredProcedureContainerInteraction
	{
		virtual public ISchemaInteraction Schema
		{
			get
			{
				return createSchemaInteractionTransitoryAdapter(StoredProcedurePackage.OwingSchema);
			}
			
		}
		virtual public IStoredProcedureIterator StoredProcedures
		{
			get
			{
				return new StoredProcedureIterator(StoredProcedurePackage, abstractModelStoreInteractionAdvisor, userInteractionConnection);
			}
			
		}
		private IStoredProcedurePackage StoredProcedurePackage
		{
			get
			{
				// Casts the element held by the base class; the constructor passes an
				// IStoredProcedurePackage there, so the cast holds for adapters built through it.
				return (IStoredProcedurePackage) abstractDataModelElement;
			}
			
		}
		virtual public bool PackageGenerated
		{
			get
			{
				// Reads the element's Package but writes AsPackage, two separate members of the
				// element.
				return StoredProcedurePackage.Package;
			}
			
			set
			{
				StoredProcedurePackage.AsPackage = value;
			}
			
		}
		
		
		public StoredProcedurePackageInteractionTransitoryAdapter(IStoredProcedurePackage storedProcedurePackage, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(storedProcedurePackage, advisor, userInteractionConnection)
		{
		}
		
		private SchemaInteractionTransitoryAdapter createSchemaInteractionTransitoryAdapter(ISchema schema)
		{
			return new SchemaInteractionTransitoryAdapter(schema, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}
	}
}
