/*
 * Declares a lookup table entry that wraps one data model table standing between two parent
 * tables. It carries the names of parents A and B, the relationship to each, an int kind, a list
 * of key qualifiers and a processed flag. The flag has a setter but no member to clear it.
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
	using ITable = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ITable;
	using IRelationship = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IRelationship;
	
	public interface ILookupTable
	{
		System.Collections.ArrayList KeyQualifierVector
		{
			get;
			
			set;
			
		}
		ITable DataModelTable
		{
			get;
			
		}
		/// <summary>
		/// The getter and the set-only ParentTableA below are separate members; in LookupTable both
		/// use one field, so parent A's name goes in through one and comes out through the other.
		/// </summary>
		System.String ParnetTableA
		{
			get;
			
		}
		System.String ParentTableA
		{
			
			set;
			
		}
		System.String ParentTableB
		{
			get;
			
			set;
			
		}
		IRelationship RelationshipWithParentA
		{
			get;
			
			set;
			
		}
		IRelationship RelationshipWithParentB
		{
			get;
			
			set;
			
		}
		int Type
		{
			get;
			
			set;
			
		}
		System.Boolean hasBeenProcessed();
		void  setAsProcessed();
	}
}
