/*
 * Gives int codes for data model tables, columns and relationships. They reuse the numbers 1, 2
 * and 4 of the object model class, attribute and association codes, so a bare int does not say
 * which model it belongs to.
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
	
	public struct elementType_Fields
	{
		public const int ELEMENT_TABLE = 1;
		public const int ELEMENT_COLUMN = 2;
		public const int ELEMENT_RELATIONSHIP = 4;
	}
}
