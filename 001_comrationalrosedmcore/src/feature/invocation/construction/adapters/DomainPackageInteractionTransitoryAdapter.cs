/*
 * Adapts a domain package from the model store to the domain-package interaction interface,
 * reading and writing through the element that the base class holds. The DBMS getter wraps the
 * package's current DBMS name in a new DBMS interaction adapter. The setter turns a name back into
 * a DBMS code by scanning the codes the package can name. The query methods report what the
 * package's current state and DBMS allow, such as whether the DBMS may change or which options it
 * supports.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	using System;
	using FeatureID_Fields = com.rational.rose.dm.core.engine.FeatureID_Fields;
	using EDITING_MessageID = com.rational.rose.dm.core.user.messageID.EditingMessageID_Fields;
	using DBMSIterator = com.rational.rose.dm.core.feature.invocation.construction.iterators.DBMSIterator;
	using IDBMSIterator = com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators.IDBMSIterator;
	using DomainPackageAlreadyAssociatedWithDomainException = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.DomainPackageAlreadyAssociatedWithDomainException;
	using IDBMSInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDBMSInteraction;
	using IDomainPackage = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IDomainPackage;
	using IDomainPackageInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainPackageInteraction;
	using InvalidOperationException = com.rational.rose.dm.util.InvalidOperationException;

	/// <summary>
	/// <see cref="DBMS"/> returns an IDBMSInteraction that 
	/// has the DBMS value of the containing Domain Package
	/// </summary>
	public class DomainPackageInteractionTransitoryAdapter : ElementInteractionTransitoryAdapter, IDomainPackageInteraction
	{
        
		public DomainPackageInteractionTransitoryAdapter(IDomainPackage domainPackage, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection) : base(domainPackage, advisor, userInteractionConnection)
		{
		}

		public virtual IDBMSInteraction DBMS
		{
			get
			{
				// The returned DBMS Interaction's Name reflects the value of the actual domain package's DBMS
				string dbmsName = DomainPackage.queryDBMSName(DomainPackage.DBMS);
				// Each read builds a new adapter, so two reads never return the same object even
				// when the DBMS is unchanged.
				IDBMSInteraction dbmsInteraction = new DBMSInteractionTransitoryAdapter(dbmsName, DomainPackage);
				return dbmsInteraction;
			}

			set
			{
				// Sets the DBMS whose name matches the given interaction's name
				string newDBMS = value.Name;
				try
				{
					// Codes 0 through 5 are tried in order, and the first whose name equals the
					// given name exactly (case-sensitive) is stored. If no code matches, DBMS is
					// left as it was and no error is raised. A null Name throws
					// NullReferenceException before anything changes.
					for (sbyte i = 0; i < 6; ++i)
					{
						if (newDBMS.Equals(DomainPackage.queryDBMSName(i)))
						{
							DomainPackage.DBMS = i;
							break;
						}
					}
				}
				catch (DomainPackageAlreadyAssociatedWithDomainException)
				{
					// The model-store exception from assigning DBMS is rethrown as the utility
					// InvalidOperationException, carrying the editing feature id and message id.
					throw new InvalidOperationException(FeatureID_Fields.editingFeature, EDITING_MessageID.DOMAINPACKAGE_ALREADY_ASSOCIATED_WITH_DOMAIN);
				}
			}

		}


		private IDomainPackage DomainPackage
		{
			get
			{
				// The constructor passes an IDomainPackage to the base, so this cast holds for
				// instances built through it.
				return (IDomainPackage) abstractDataModelElement;
			}

		}


		public virtual IDBMSIterator querySupportedDBMSs()
		{
			return new DBMSIterator(DomainPackage);
		}


		public virtual bool queryIsDBMSChangeable()
		{
			// The DBMS may change only while the package has no domains, which avoids the
			// already-associated exception that the DBMS setter handles.
			return !DomainPackage.containsDomains();
		}

		public virtual bool querySupportsDeferrable()
		{
			return DomainPackage.querySupportsDeferrable();
		}

		public virtual bool querySupportsForBitData()
		{
            // Only DBMS codes 2 and 3 report support; every other code returns false.
            if (DomainPackage.DBMS == 2 || DomainPackage.DBMS == 3 ) {
				return true;
			}
			else
			{
				return false;
			}
		}
	}
}
