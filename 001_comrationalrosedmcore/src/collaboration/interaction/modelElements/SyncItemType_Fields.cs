/*
 * Gives every synchronizable property of a modelled database element its own integer code. The
 * codes run without gaps from 0 to 68 and are grouped by element kind: table, column, primary key,
 * unique and foreign key constraints, check constraint, trigger, index, stored procedure and view.
 * The last code stands for an item outside all of these groups. Codes from 46 onward are declared
 * as sbyte rather than int, but C# widens them to int implicitly, so every code can be compared
 * against the same int value.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct SyncItemType_Fields
	{
		/// <summary>
		/// Table codes take 0 to 2.
		/// </summary>
		public const int tableNameSyncItem = 0;
		public const int tableCommentSyncItem = 1;
		public const int tableSpaceSyncItem = 2;
		/// <summary>
		/// Column codes take 3 to 10.
		/// </summary>
		public const int columnNameSyncItem = 3;
		public const int columnCommentSyncItem = 4;
		public const int columnIdentitySyncItem = 5;
		public const int columnOrdinalSyncItem = 6;
		public const int columnDefaultValueSyncItem = 7;
		public const int columnNotNullSyncItem = 8;
		public const int columnDataTypeSyncItem = 9;
		public const int columnComputedExpressionSyncItem = 10;
		/// <summary>
		/// Primary key codes take 11 to 16, in the order name, comment, column list, deferral mode,
		/// clustered, fill factor.
		/// </summary>
		public const int primaryKeyConstraintNameSyncItem = 11;
		public const int primaryKeyConstraintCommentSyncItem = 12;
		public const int primaryKeyConstraintColumnListSyncItem = 13;
		public const int primaryKeyConstraintDeferralModeSyncItem = 14;
		public const int primaryKeyConstraintClusteredSyncItem = 15;
		public const int primaryKeyConstraintFillFactorSyncItem = 16;
		/// <summary>
		/// Unique constraint codes take 17 to 22, in the same six-item order as the primary key
		/// codes, which makes each one six higher than its primary key match.
		/// </summary>
		public const int uniqueConstraintNameSyncItem = 17;
		public const int uniqueConstraintCommentSyncItem = 18;
		public const int uniqueConstraintColumnListSyncItem = 19;
		public const int uniqueConstraintDeferralModeSyncItem = 20;
		public const int uniqueConstraintClusteredSyncItem = 21;
		public const int uniqueConstraintFillFactorSyncItem = 22;
		/// <summary>
		/// Foreign key codes take 23 to 30 and add parent table, key list and the two rule items
		/// after the shared name, comment, column list and deferral items.
		/// </summary>
		public const int foreignKeyConstraintNameSyncItem = 23;
		public const int foreignKeyConstraintCommentSyncItem = 24;
		public const int foreignKeyConstraintColumnListSyncItem = 25;
		public const int foreignKeyConstraintDeferralMdoeSyncItem = 26;
		public const int foreignKeyConstraintParentTableSyncItem = 27;
		public const int foreignKeyConstraintKeyListSyncItem = 28;
		public const int foreignKeyConstraintRIDeleteRuleSyncItem = 29;
		public const int foreignKeyConstraintRIUpdateRuleSyncItem = 30;
		/// <summary>
		/// Check constraint codes take 31 to 34.
		/// </summary>
		public const int checkConstraintNameSyncItem = 31;
		public const int checkConstraintCommentSyncItem = 32;
		public const int checkConstraintDeferralModeSyncItem = 33;
		public const int checkConstraintExpressionSyncItem = 34;
		/// <summary>
		/// Trigger codes take 35 to 45.
		/// </summary>
		public const int triggerNameSyncItem = 35;
		public const int triggerCommentSyncItem = 36;
		public const int triggerEventSyncItem = 37;
		public const int triggerBodySyncItem = 38;
		public const int triggerTypeSyncItem = 39;
		public const int triggerReferencingOldRowSyncItem = 40;
		public const int triggerReferencingNewRowSyncItem = 41;
		public const int triggerReferencingOldTableSyncItem = 42;
		public const int triggerReferencingNewTableSyncItem = 43;
		public const int triggerGranularitySyncItem = 44;
		public const int triggerWhenClauseSyncItem = 45;
		/// <summary>
		/// Index codes take 46 to 51. From here on the constants are sbyte, and values up to 68 fit
		/// well inside its range of -128 to 127.
		/// </summary>
		public const sbyte indexNameSyncItem = 46;

		// Fields
		public const sbyte indexUniqueSyncItem = 47;
		public const sbyte indexClusteredSyncItem = 48;
		public const sbyte indexFillFactorSyncItem = 49;
		public const sbyte indexCommentSyncItem = 50;
		public const sbyte indexColumnListSyncItem = 51;
		/// <summary>
		/// Code 52 sits between the index codes and the stored procedure codes.
		/// </summary>
		public const sbyte pctThreshHoldOracle = 52;
		/// <summary>
		/// Stored procedure codes take 53 to 62.
		/// </summary>
		public const sbyte storedProcedureNameSyncItem = 53;
		public const sbyte storedProcedureCommentSyncItem = 54;
		public const sbyte storedProcedureTypeSyncItem = 55;
		public const sbyte storedProcedureReturnNullSyncItem = 56;
		public const sbyte storedProcedureLanguageSyncItem = 57;
		public const sbyte storedProcedureDeterministicSyncItem = 58;
		public const sbyte storedProcedureParameterStyleSyncItem = 59;
		public const sbyte storedProcedureParameterListSyncItem = 60;
		public const sbyte storedProcedureExternalNameSyncItem = 61;
		public const sbyte storedProcedureActionBodySyncItem = 62;
		/// <summary>
		/// View codes take 63 to 67.
		/// </summary>
		public const sbyte viewNameSyncItem = 63;
		public const sbyte viewCheckOptionSyncItem = 64;
		public const sbyte viewCommentSyncItem = 65;
		public const sbyte viewSQLSyncItem = 66;
		public const sbyte viewUpdateableSyncItem = 67;
		/// <summary>
		/// Highest code, 68, and the only one that belongs to no element group.
		/// </summary>
		public const sbyte undefinedSyncItem = 68;
	}
}
