/*
 * Declares an object model association as an element with two ends, client and supplier, each
 * given by a unique id, a name, a role name and a multiplicity string. It also carries a composite
 * flag, a read-only self-relation flag and key qualifier attributes. Key qualifiers are added one
 * at a time with addKeyQualifier, and hasKeyQualifiers lets callers test for them before reading
 * the array.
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
	
	public interface IObjectModelAssociationElement : IObjectModelElement
	{
		System.String ClientUid
		{
			get;
			
			set;
			
		}
		System.String ClientName
		{
			get;
			
			set;
			
		}
		System.String ClientRoleName
		{
			get;
			
			set;
			
		}
		System.String ClientMultiplicity
		{
			get;
			
			set;
			
		}
		System.String SupplierUid
		{
			get;
			
			set;
			
		}
		System.String SupplierName
		{
			get;
			
			set;
			
		}
		System.String SupplierRoleName
		{
			get;
			
			set;
			
		}
		System.String SupplierMultiplicity
		{
			get;
			
			set;
			
		}
		System.Boolean Composite
		{
			get;
			
			set;
			
		}
		IObjectModelAttributeElement[] KeyQualifiers
		{
			get;
			
		}
		System.Boolean SelfRelation
		{
			get;
			
		}
		void  addKeyQualifier(IObjectModelAttributeElement keyQualifier);
		System.Boolean hasKeyQualifiers();
	}
}
