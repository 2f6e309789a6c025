/*
 * Queries and marks elements of the model. Every method takes the element as a plain object
 * together with an IPersistentModelStoreSeed for context, including the two it inherits from
 * IElementInstructor.
 */
using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.invocation.construction
{
	public interface IElementIdentifier : IElementInstructor
	{
		bool areRelationshipEndItemsDataModelElements( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );
		bool areViewDependencyEndItemsDataModelElements( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );
		int getEntityType( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );
		bool isDataModelElement( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );

		/// <summary>
		/// OID marking has one method per state and no reader here, so these two calls are the only
		/// way this interface switches it.
		/// </summary>
		void setAttributeAsOID( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );
		void setAttributeAsNotOID( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );

		bool isIdentifyingRelationship( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );

		void setShortenNameEngine( object roseElement, IPersistentModelStoreSeed persistentModelStoreSeed );
	}
}
