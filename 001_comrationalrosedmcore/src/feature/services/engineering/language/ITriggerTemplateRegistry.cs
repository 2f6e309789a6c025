/*
 * Maps a vendor code and a trigger kind code to a template file name. The vendors are SQL_SERVER
 * 1, ORACLE 2 and DB2 3. Kinds 1 to 18 cover parent delete and update rules, parent rules with no
 * event, child restrict checks and multiplicity checks.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	public interface ITriggerTemplateRegistry
	{
		/// <summary>
		/// Both arguments take ITriggerTemplateRegistry_Fields codes; for example, ORACLE with
		/// PARENT_DELETE_CASCADE passes 2 and 3.
		/// </summary>
		System.String getTriggerTemplateFileName(int vendor, int type);
	}
	
	public struct ITriggerTemplateRegistry_Fields
	{
		/// <summary>
		/// Vendor codes start at 1 and are separate from the DatabaseTypeEnumeration_Fields codes
		/// that DdlScriptBuilderFactory switches on.
		/// </summary>
		public const int SQL_SERVER = 1;
		public const int ORACLE = 2;
		public const int DB2 = 3;
		
		/// <summary>
		/// The kind codes run as one sequence: 1 to 4 are parent delete and 5 to 8 parent update,
		/// both in the order restrict, set null, cascade, set default; 9 to 12 repeat those rules
		/// with no event, 13 to 15 are child restrict and 16 to 18 are multiplicity.
		/// </summary>
		public const int PARENT_DELETE_RESTRICT = 1;
		public const int PARENT_DELETE_SET_NULL = 2;
		public const int PARENT_DELETE_CASCADE = 3;
		public const int PARENT_DELETE_SET_DEFAULT = 4;
		public const int PARENT_UPDATE_RESTRICT = 5;
		public const int PARENT_UPDATE_SET_NULL = 6;
		public const int PARENT_UPDATE_CASCADE = 7;
		public const int PARENT_UPDATE_SET_DEFAULT = 8;
		public const int PARENT_RESTRICT = 9;
		public const int PARENT_SET_NULL = 10;
		public const int PARENT_CASCADE = 11;
		public const int PARENT_SET_DEFAULT = 12;
		public const int CHILD_INSERT_RESTRICT = 13;
		public const int CHILD_UPDATE_RESTRICT = 14;
		public const int CHILD_RESTRICT = 15;
		public const int UPDATE_MULTIPLICITY = 16;
		public const int INSERT_MULTIPLICITY = 17;
		public const int MULTIPLICITY = 18;
	}
}
