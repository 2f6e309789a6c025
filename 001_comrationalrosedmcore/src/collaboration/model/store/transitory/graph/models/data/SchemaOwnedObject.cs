/*
 * Base for objects that belong to a schema: passes the schema's data model, with the schema itself
 * as parent element, to the package-rootable base, and keeps the schema in a field.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
    public abstract class SchemaOwnedObject:PackageRootableObject, ISchemaOwnedObject
    {
        /// <summary>
        /// Entity reads this field to reach the owning database when it generates trigger names.
        /// </summary>
        internal Schema owningSchema = null;
		
        /// <summary>
        /// owningSchema must not be null, because getDataModel is called on it while the base
        /// constructor's arguments are evaluated.
        /// </summary>
        internal SchemaOwnedObject(System.String schemaOwnedObjectName, IUniqueIdentity uniqueIdentity, Schema owningSchema):base(schemaOwnedObjectName, uniqueIdentity, owningSchema.getDataModel(), (AbstractDataModelElement) owningSchema)
        {
            this.owningSchema = owningSchema;
        }
		
        internal SchemaOwnedObject(System.String schemaOwnedObjectName, IUniqueIdentity uniqueIdentity, Schema owningSchema, com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape orderedNamedDataCollectionShape):base(schemaOwnedObjectName, uniqueIdentity, owningSchema.getDataModel(), (AbstractDataModelElement) owningSchema, orderedNamedDataCollectionShape)
        {
            this.owningSchema = owningSchema;
        }

        public abstract void  removeFromSchema();

        public  ISchema getOwningSchema()
        {
            return owningSchema;
        }
    }
}
