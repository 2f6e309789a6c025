/*
 * Declares an object model class that owns two collections keyed by unique id: its attributes and
 * its associations, each with add, find, contains-key and key and value enumerators. The primary
 * key flag is written through the set-only HasPrimaryKey property and read back through
 * hasPrimaryKey().
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.transformation
{
	
	public interface IObjectModelClassElement : IObjectModelElement
	{
		System.Boolean HasPrimaryKey
		{
			
			set;
			
		}
		void  addAttribute(System.String uniqueId, IObjectModelAttributeElement attribute);
		System.Collections.IEnumerator attributeKeys();
		System.Collections.IEnumerator attributes();
		/// <summary>
		/// containsAttribute and containsAssociation take object keys, while the add and find
		/// members take string ids.
		/// </summary>
		System.Boolean containsAttribute(System.Object key);
		IObjectModelAttributeElement findAttribute(System.String uniqueId);
		void  addAssocaition(System.String uniqueId, IObjectModelAssociationElement association);
		IObjectModelAssociationElement findAssociation(System.String uniqueId);
		System.Boolean containsAssociation(System.Object key);
		System.Collections.IEnumerator associationKeys();
		System.Collections.IEnumerator associations();
		System.Boolean hasPrimaryKey();
	}
}
