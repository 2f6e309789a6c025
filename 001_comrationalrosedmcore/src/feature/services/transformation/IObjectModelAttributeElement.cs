/*
 * Declares an object model attribute with a default value, a primary key flag, and language and
 * native type strings. Its derived flag is read-only as a property and changes only through
 * setIsDerived and setIsNotDerived; hasDefaultValue lets callers test for a default before reading
 * DefaultValue.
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
	
	public interface IObjectModelAttributeElement : IObjectModelElement
	{
		System.String DefaultValue
		{
			get;
			
			set;
			
		}
		System.Boolean Derived
		{
			get;
			
		}
		System.Boolean PrimaryKey
		{
			get;
			
			set;
			
		}
		System.String LanguageType
		{
			get;
			
			set;
			
		}
		System.String NativeType
		{
			get;
			
			set;
			
		}
		System.Boolean hasDefaultValue();
		void  setIsDerived();
		void  setIsNotDerived();
	}
}
