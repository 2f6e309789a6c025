/*
 * Declares a store of object model elements keyed by unique id. It offers addElement, findElement,
 * a containsKey test on an object key, and non-generic enumerators over the stored elements and
 * over their keys.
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
	
	public interface IObjectModelElementMap
	{
		void  addElement(System.String uniqueId, IObjectModelElement element);
		IObjectModelElement findElement(System.String uniqueId);
		System.Boolean containsKey(System.Object key);
		System.Collections.IEnumerator elements();
		System.Collections.IEnumerator keys();
	}
}
