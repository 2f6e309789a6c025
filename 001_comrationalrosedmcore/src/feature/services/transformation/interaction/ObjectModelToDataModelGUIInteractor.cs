/*
 * Gathers the user's choices for turning object model packages and classes into a data model
 * schema, then runs the transformation when the user commits. The constructor adds a new temporary
 * schema to the database returned by getDatabase() and copies that database's table prefix into
 * the options. The property setters then retarget this state: the schema name either switches to
 * an existing schema or renames the temporary one, and the database name relocates the destination
 * schema. commit runs one mediator per focal object with object model events switched off, and
 * only on full success removes an unused temporary schema and commits the data model edit. abort
 * discards the edit instead.
 */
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

namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{

    /// <summary> This class implements the {@link IObjectModelToDataModelTransformationInteraction},
    /// which returns values entered by a user, as requested by the transformation. </summary>
    public class ObjectModelToDataModelGUIInteractor : IObjectModelToDataModelTransformationInteraction, IAdvisor
    {
        /// <summary>
        /// Write-only; the value is read back through createIndicesForForeignKeys, which starts as
        /// true because of the options default.
        /// </summary>
        public virtual bool CreateIndicesForForeignKeys
        {
            set
            {
                m_options.CreateForeignKeyIndexes = value;
            }

        }
        public virtual System.String Prefix
        {
            get
            {
                return m_options.TableNamePrefix;
            }

            set
            {
                m_options.TableNamePrefix = value;
                // The target database's own prefix is changed too, not just the transformation
                // option that the constructor first filled from it.
                m_targetDatabase.IdentifierDefinitionTablePrefix = value;
                m_options.TableNamePrefix = value;
            }

        }
        /// <summary>
        /// Passed straight through to the options, where it starts as 1.
        /// </summary>
        public virtual int GeneralizationTransformationRule
        {
            get
            {
                return m_options.GeneralizationTransformationRule;
            }

            set
            {
                m_options.GeneralizationTransformationRule = value;
            }

        }
        /// <summary>
        /// Starts as the temporary schema made by the constructor, and is replaced when
        /// DestinationSchemaName names a schema that already exists.
        /// </summary>
        public virtual ISchema DestinationSchema
        {
            get
            {
                return m_destinationSchema;
            }

        }
        public virtual System.String DestinationSchemaName
        {
            set
            {
                // An empty name throws InvalidOperationException with the INVALID_SCHEMA_NAME
                // message.
                if (value.Length > 0)
                {
                    // An existing schema of this name becomes the destination, and the temporary
                    // schema is left for commit to remove.
                    if (m_dataModel.containsSchema(value))
                    {
                        // get all the schema objects and find out which one to use for transformation
                        System.Collections.ArrayList schemaVector = new System.Collections.ArrayList(10);
                        // The consumer appends every schema the data model enumerates to
                        // schemaVector, so the search below sees all of them.
                        SchemaConsumer sc = new SchemaConsumer(this, schemaVector);
                        m_dataModel.enumerateSchemata(sc);

                        System.Collections.IEnumerator schemaEnumerator = schemaVector.GetEnumerator();
                        while (schemaEnumerator.MoveNext())
                        {
                            ISchema schema = (ISchema)schemaEnumerator.Current;

                            // Names are compared case-insensitively and the first match wins, so
                            // "hr" selects a schema named "HR"; with no match the destination
                            // stays unchanged.
                            if (schema.getName().ToUpper().Equals(value.ToUpper()))
                            {
                                m_destinationSchema = schema;
                                break;
                            }
                        }
                    }
                    else
                    {
                        try
                        {
                            // For a new name the current destination schema is renamed; if the
                            // name clashes, the exception is swallowed and the old name stays.
                            m_destinationSchema.setName(value);
                        }
                        catch (ElementNamespaceConflictException)
                        {
                            // ignore
                        }
                    }
                }
                else
                    throw new com.rational.rose.dm.util.InvalidOperationException(FeatureID_Fields.transformationFeature, TransformationMessageID_Fields.INVALID_SCHEMA_NAME);
            }

        }
        public virtual IDatabase TargetDatabase
        {
            get
            {
                return m_targetDatabase;
            }

        }
        public virtual System.String TargetDatabaseName
        {
            set
            {
                // A name with no matching database gives null, and then nothing changes.
                IDatabase database = m_dataModel.getDatabase(value);
                if (database != null)
                {
                    StatusQueue status = new StatusQueue();
                    // Only the schema is moved; m_targetDatabase is not updated, so TargetDatabase
                    // still returns the database chosen in the constructor. The status queue is
                    // not inspected.
                    m_destinationSchema.relocateTo(database, status);
                }
            }

        }
        public virtual bool DeleteExtraElementsInDest
        {
            set
            {
                m_options.DeleteExtraElementsInDest = value;
            }

        }
        private IDataModel m_dataModel = null;
        private IOMFactory m_objectModelFactory = null;
        private IUserInteractionConnection m_userInteractionConnection = null;
        private TransformationAndSynchronizationServices m_transformationServices = null;
        private IObjectModelToDataModelTransformationOptions m_options = null;
        private ISchema m_destinationSchema = null;
        /// <summary>
        /// Keeps the schema the constructor created, so commit can tell whether the user switched
        /// to another schema and remove this one.
        /// </summary>
        private ISchema m_tempSchema = null;
        private IDatabase m_targetDatabase = null;

        /// <summary> Constructor.</summary>
        public ObjectModelToDataModelGUIInteractor(TransformationAndSynchronizationServices transformationServices)
        {
            // initialize instance variables
            m_dataModel = transformationServices.DataModel;
            m_objectModelFactory = transformationServices.PersistentObjectModel;
            m_userInteractionConnection = transformationServices.UserInteractionConnection;
            m_transformationServices = transformationServices;

            // set up options
            m_options = new ObjectModelToDataModelTransformationOptions();
            // This database receives the temporary schema and provides the starting table prefix.
            m_targetDatabase = m_dataModel.getDatabase();
            //      create a new temp schema for transformation.
            m_destinationSchema = m_targetDatabase.addSchema();
            m_tempSchema = m_destinationSchema;

            System.String prefix = m_targetDatabase.IdentifierDefinitionTablePrefix;
            m_options.TableNamePrefix = prefix;
        }

        /// <summary>
        /// Reflects the CreateIndicesForForeignKeys setter, defaulting to true.
        /// </summary>
        public virtual bool createIndicesForForeignKeys()
        {
            return m_options.CreateForeignKeyIndexes;
        }
        public virtual void queryAllAvailableSchema(ISchemaConsumer schemaConsumer)
        {
            m_dataModel.enumerateSchemata(schemaConsumer);
        }

        public virtual void queryAllAvailableDatabases(IDatabaseConsumer databaseConsumer)
        {
            // When the destination schema already belongs to a database, only that database is
            // offered; otherwise every database in the data model is enumerated.
            IDatabase db = m_destinationSchema.OwningDatabase;
            if (db.NotVoid)
            {
                databaseConsumer.consumeDatabase(db);
            }
            else
            {
                m_dataModel.enumerateDatabases(databaseConsumer);
            }
        }
        /// <summary>
        /// Throws away the pending data model edit and reports false.
        /// </summary>
        public virtual bool abort()
        {
            // abort the GUIState
            m_transformationServices.abortDataModel();
            return false;
        }

        /// <summary>
        /// Transforms every focal package or class into the destination schema; object model change
        /// events are disabled and the work is bracketed by startAction and completeAction so it
        /// forms one action.
        /// </summary>
        public virtual bool commit()
        {
            // obtain the focal objects to transform
            IOMItem[] focalObjects = m_objectModelFactory.FocalObjects;

            // interaction - disable event reception
            IInteractionEventController controller = m_objectModelFactory.InteractionEventController;

            // disable ObjectMode change event reception during the transformation
            controller.disableExternalEventHandling();

            // add the generated stuff to the data model for each package
            m_objectModelFactory.startAction();

            // A failed package or class clears success, but the loop goes on with the remaining
            // focal objects.
            bool success = true;
            for (int i = 0; i < focalObjects.Length; ++i)
            {
                IOMPackage package = null;
                IOMClass c = null;
                // Focal items that are neither packages nor classes are skipped.
                if (focalObjects[i] is IOMPackage)
                {
                    package = ((IOMPackage)focalObjects[i]);
                    if (!TransformPackage(package))
                        success = false;
                }
                else if (focalObjects[i] is IOMClass)
                {
                    c = ((IOMClass)focalObjects[i]);
                    if (!TransformClass(c))
                        success = false;
                }
            }

            m_objectModelFactory.completeAction();

            // interaction - enable the object model data model action listener
            controller.enableExternalEventHandling();

            // Set the name of new schema
            if (success)
            {
                // Case-insensitive comparison; differing names mean the user picked an existing
                // schema, so the temporary schema is removed by its name from its database. For
                // example, destination "HR" against a temporary schema with another name removes
                // the temporary one.
                if (!m_destinationSchema.getName().ToUpper().Equals(m_tempSchema.getName().ToUpper()))
                {
                    if (m_tempSchema.OwningDatabase.containsSchema(m_tempSchema.getName()))
                        m_tempSchema.OwningDatabase.removeSchema(m_tempSchema.getName());
                }

                // commit the data model Edit
                // The mediators' searches leave the graph marked as visited; the commit walks the
                // graph again, so the marks are reset first, as the data model to object model
                // transformation does after its visit.
                m_dataModel.clearVisitationMemory();
                // Runs only when every transformation succeeded; after a failure the edit is
                // neither committed nor aborted here.
                m_transformationServices.commitDataModel();
            }
            // Returns false whether or not the commit happened, so the result does not report
            // success.
            return false;
        }

        /// <summary>
        /// Transforms one package when the destination schema and the data model's root schema are
        /// both modifiable. The mediator builds tables and foreign keys, the data model is
        /// synchronized, and only with DeleteExtraElementsInDest set are primary keys, indexes and
        /// unique constraints added afterwards.
        /// </summary>
        private bool TransformPackage(IOMPackage objectModelPackage)
        {
            // Now, run the transformation.
            bool success = true;

            // Check the write permission of destination schema.
            if (m_destinationSchema.Modifiable && m_destinationSchema.getOwningDataModel().RootSchemaModifiable)
            {
                // Instantiate a mediator and execute
                ObjectModelToDataModelTransformationMediator mediator = new ObjectModelToDataModelTransformationMediator(objectModelPackage, m_destinationSchema, m_transformationServices, m_options);

                if (!mediator.execute())
                    success = false;

                 // Synchronization runs even when execute reported failure.
                 mediator.synchronizeDataModel();

                //The pk and indexes must be created after synchronizing the data model (the first execution creates only the tables,
                //and the foreign keys) and this is because the pk and indexes need to verify columns of the tables.
                if (m_options.DeleteExtraElementsInDest)
                {
                    mediator.addPKAndIndexesToTable();
                    // Unique constraints follow the keys and indexes, on the same synchronized
                    // columns.
                    mediator.addUniqueConstraintToTable();
                }
            }
            else
            {
                // The destination schema has "write protection."
                m_userInteractionConnection.writeLogMessage(m_transformationServices, TransformationMessageID_Fields.TRANSFORM_TO_WRITE_PROTECTION_PACAKGE, new System.String[] { m_destinationSchema.getName() });
                // A write-protected destination is logged under its schema name and counts as a
                // failure for commit.
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Transforms a single class; unlike TransformPackage it does not check that the schema is
        /// writable and adds no keys, indexes or unique constraints.
        /// </summary>
        private bool TransformClass(IOMClass objectModelClass)
        {
            // Now, run the transformation.
            bool success = true;

            ObjectModelToDataModelTransformationMediator mediator = new ObjectModelToDataModelTransformationMediator(objectModelClass, m_destinationSchema, m_transformationServices, m_options);

            if (!mediator.execute())
                success = false;

             mediator.synchronizeDataModel();

            return success;
        }

        public virtual bool hasDeleteExtraElementsInDest()
        {
            return m_options.DeleteExtraElementsInDest;
        }

        /// <summary>
        /// Appends each schema the data model enumerates to the list it was given, in enumeration
        /// order.
        /// </summary>
        public class SchemaConsumer : ISchemaConsumer
        {
            private void InitBlock(ObjectModelToDataModelGUIInteractor enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            private ObjectModelToDataModelGUIInteractor enclosingInstance;
            public ObjectModelToDataModelGUIInteractor Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }

            }
            private System.Collections.ArrayList m_schemaVector = null;
            internal SchemaConsumer(ObjectModelToDataModelGUIInteractor enclosingInstance, System.Collections.ArrayList schemaVector)
            {
                InitBlock(enclosingInstance);
                m_schemaVector = schemaVector;
            }
            public virtual void consumeSchema(ISchema schema)
            {
                m_schemaVector.Add(schema);
            }
        }
    }
}
