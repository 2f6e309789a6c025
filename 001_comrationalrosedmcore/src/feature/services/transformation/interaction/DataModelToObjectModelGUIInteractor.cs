using System;


using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.objectmodel;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.invocation.construction.adapters;

using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.util;
using System.Collections;

namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{

    /// <summary> This class implements the {@link IDataModelToObjectModelTransformationInteraction},
    /// which returns values entered by a user, as requested by the transformation. </summary>
    public class DataModelToObjectModelGUIInteractor : IDataModelToObjectModelTransformationInteraction, IAdvisor
    {
        public virtual System.String Prefix
        {
            get
            {
                return m_options.ClassNamePrefix;
            }

            set
            {
                m_options.ClassNamePrefix = value;
            }

        }
        public virtual bool PrimaryKeysIncluded
        {
            set
            {
                m_options.PrimaryKeysIncluded = value;
            }

        }
        public virtual IObjectModelPackage DestinationPackage
        {
            get
            {
                return m_guiObjectModelPackage;
            }

            // Rejects an empty package name; a null value or a null Name throws before the length
            // check.
            set
            {
                if (value.Name.Length > 0)
                    m_guiObjectModelPackage = value;
                else
                    throw new com.rational.rose.dm.util.InvalidOperationException(FeatureID_Fields.transformationFeature, TransformationMessageID_Fields.INVALID_PACKAGE_NAME);
            }

        }
        public virtual bool DeleteExtraElementsInDest
        {
            set
            {
                m_options.DeleteExtraElementsInDest = value;
            }

        }
        private IOMPackage m_rootObjectModelPackage = null;
        private ISchema m_sourceSchmea = null;
        private IUserInteractionConnection m_userInteractionConnection = null;
        private IObjectModelPackage m_guiObjectModelPackage = null;
        private IDataModelToObjectModelTransformationOptions m_options = null;
        private TransformationAndSynchronizationServices m_transformationServices = null;

        /// <summary> Constructor.</summary>
        public DataModelToObjectModelGUIInteractor(IOMPackage rootObjectModelPackage, ISchema sourceSchmea, TransformationAndSynchronizationServices transformationServices)
        {
            // initialize instance variables
            m_rootObjectModelPackage = rootObjectModelPackage;
            m_sourceSchmea = sourceSchmea;
            m_transformationServices = transformationServices;
            m_userInteractionConnection = transformationServices.UserInteractionConnection;

            // set up options
            m_options = new DataModelToObjectModelTransformationOptions();

            // construct core object model interface object
            System.String schemaName = sourceSchmea.getName();
            // The default destination package name is the prefix plus the schema name, for example
            // "OM_" and "Orders" give "OM_Orders".
            m_guiObjectModelPackage = new ObjectModelPackage(m_options.ClassNamePrefix + schemaName);
        }
        public virtual bool hasPrimaryKeysIncluded()
        {
            return m_options.PrimaryKeysIncluded;
        }

        /// <summary> Queries for all available Packages.</summary>
        /// <returns> Any available Package to transform to.</returns>
        public virtual IObjectModelPackageEnumerable queryAllAvailablePackages()
        {
            // create vector of available packages
            IOMPackage[] children = m_rootObjectModelPackage.Packages;
            // The default destination is always added first, so the list is never empty even when
            // the root has no child packages.
            ArrayList availablePackages = new ArrayList(10);

            // create the default Dest package
            availablePackages.Add(m_guiObjectModelPackage);

            // add available packages
            for (int i = 0; i < children.Length; i++)
            {
                IOMPackage availablePackage = children[i];

                // determine whether to consider the package as an options
                bool exclude = false;

                // A controlled package is offered only if it is loaded, modifiable and not locked.
                if (availablePackage.Controlled)
                {
                    bool load = availablePackage.Loaded;
                    bool locked = availablePackage.Locked;
                    bool modifiable = availablePackage.Modifiable;

                    if ((!load) || (!modifiable) || (locked))
                        exclude = true;
                }

                // Packages flagged as DMItem are never offered as destinations.
                if (availablePackage.DMItem)
                    exclude = true;

                IObjectModelPackage newInterfacePackage = new ObjectModelPackage(availablePackage.Name);
                // Case-insensitive match against the default name, so "om_orders" is skipped when
                // the default is "OM_Orders" and no duplicate entry appears.
                if (newInterfacePackage.Name.ToUpper().Equals(m_guiObjectModelPackage.Name.ToUpper()))
                    exclude = true;

                // add it to the set of options
                if (!exclude)
                    availablePackages.Add(newInterfacePackage);
            }

            // build the enumerable and return
            IObjectModelPackageEnumerable packages = new ObjectModelPackageEnumerable(availablePackages);
            return packages;
        }
        /// <summary>
        /// Nothing is undone on abort; it always returns false.
        /// </summary>
        public virtual bool abort()
        {
            return false;
        }

        /// <summary>
        /// Returns true only when the transformation ran; false means the destination package was
        /// write-protected and a log message was written.
        /// </summary>
        public virtual bool commit()
        {
            // validate user options
            System.String destinationPackageName = m_guiObjectModelPackage.Name;

            // obtain the core object model interface
            IOMPackage destinationPackage = m_rootObjectModelPackage.getPackage(destinationPackageName);
            // A missing destination package is created, so a user-typed new name still works.
            if (destinationPackage.Null)
                destinationPackage = m_rootObjectModelPackage.addPackage(destinationPackageName);

            if (destinationPackage.Modifiable)
            {
                // create the visitor that will execute the Data Model to Object Model transformation
                DataModelToObjectModelTransformationVisitor visitor = new DataModelToObjectModelTransformationVisitor(destinationPackage, m_transformationServices, m_options);

                // set traceability.
                System.String detUniqueId = destinationPackage.UniqueId;
                // The link is replaced when the schema has none or when it points, compared
                // case-insensitively, at a different package.
                if (!m_sourceSchmea.hasTraceabilityLink() || m_sourceSchmea.hasTraceabilityLink() && !m_sourceSchmea.TraceabilityLink.SourceUniqueIdentity.Identifier.ToUpper().Equals(detUniqueId.ToUpper()))
                {
                    IUniqueIdentity newUniqueIdentity = UniqueIdentityFactory.createUniqueIdentity(detUniqueId);
                    // The second argument is fixed at 0 for every link created here.
                    ITraceabilityLink persistentMap = TraceabilityLinkFactory.createTraceabilityLink(newUniqueIdentity, 0);
                    m_sourceSchmea.TraceabilityLink = persistentMap;
                }

                // visit the root schema
                m_sourceSchmea.accept(visitor);

                // Reset visitation memory of the schema
                m_sourceSchmea.getOwningDataModel().clearVisitationMemory();

                // synchronize the object model with what was done to the data model visit
                visitor.synchronizeObjectModel();

                // true because there is no exception of unmodifiable destination package.
                return true;
            }
            else
            {
                // The destination package has "write protection."
                m_userInteractionConnection.writeLogMessage(m_transformationServices, TransformationMessageID_Fields.TRANSFORM_TO_WRITE_PROTECTION_PACAKGE, new System.String[] { destinationPackageName });
                return false;
            }
        }
        public virtual bool hasDeleteExtraElementsInDest()
        {
            return m_options.DeleteExtraElementsInDest;
        }
    }
}
