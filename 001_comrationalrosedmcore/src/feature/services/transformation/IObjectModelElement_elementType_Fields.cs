/*
 * Gives int codes for the four object model element kinds; ObjectModelElementType re-exports the
 * same values under shorter names. The codes are distinct but not consecutive.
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
	
	public struct IObjectModelElement_elementType_Fields
	{
		public const int ELEMENT_CLASS = 1;
		public const int ELEMENT_ATTRIBUTE = 2;
		public const int ELEMENT_ASSOCIATION = 4;
		public const int ELEMENT_GENERALIZATION = 6;
	}
}
