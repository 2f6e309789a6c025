/*
 * Declares a map of object model elements by unique id with a class-specific side. addClass and
 * findClass store and fetch classes, and classes and classKeys enumerate them; addElement accepts
 * any element, and containsKey tests a key.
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
	
	public interface IObjectModelClassElementMap
	{
		void  addElement(System.String uniqueId, IObjectModelElement element);
		System.Boolean containsKey(System.Object key);
		void  addClass(System.String uniqueId, IObjectModelClassElement classElement);
		IObjectModelClassElement findClass(System.String uniqueId);
		System.Collections.IEnumerator classes();
		System.Collections.IEnumerator classKeys();
	}
}
