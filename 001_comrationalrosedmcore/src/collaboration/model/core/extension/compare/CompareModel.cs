/*
 * Compares two database graphs and collects the synchronization items that describe where they
 * differ. compareDatabase drives each run: it clears the shared item list, pairs target schemata
 * with model schemata, and walks tables (with their columns, constraints and triggers), then
 * views, then stored procedures. Every level reads its elements through a Collector and pairs them
 * with comparePairs and findCounterpart. The Difference objects build the items, which are
 * appended to syncItems and copied into CompareResult at the end. The public compareTables,
 * compareViews and compareStoredProcedures use the schemaPairs left by the last compareDatabase
 * and neither clear syncItems nor update CompareResult.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using ICompareWizardInteraction = com.rational.rose.dm.core.feature.invocation.construction.ICompareWizardInteraction;
using IDdlParser = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.IDdlParser;
using DdlParserFactory = com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl.DdlParserFactory;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>
	/// Compares the model's database (source) with a database read from a live database or a
	/// DDL script (target). Schemata, tables, views, stored procedure packages and procedures
	/// are matched by name, ignoring case; a model element also matches the target element named
	/// as its short name. The differences become the synchronization items of CompareResult, in
	/// the order table, its columns, its constraints and its triggers, then views and stored
	/// procedures. Indices, triggers, views and stored procedures take part only when the wizard
	/// includes them.
	/// </summary>
	public class CompareModel : ICompareModel
	{
		/// <summary>
		/// May be null, and so may targetDatabase; matchSchemata then pairs nothing and the run
		/// yields an empty result.
		/// </summary>
		private IDatabase sourceDatabase;
		private IDatabase targetDatabase;
		private ICompareWizardInteraction wizardInteraction;
		/// <summary> Matched schemata, each an array of source and target schema.</summary>
		private ArrayList schemaPairs = new ArrayList();
		/// <summary>
		/// Shared by every compare step of a run: compareDatabase clears it first and copies it out
		/// last, and the add methods only append to it.
		/// </summary>
		private ArrayList syncItems = new ArrayList();
		/// <summary>
		/// Starts as an empty array, so CompareResult is never null before the first comparison.
		/// </summary>
		private ISyncItem[] compareResult = new ISyncItem[0];
		/// <summary>
		/// Starts true and stays true until a compareDatabase run finds at least one schema pair.
		/// </summary>
		private bool nothingToCompare = true;
		
		public virtual ISyncItem[] CompareResult
		{
			set
			{
				compareResult = value;
			}
			get
			{
				return compareResult;
			}
		}
		
		/// <param name="srcDatabase">the database of the model; null when no schema has focus
		/// </param>
		/// <param name="trgDatabase">the database read from the database or the script
		/// </param>
		public CompareModel(IDatabase srcDatabase, IDatabase trgDatabase, ICompareWizardInteraction wizardInteraction)
		{
			this.sourceDatabase = srcDatabase;
			this.targetDatabase = trgDatabase;
			this.wizardInteraction = wizardInteraction;
		}
		
		/// <summary> True when no schema of the target has a counterpart in the model.</summary>
		public virtual bool getNothingToCompare()
		{
			return nothingToCompare;
		}
		
		public virtual void  compareDatabase()
		{
			// Only this call clears the list, so a second run does not carry items from the first.
			syncItems.Clear();
			matchSchemata();
			// With no pairs nothing is compared and CompareResult becomes an empty array. Tables
			// are always compared, while views and stored procedures depend on the wizard flags.
			nothingToCompare = schemaPairs.Count == 0;
			if (!nothingToCompare)
			{
				compareTables();
				if (wizardInteraction.hasViewIncluded())
					compareViews();
				if (wizardInteraction.hasStoredProcedureIncluded())
					compareStoredProcedures();
			}
			ISyncItem[] result = new ISyncItem[syncItems.Count];
			syncItems.CopyTo(result);
			CompareResult = result;
		}
		
		private void  matchSchemata()
		{
			schemaPairs.Clear();
			// A null model database (no schema in focus) or a null target leaves schemaPairs
			// empty.
			if (sourceDatabase == null || targetDatabase == null)
				return;
			Collector sourceSchemata = new Collector();
			Collector targetSchemata = new Collector();
			sourceDatabase.enumerateSchemata(sourceSchemata);
			targetDatabase.enumerateSchemata(targetSchemata);
			// Matching starts from the target side only, so unmatched schemata on either side are
			// dropped rather than reported. Schemata are never removed from
			// sourceSchemata.elements, so two target schemata can pair with the same model schema.
			foreach (ISchema targetSchema in targetSchemata.elements)
			{
				ISchema sourceSchema = (ISchema) findCounterpart(targetSchema, sourceSchemata.elements);
				if (sourceSchema != null)
					schemaPairs.Add(new ISchema[]{sourceSchema, targetSchema});
			}
		}
		
		//---------------- tables ----------------
		
		public virtual bool compareTables()
		{
			// Empty until compareDatabase has run matchSchemata.
			foreach (ISchema[] schemaPair in schemaPairs)
			{
				Collector sourceTables = new Collector();
				Collector targetTables = new Collector();
				schemaPair[0].enumerateTables(sourceTables);
				schemaPair[1].enumerateTables(targetTables);
				// A table present on both sides is walked down to its columns, constraints and
				// triggers. A table on one side only is reported as a whole by addTableUnique, and
				// its children are not compared separately.
				comparePairs(sourceTables.elements, targetTables.elements, (sourceTable, targetTable) =>
				{
					if (sourceTable != null && targetTable != null)
						compareTable((ITable) sourceTable, (ITable) targetTable);
					else
						addTableUnique((ITable) sourceTable, (ITable) targetTable);
				});
			}
			// The result is always true.
			return true;
		}
		
		private void  addTableUnique(ITable sourceTable, ITable targetTable)
		{
			TableAttributeDifference tableDifference = new TableAttributeDifference(sourceTable, targetTable, wizardInteraction);
			ITable table = sourceTable != null ? sourceTable : targetTable;
			tableDifference.TableName = table.getName();
			// When the model table exists, its short name is used; otherwise the target table's
			// name is.
			tableDifference.ShortenTableName = sourceTable != null ? sourceTable.ShortenName : targetTable.getName();
			syncItems.AddRange(tableDifference.writeTableUnique());
		}
		
		private void  compareTable(ITable sourceTable, ITable targetTable)
		{
			TableAttributeDifference tableDifference = new TableAttributeDifference(sourceTable, targetTable, wizardInteraction);
			tableDifference.TableName = sourceTable.getName();
			// ShortenTableName takes the target's name, as in every add method here, so items
			// point at the database element by its real name.
			tableDifference.ShortenTableName = targetTable.getName();
			syncItems.AddRange(tableDifference.writeTableDifference());
			// This call order sets the order of the result: table items, then columns, constraints
			// and triggers.
			compareColumns(sourceTable, targetTable);
			compareConstraints(sourceTable, targetTable);
			if (wizardInteraction.hasTriggersIncluded())
				compareTriggers(sourceTable, targetTable);
		}
		
		private void  compareColumns(ITable sourceTable, ITable targetTable)
		{
			Collector sourceColumns = new Collector();
			Collector targetColumns = new Collector();
			sourceTable.enumerateColumns(sourceColumns);
			targetTable.enumerateColumns(targetColumns);
			comparePairs(sourceColumns.elements, targetColumns.elements, (sourceColumn, targetColumn) =>
				addColumnDifference((IColumn) sourceColumn, (IColumn) targetColumn, sourceTable, targetTable));
		}
		
		/// <summary> Columns that agree add nothing.</summary>
		private void  addColumnDifference(IColumn sourceColumn, IColumn targetColumn, ITable sourceTable, ITable targetTable)
		{
			ColumnDifference columnDifference = new ColumnDifference(sourceColumn, targetColumn, wizardInteraction);
			columnDifference.TableName = sourceTable.getName();
			columnDifference.ShortenTableName = targetTable.getName();
			if (columnDifference.SourceUnique || columnDifference.TargetUnique)
				syncItems.AddRange(columnDifference.writeColumnUnique());
			else
			{
				ArrayList items = columnDifference.writeColumnDifference();
				// A list of one item is dropped. For constraints the first item is always the name
				// item, so one item means nothing else differs.
				if (items.Count > 1)
					syncItems.AddRange(items);
			}
		}
		
		/// <summary>
		/// Primary keys pair up as the one key of each table. Other constraints pair by name
		/// first; one left over on each side with the same content is the same constraint
		/// renamed.
		/// </summary>
		private void  compareConstraints(ITable sourceTable, ITable targetTable)
		{
			// Primary keys skip name matching: the single key of each table is paired directly. A
			// key on one side only becomes a one-sided item, and nothing is added when neither
			// table has one.
			if (sourceTable.PrimaryKeyConstraint != null || targetTable.PrimaryKeyConstraint != null)
				addConstraintDifference(sourceTable.PrimaryKeyConstraint, targetTable.PrimaryKeyConstraint, sourceTable, targetTable);
			Collector sourceConstraints = new Collector();
			Collector targetConstraints = new Collector();
			sourceTable.enumerateUniqueConstraints(sourceConstraints);
			targetTable.enumerateUniqueConstraints(targetConstraints);
			// Only unique-key constraints pass onlyUniqueKeys; the primary key was already handled
			// above.
			compareConstraints(onlyUniqueKeys(sourceConstraints.elements), onlyUniqueKeys(targetConstraints.elements), sourceTable, targetTable);
			// A fresh Collector for each kind keeps the kinds from mixing in one list.
			sourceConstraints = new Collector();
			targetConstraints = new Collector();
			sourceTable.enumerateReferenceConstraints(sourceConstraints);
			targetTable.enumerateReferenceConstraints(targetConstraints);
			compareConstraints(sourceConstraints.elements, targetConstraints.elements, sourceTable, targetTable);
			sourceConstraints = new Collector();
			targetConstraints = new Collector();
			sourceTable.enumerateValueConstraints(sourceConstraints);
			targetTable.enumerateValueConstraints(targetConstraints);
			compareConstraints(sourceConstraints.elements, targetConstraints.elements, sourceTable, targetTable);
			// Indices are compared only when the wizard includes them.
			if (wizardInteraction.hasIndicesIncluded())
			{
				sourceConstraints = new Collector();
				targetConstraints = new Collector();
				sourceTable.enumerateIndexConstraints(sourceConstraints);
				targetTable.enumerateIndexConstraints(targetConstraints);
				compareConstraints(sourceConstraints.elements, targetConstraints.elements, sourceTable, targetTable);
			}
		}
		
		private static ArrayList onlyUniqueKeys(ArrayList uniqueConstraints)
		{
			ArrayList uniqueKeys = new ArrayList();
			foreach (IUniqueConstraint uniqueConstraint in uniqueConstraints)
				if (uniqueConstraint.isUniqueKeyConstraint())
					uniqueKeys.Add(uniqueConstraint);
			return uniqueKeys;
		}
		
		private void  compareConstraints(ArrayList sourceConstraints, ArrayList targetConstraints, ITable sourceTable, ITable targetTable)
		{
			ArrayList unmatchedSources = new ArrayList();
			// A copy, so removing matched targets leaves the caller's list intact. Unlike
			// comparePairs, each target can pair with at most one source here.
			ArrayList unmatchedTargets = new ArrayList(targetConstraints);
			foreach (IConstraint sourceConstraint in sourceConstraints)
			{
				IConstraint targetConstraint = (IConstraint) findCounterpart(sourceConstraint, unmatchedTargets);
				if (targetConstraint != null)
				{
					unmatchedTargets.Remove(targetConstraint);
					addConstraintDifference(sourceConstraint, targetConstraint, sourceTable, targetTable);
				}
				else
					unmatchedSources.Add(sourceConstraint);
			}
			// Second pass for renames. Example: model UK_A on column X and database UK_B on column
			// X match no names in the first pass. Their ConstraintDifference returns the name item
			// plus the rename marker, two items in all, so hasDifferenceOnlyOnName is true and
			// they are paired. The first qualifying target wins, and a source with none is
			// reported as model-only.
			foreach (IConstraint sourceConstraint in unmatchedSources)
			{
				IConstraint renamedConstraint = null;
				foreach (IConstraint targetConstraint in unmatchedTargets)
					if (new ConstraintDifference(sourceConstraint, targetConstraint, wizardInteraction).hasDifferenceOnlyOnName())
					{
						renamedConstraint = targetConstraint;
						break;
					}
				if (renamedConstraint != null)
					unmatchedTargets.Remove(renamedConstraint);
				addConstraintDifference(sourceConstraint, renamedConstraint, sourceTable, targetTable);
			}
			// Whatever no name or rename matched exists only in the database.
			foreach (IConstraint targetConstraint in unmatchedTargets)
				addConstraintDifference(null, targetConstraint, sourceTable, targetTable);
		}
		
		/// <summary> Constraints that agree add nothing.</summary>
		private void  addConstraintDifference(IConstraint sourceConstraint, IConstraint targetConstraint, ITable sourceTable, ITable targetTable)
		{
			ConstraintDifference constraintDifference = new ConstraintDifference(sourceConstraint, targetConstraint, wizardInteraction);
			constraintDifference.TableName = sourceTable.getName();
			constraintDifference.ShortenTableName = targetTable.getName();
			if (constraintDifference.SourceUnique || constraintDifference.TargetUnique)
				syncItems.AddRange(constraintDifference.writeConstraintUnique());
			else
			{
				ArrayList items = constraintDifference.writeConstraintDifference();
				// Worked counts: equal names and no other difference gives one item, which is
				// dropped. A rename alone gives the name item plus the marker, two items, which
				// are kept.
				if (items.Count > 1)
					syncItems.AddRange(items);
			}
		}
		
		private void  compareTriggers(ITable sourceTable, ITable targetTable)
		{
			Collector sourceTriggers = new Collector();
			Collector targetTriggers = new Collector();
			sourceTable.enumerateTriggers(sourceTriggers);
			targetTable.enumerateTriggers(targetTriggers);
			comparePairs(sourceTriggers.elements, targetTriggers.elements, (sourceTrigger, targetTrigger) =>
				addTriggerDifference((ITrigger) sourceTrigger, (ITrigger) targetTrigger, sourceTable, targetTable));
		}
		
		private void  addTriggerDifference(ITrigger sourceTrigger, ITrigger targetTrigger, ITable sourceTable, ITable targetTable)
		{
			TriggerDifference triggerDifference = new TriggerDifference(sourceTrigger, targetTrigger, wizardInteraction);
			triggerDifference.TableName = sourceTable.getName();
			triggerDifference.ShortenTableName = targetTable.getName();
			if (triggerDifference.SourceUnique || triggerDifference.TargetUnique)
				syncItems.AddRange(triggerDifference.writeTriggerUnique());
			else
			{
				ArrayList items = triggerDifference.writeTriggerDifference();
				if (items.Count > 1)
					syncItems.AddRange(items);
			}
		}
		
		//---------------- views ----------------
		
		public virtual bool compareViews()
		{
			// One parser, built from the model database, is created per call and handed to every
			// ViewDifference of every schema pair.
			IDdlParser ddlParser = DdlParserFactory.createDdlParser(sourceDatabase);
			foreach (ISchema[] schemaPair in schemaPairs)
			{
				Collector sourceViews = new Collector();
				Collector targetViews = new Collector();
				schemaPair[0].enumerateViews(sourceViews);
				schemaPair[1].enumerateViews(targetViews);
				comparePairs(sourceViews.elements, targetViews.elements, (sourceView, targetView) =>
					addViewDifference((IView) sourceView, (IView) targetView, ddlParser));
			}
			return true;
		}
		
		private void  addViewDifference(IView sourceView, IView targetView, IDdlParser ddlParser)
		{
			ViewDifference viewDifference = new ViewDifference(sourceView, targetView, ddlParser, wizardInteraction);
			IView view = sourceView != null ? sourceView : targetView;
			viewDifference.ViewName = view.getName();
			// The target view's name is used when it exists; otherwise the model view's short
			// name. This gives the same choice as for tables in each case.
			viewDifference.ShortenViewName = targetView != null ? targetView.getName() : sourceView.ShortenName;
			if (viewDifference.SourceUnique || viewDifference.TargetUnique)
				syncItems.AddRange(viewDifference.writeViewUnique());
			else
			{
				ArrayList items = viewDifference.writeViewDifference();
				if (items.Count > 1)
					syncItems.AddRange(items);
			}
		}
		
		//---------------- stored procedures ----------------
		
		public virtual bool compareStoredProcedures()
		{
			// Packages are paired by name. A package missing on one side still has its procedures
			// compared, and they all come out one-sided.
			foreach (ISchema[] schemaPair in schemaPairs)
			{
				Collector sourcePackages = new Collector();
				Collector targetPackages = new Collector();
				schemaPair[0].enumerateStoredProcedurePackages(sourcePackages);
				schemaPair[1].enumerateStoredProcedurePackages(targetPackages);
				comparePairs(sourcePackages.elements, targetPackages.elements, (sourcePackage, targetPackage) =>
					compareStoredProcedures((IStoredProcedurePackage) sourcePackage, (IStoredProcedurePackage) targetPackage));
			}
			return true;
		}
		
		/// <summary> Either package may be missing; its procedures are then on one side only.</summary>
		private void  compareStoredProcedures(IStoredProcedurePackage sourcePackage, IStoredProcedurePackage targetPackage)
		{
			Collector sourceProcedures = new Collector();
			Collector targetProcedures = new Collector();
			if (sourcePackage != null)
				sourcePackage.enumerateStoredProcedures(sourceProcedures);
			if (targetPackage != null)
				targetPackage.enumerateStoredProcedures(targetProcedures);
			comparePairs(sourceProcedures.elements, targetProcedures.elements, (sourceProcedure, targetProcedure) =>
				addStoredProcedureDifference((IStoredProcedure) sourceProcedure, (IStoredProcedure) targetProcedure));
		}
		
		private void  addStoredProcedureDifference(IStoredProcedure sourceProcedure, IStoredProcedure targetProcedure)
		{
			// Unlike the table-level items, stored procedure items get no table names set here.
			StoredProcedureDifference storedProcedureDifference = new StoredProcedureDifference(sourceProcedure, targetProcedure, wizardInteraction);
			if (storedProcedureDifference.SourceUnique || storedProcedureDifference.TargetUnique)
				syncItems.AddRange(storedProcedureDifference.writeStoredProcedureUnique());
			else
			{
				ArrayList items = storedProcedureDifference.writeStoredProcedureDifference();
				if (items.Count > 1)
					syncItems.AddRange(items);
			}
		}
		
		//---------------- matching ----------------
		
		private delegate void PairComparison(IAbstractDataModelElement source, IAbstractDataModelElement target);
		
		/// <summary>
		/// Hands each source element on with its counterpart among the targets (null when there is
		/// none), then each target that no source matched with a null source.
		/// </summary>
		private static void  comparePairs(ArrayList sources, ArrayList targets, PairComparison compare)
		{
			// Targets are not removed once matched, so several sources can pair with the same
			// target. Contains only keeps such a target from being reported again as target-only.
			// Example: sources A and B, targets a and C: the calls are (A,a), (B,null), then
			// (null,C).
			ArrayList matchedTargets = new ArrayList();
			foreach (IAbstractDataModelElement source in sources)
			{
				IAbstractDataModelElement target = findCounterpart(source, targets);
				if (target != null)
					matchedTargets.Add(target);
				compare(source, target);
			}
			foreach (IAbstractDataModelElement target in targets)
				if (!matchedTargets.Contains(target))
					compare(null, target);
		}
		
		/// <summary>
		/// The element of the other side with the same name, ignoring case; a model element also
		/// matches the target element named as its short name.
		/// </summary>
		private static IAbstractDataModelElement findCounterpart(IAbstractDataModelElement element, ArrayList candidates)
		{
			// Names are compared upper-cased, so getName must return a value for every element and
			// candidate. A missing short name becomes empty, and the Length checks keep an empty
			// short name from matching anything.
			System.String name = element.getName().ToUpper();
			System.String shortName = element.ShortenName == null ? "" : element.ShortenName.ToUpper();
			foreach (IAbstractDataModelElement candidate in candidates)
			{
				System.String candidateName = candidate.getName().ToUpper();
				System.String candidateShortName = candidate.ShortenName == null ? "" : candidate.ShortenName.ToUpper();
				// Example: a model element named CUSTOMER_ORDERS with short name CUST_ORD matches
				// a candidate named cust_ord. The third test covers the reverse, where the
				// candidate is the model element, so the match works from either side.
				if (candidateName.Equals(name) || (shortName.Length > 0 && candidateName.Equals(shortName)) || (candidateShortName.Length > 0 && candidateShortName.Equals(name)))
					return candidate;
			}
			// The first candidate in list order that matches is returned; null means no
			// counterpart.
			return null;
		}
		
		/// <summary>
		/// Gathers the elements an enumeration passes, whatever their kind.
		/// </summary>
		private class Collector : ISchemaConsumer, ITableConsumer, IColumnConsumer, IUniqueConstraintConsumer, IReferenceConstraintConsumer, IValueConstraintConsumer, IIndexConstraintConsumer, ITriggerConsumer, IViewConsumer, IStoredProcedurePackageConsumer, IStoredProcedureConsumer
		{
			/// <summary>
			/// Filled in the order the enumeration passes elements, and each Collector serves a
			/// single enumeration.
			/// </summary>
			internal ArrayList elements = new ArrayList();
			
			public virtual void  consumeSchema(ISchema schema)
			{
				elements.Add(schema);
			}
			public virtual void  consumeTable(ITable table)
			{
				elements.Add(table);
			}
			public virtual void  consumeColumn(IColumn column)
			{
				elements.Add(column);
			}
			public virtual void  consumeUniqueConstraint(IUniqueConstraint uniqueConstraint)
			{
				elements.Add(uniqueConstraint);
			}
			public virtual void  consumeReferenceConstraint(IReferenceConstraint referenceConstraint)
			{
				elements.Add(referenceConstraint);
			}
			public virtual void  consumeValueConstraint(IValueConstraint valueConstraint)
			{
				elements.Add(valueConstraint);
			}
			public virtual void  consumeIndexConstraint(IIndexConstraint indexConstraint)
			{
				elements.Add(indexConstraint);
			}
			public virtual void  consumeTrigger(ITrigger trigger)
			{
				elements.Add(trigger);
			}
			public virtual void  consumeView(IView view)
			{
				elements.Add(view);
			}
			public virtual void  consumeStoredProcedurePackage(IStoredProcedurePackage storedProcedurePackage)
			{
				elements.Add(storedProcedurePackage);
			}
			public virtual void  consumeStoredProcedure(IStoredProcedure storedProcedure)
			{
				elements.Add(storedProcedure);
			}
		}
	}
}
