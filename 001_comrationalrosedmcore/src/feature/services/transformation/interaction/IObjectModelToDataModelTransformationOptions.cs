/*
 * Declares the options an object model to data model transformation works from: flags for
 * clustering keys, creating foreign key indexes and deleting extra destination elements, two
 * integer rules, and a table name prefix.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.transformation.interaction
{
	
	public interface IObjectModelToDataModelTransformationOptions
	{
		/// <summary>
		/// Declares only a getter, so code holding this interface can read but not change whether
		/// primary keys are clustered; every other option here can be read and set.
		/// </summary>
		System.Boolean ClusteredPrimaryKeys
		{
			get;
			
		}
		System.Boolean CreateForeignKeyIndexes
		{
			get;
			
			set;
			
		}
		int RollUpRule
		{
			get;
			
			set;
			
		}
		int GeneralizationTransformationRule
		{
			get;
			
			set;
			
		}
		System.String TableNamePrefix
		{
			get;
			
			set;
			
		}
		System.Boolean DeleteExtraElementsInDest
		{
			get;
			
			set;
			
		}
	}
}
