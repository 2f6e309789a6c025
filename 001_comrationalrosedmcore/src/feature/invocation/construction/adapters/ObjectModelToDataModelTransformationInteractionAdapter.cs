namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
    using System.Collections;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements;
    using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
    using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
    
    /// <summary>
    /// <para>
    /// The ObjectModelToDataModelTransformation entity represents a particular 
    /// object-model-to-data-model transformation. This adapter exposes its 
    /// settings: the target database, the destination schema, the name prefix, 
    /// foreign key indexing, the generalization transformation rule and the 
    /// deletion of extra elements in the destination.
    /// </para>
    /// </summary>
    public class ObjectModelToDataModelTransformationInteractionAdapter : AdvisorAdapter, IOMTransformerInteraction
    {
        /// <summary>
        /// Private convenience property for returning the wrapped 
        /// ObjectModelToDataModelTransformatiom typecast to an `IObjectModelTo
        /// DataModelTransformation`
        /// </summary>
        private IObjectModelToDataModelTransformationInteraction ObjectModelToDataModelTransformationInteraction
        {
            get
            {
                // The cast throws InvalidCastException if the base class was built with an advisor
                // of another type; the constructor only accepts the expected interface, so this
                // holds for instances built here.
                return (IObjectModelToDataModelTransformationInteraction) advisor;
            }
        }
        
        /// <summary>
        /// Constructs a ObjectModelToDataModelTransformationAdapter 
        /// over the specified 
        /// ObjectModelToDataModelTransformation object.
        /// </summary>
        /// <param name="objectModelToDataModelTransformationInteraction"></param>
        public ObjectModelToDataModelTransformationInteractionAdapter(IObjectModelToDataModelTransformationInteraction 
                                                                            objectModelToDataModelTransformationInteraction)
            : base(objectModelToDataModelTransformationInteraction)
        {
        } //End of ctor
        
        /// <summary>
        /// Gets or sets whether indices are created for foreign keys.
        /// </summary>
        public virtual bool CreateIndexForForeignKeys
        {
            get
            {
                // Reading goes through a method while writing goes through a property of the
                // wrapped interaction; both refer to the same setting.
                return ObjectModelToDataModelTransformationInteraction.createIndicesForForeignKeys();
            }    
            set
            {
                ObjectModelToDataModelTransformationInteraction.CreateIndicesForForeignKeys = value;
            }    
        }//End of CreateIndexForForeignKeys	

        /// <summary>
        /// Sets the Schema to which the transformed elements should be appended.
        /// </summary>
        public virtual ISchemaInteraction DestinationSchema
        {
            get
            {
                // A fresh adapter is created on every read, so two reads return different objects
                // for the same schema.
                ISchema destinationSchemaModel = ObjectModelToDataModelTransformationInteraction.DestinationSchema;
                
                return new SchemaInteractionTransitoryAdapter(destinationSchemaModel, null, null);
            }
            
            set
            {
                // Only the name is passed on, not the schema object, so the schema is resolved by
                // name on the other side; a null value throws before anything is set.
                ObjectModelToDataModelTransformationInteraction.DestinationSchemaName = value.Name;
            }    
        }//End of DestinationSchema
                                            
        /// <summary>
        /// Gets or sets the generalization transformation rule
        /// </summary>
        public virtual int GeneralizationTransform
        {
            get
            {
                // The rule is passed through as a plain int with no range check in this adapter.
                return ObjectModelToDataModelTransformationInteraction.GeneralizationTransformationRule;
            }
            
            set
            {
                ObjectModelToDataModelTransformationInteraction.GeneralizationTransformationRule = value;
            }    
        }//End of GeneralizationTransform
        
        /// <summary>
        /// Sets the Database model to which the Transformation object should be 
        /// committed.
        /// </summary>
        public virtual IDatabaseInteraction TargetDatabase
        {
            get
            {
                // A fresh adapter is created on every read, with null passed for its two other
                // arguments.
                IDatabase targetDatabaseModel = ObjectModelToDataModelTransformationInteraction.TargetDatabase;
                
                return new DatabaseInteractionTransitoryAdapter(targetDatabaseModel, null, null);
            }
            
            set
            {
                // Only the database name is stored; a null value throws NullReferenceException
                // here.
                string targetDatabaseName = value.Name;
                ObjectModelToDataModelTransformationInteraction.TargetDatabaseName = targetDatabaseName;
            }    
        }//End of TargetDatabase
        
        /// <summary>
        /// Gets or sets the prefix used by the transformation
        /// </summary>
        public virtual string Prefix
        {
            get
            {
                return ObjectModelToDataModelTransformationInteraction.Prefix;
            }
            
            set
            {
                ObjectModelToDataModelTransformationInteraction.Prefix = value;
            }
        }//End of prefix
        
        /// <summary>
        /// Gets or sets whether extra elements in the destination are deleted
        /// </summary>
        public virtual bool DeleteExtraElementsInDest
        {
            get
            {
                // Reading goes through a has-method while writing uses a property; both refer to
                // the same flag.
                return ObjectModelToDataModelTransformationInteraction.hasDeleteExtraElementsInDest();
            }
            
            set
            {
                ObjectModelToDataModelTransformationInteraction.DeleteExtraElementsInDest = value;
            }
        }//End of DeleteExtraElementsInDest
        
        /// <summary>
        /// This method returns an IDatabaseIterator that allows the user to traverse all 
        /// databases that are available for targeting.
        /// </summary>
        /// <returns>all databases that are available for targeting.</returns>
        public virtual IDatabaseIterator queryAllAvailableDatabases()
        {
            // The initial capacity of 10 is only a sizing hint; the list grows as the consumer
            // adds databases.
            ArrayList databaseVector = new ArrayList(10);
            IDatabaseConsumer databaseConsumer = new DatabaseConsumer(this, databaseVector);
            // Filling is synchronous through the callback: the consumer appends into
            // databaseVector, so the iterator below sees every database reported before this call
            // returns.
            ObjectModelToDataModelTransformationInteraction.queryAllAvailableDatabases(databaseConsumer);
            // Iterates the raw IDatabase models gathered by the consumer, not interaction
            // adapters.
            IDatabaseIterator databaseIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.DatabaseIterator(databaseVector);
            
            return databaseIterator;
        }
        
        /// <summary>
        /// This method returns an ISchemaIterator that allows the user to traverse all 
        /// Schemas that are available for use as targets in the Transformation.
        /// </summary>
        /// <returns>all Schemas that are available for use as targets in the Transformation.</returns>
        public virtual ISchemaIterator queryAllAvailableSchemas()
        {
            // As with databases, the list is filled by the consumer during the query call below.
            ArrayList schemaVector = new ArrayList(10);
            ISchemaConsumer schemaConsumer = new SchemaConsumer(this, schemaVector);
            // The wrapped interaction may report every schema; SchemaConsumer keeps only the
            // modifiable ones, so the iterator can be empty even when schemas exist.
            ObjectModelToDataModelTransformationInteraction.queryAllAvailableSchema(schemaConsumer);
            ISchemaIterator schemaIterator = new com.rational.rose.dm.core.feature.invocation.construction.iterators.SchemaIterator(schemaVector);
            
            return schemaIterator;
        }
        
        /// <summary>
        /// Class that is used to siphon the transient data model objects 
        /// of all modifiable schemas into our collections.
        /// </summary>
        public class SchemaConsumer : ISchemaConsumer
        {
            /// <summary>
            /// Holds the creating adapter only so it can be exposed through Enclosing_Instance;
            /// consumeSchema does not use it.
            /// </summary>
            private ObjectModelToDataModelTransformationInteractionAdapter enclosingInstance;
            private void  InitBlock(ObjectModelToDataModelTransformationInteractionAdapter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public ObjectModelToDataModelTransformationInteractionAdapter Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
                
            }
            private ArrayList m_schemaVector = null; 
            internal SchemaConsumer(ObjectModelToDataModelTransformationInteractionAdapter enclosingInstance, ArrayList schemaVector)
            {
                // The list is shared by reference with queryAllAvailableSchemas, so additions here
                // are what the returned iterator walks.
                InitBlock(enclosingInstance);
                m_schemaVector = schemaVector;
            }

            public virtual void  consumeSchema(ISchema schema)
            {
                // Read-only schemas are dropped, since transformed elements cannot be appended to
                // them.
                if(schema.Modifiable)
                    m_schemaVector.Add(schema);
            }
        }//End of SchemaConsumer

        /// <summary>
        /// Class that is used to siphon the transient data model objects 
        /// of all available databases into our collections.
        /// </summary>
        public class DatabaseConsumer : IDatabaseConsumer
        {
            private ObjectModelToDataModelTransformationInteractionAdapter enclosingInstance;
            private void  InitBlock(ObjectModelToDataModelTransformationInteractionAdapter enclosingInstance)
            {
                this.enclosingInstance = enclosingInstance;
            }
            public ObjectModelToDataModelTransformationInteractionAdapter Enclosing_Instance
            {
                get
                {
                    return enclosingInstance;
                }
                
            }
            private ArrayList m_databaseVector = null;
            /// <summary>
            /// Shares databaseVector by reference with the caller; unlike SchemaConsumer it applies
            /// no filter.
            /// </summary>
            internal DatabaseConsumer(ObjectModelToDataModelTransformationInteractionAdapter enclosingInstance, ArrayList databaseVector)
            {
                InitBlock(enclosingInstance);
                m_databaseVector = databaseVector;
            }

            public virtual void  consumeDatabase(IDatabase database)
            {
                // Every reported database is kept, including duplicates if the source reports one
                // twice.
                m_databaseVector.Add(database);
            }
        }//End of DatabaseConsumer
    }//End of ObjectModelToDataModelTransformationInteraction.cs
}
