using System;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.user.messageID;
using ForwardEngineeringDdlScriptExecutive = com.rational.rose.dm.core.feature.services.engineering.language.ForwardEngineeringDdlScriptExecutive;
using IDataModelGuardianFirstVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor;
using IDataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitor;
using IDataModelVisitorAcceptor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelVisitorAcceptor;
using DataModelVisitor = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.DataModelVisitor;
using IDdlScriptBuilder = com.rational.rose.dm.core.feature.services.engineering.language.builders.IDdlScriptBuilder;

namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	/// <summary> This class represents the walk-based implementation of the IVisitor that
	/// will be used to traverse a data model and forward engineer the specified SQL
	/// schema.
	/// </summary>
	/// <seealso cref="IDataModelVisitor">
	/// </seealso>
	public class ForwardEngineeringDirector:DataModelVisitor, IDataModelGuardianFirstVisitor
	{
		/// <summary> This constructor creates a new ForwardEngineeringDirector for
		/// forward engineering a SQL schema from a data model. 
		/// </summary>
		/// <param name="callback">a reference to the IForwardEngineeringCallback
		/// that should be used for callback based communication with the
		/// ForwardEngineeringService. 
		/// </param>
		/// <param name="builder">
		/// </param>
		/// <param name="workLoad">
		/// </param>
		public ForwardEngineeringDirector(IForwardEngineeringCallback callback, IDdlScriptBuilder builder, int workLoad)
		{
			this.callback = callback;
			this.builder = builder;
			this.workLoad = workLoad;
		}
		
		
		/// <summary> This method represents the visitor visitation for an ITableSpace.
		/// </summary>
		/// <param name="tableSpace">the ITableSpace being visited
		/// </param>
		public override void  visit(ITableSpace tablespace)
		{
			if (callback.generateTablespaces())
			{
				if (callback.generateDropStatements())
				{
					// builder should build drop stmts
					builder.buildDropTablespaceStatement(tablespace);
				}
				// builder should build create table stmts
				builder.buildCreateTablespaceStatement(tablespace);
				
				if (callback.generateComments())
				{
					// builder should build create table comment on stmts
					builder.buildCommentOnStatement(tablespace);
				}
			}
		}
		
		/// <summary> This method represents the visitor visitation for an ITable.
		/// 
		/// </summary>
		/// <param name="table">a reference to the ITable being visited.
		/// </param>
		public override void  visit(ITable table)
		{
			// Drop statements for a table are built even when tables are not generated.
			if (callback.generateDropStatements())
			{
				// builder should build drop stmts
				builder.buildDropTableStatement(table);
			}
			if (callback.generateTables())
			{
				// For SQL Server builders other than Sybase the builder is told to emit the
				// comment itself while creating the table; all others get the flag cleared, so a
				// setting from an earlier element never carries over.
				if (callback.generateComments() && builder is SqlServerDdlScriptBuilder && !(builder is SybaseDdlScriptBuilder))
				{
					builder.markToEmitComment(true);
				}
				else
				{
					builder.markToEmitComment(false);
				}
				// builder should build create table stmts
				builder.buildCreateTableStatement(table);
			}
			// SQL Server builders, Sybase included, never get a separate comment-on statement for
			// the table.
			if (callback.generateComments() && !(builder is SqlServerDdlScriptBuilder))
			{
				// builder should build create table comment on stmts
				builder.buildCommentOnStatement(table);
			}
			
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IAUXTable.
		/// 
		/// </summary>
		/// <param name="auxtable">a reference to the IAUXTable being visited.
		/// </param>
		public override void  visit(IAUXTable auxtable)
		{
			if (callback.generateTables())
			{
				// builder should build create table stmts
				builder.buildCreateAuxTableStatement(auxtable);
			}
			if (callback.generateComments())
			{
				// builder should build create table comment on stmts
				builder.buildCommentOnStatement(auxtable);
			}
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IView.
		/// 
		/// </summary>
		/// <param name="view">the IView being visited.
		/// </param>
		public override void  visit(IView view)
		{
			if (callback.generateDropStatements())
			{
				// builder should build drop stmts
				builder.buildDropViewStatement(view);
			}
			if (callback.generateViews())
			{
				// builder should build create view stmt
				builder.buildCreateViewStatement(view);
			}
			if (callback.generateComments())
			{
				// builder should build create table comment on stmts
				builder.buildCommentOnStatement(view);
			}
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IDomain.
		/// 
		/// </summary>
		/// <param name="ddomain">the IDomain being visited.
		/// </param>
		public override void  visit(IDomain domain)
		{
			// Domains not persisted to the server produce no statements but still count toward
			// progress.
			if (domain.PersistToServer())
			{
				if (callback.generateDropStatements())
				{
					// builder should build drop stmts
					builder.buildDropDomainStatement(domain);
				}
				
				if (callback.generateTables())
				{
					// builder should build create stmts
					builder.buildCreateDomainStatement(domain);
				}
				
				if (callback.generateComments())
				{
					// builder should build create table comment on stmts
					builder.buildCommentOnStatement(domain);
				}
			}
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an
		/// IStoredProcedure.
		/// 
		/// </summary>
		/// <param name="storedProcedure">the IStoredProcedure being visited.
		/// </param>
		public override void  visit(IStoredProcedure storedProcedure)
		{
			// Procedures inside a package are skipped here; the package visit handles them.
			if (!storedProcedure.getOwningStoredProcedurePackage().Package)
			{
				if (callback.generateDropStatements())
				{
					// builder should build drop stmts
					builder.buildDropStoredProcedureStatement(storedProcedure);
				}
				
				if (callback.generateStoredProcedures())
				{
					// Same comment flag rule as tables: set for SQL Server but not Sybase, cleared
					// otherwise.
					if (callback.generateComments() && builder is SqlServerDdlScriptBuilder && !(builder is SybaseDdlScriptBuilder))
					{
						builder.markToEmitComment(true);
					}
					else
					{
						builder.markToEmitComment(false);
					}
					// builder should build create stored procedure stmt
					builder.buildCreateStoredProcedureStatement(storedProcedure);
				}
				
				if (callback.generateComments() && !(builder is SqlServerDdlScriptBuilder))
				{
					// builder should build create table comment on stmts
					builder.buildCommentOnStatement(storedProcedure);
				}
			}
			reportProgress();
		}

		public override void  visit(IStoredProcedurePackage storedProcedurePackage)
		{
			if (storedProcedurePackage.Package)
			{
				if (callback.generateDropStatements())
				{
					// builder should build drop stmts
					builder.buildDropStoredProcedurePackageStatement(storedProcedurePackage);
				}

				if (callback.generateStoredProcedures())
				{
					// builder should build create stored procedure package statement
					builder.buildCreateStoredProcedurePackageStatement(storedProcedurePackage);
				}
			}
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IRelationship.
		/// 
		/// </summary>
		/// <param name="IRelationship">the IRelationship being visited.
		/// </param>
		public override void  visit(IRelationship relationship)
		{
			// Implicit relationships return before reportProgress, so they never count as finished
			// work.
			if (relationship.ImplicitRelationship)
			{
				return ;
			}
			
			// Foreign key statements are built only when the enforcement method is 0; RI triggers
			// depend only on the triggers setting.
			if (relationship.ReferentialIntegrityEnforcementMethod == 0)
			{
				if (callback.generateDropStatements())
				{
					builder.buildDropForeignKeyStatement(relationship);
				}
				if (callback.generateTables())
				{
					builder.buildAddForeignKeyStatement(relationship);
				}
			}
			
			if (callback.generateTriggers())
			{
				builder.buildRITriggers(relationship);
			}
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IColumn.
		/// 
		/// </summary>
		/// <param name="column">the IColumn being visited.
		/// </param>
		public override void  visit(IColumn column)
		{
			if (callback.generateComments())
			{
				// builder should build create table comment on stmts
				builder.buildCommentOnStatement(column);
			}
			
			// A column typed by a domain makes the director visit that domain as well, which
			// builds its statements again and counts progress again.
			if (column.DomainDataType)
				((IDataModelVisitorAcceptor) column.DependingOnDomain).accept((IDataModelGuardianFirstVisitor) this);
			
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IUniqueConstraint.
		/// 
		/// </summary>
		/// <param name="uniqueConstraint">the IUniqueConstraint being visited.
		/// </param>
		public override void  visit(IUniqueConstraint uniqueConstraint)
		{
			if (callback.generateComments())
			{
				// builder should build create table comment on stmts
				builder.buildCommentOnStatement(uniqueConstraint);
			}
			
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an
		/// IReferenceConstraint.
		/// 
		/// </summary>
		/// <param name="rConstraint">the IReferenceConstraint being visited.
		/// </param>
		public override void  visit(IReferenceConstraint referenceConstraint)
		{
			if (callback.generateComments())
			{
				// builder should build create table comment on stmts
				builder.buildCommentOnStatement(referenceConstraint);
			}
			
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IValueConstraint.
		/// 
		/// </summary>
		/// <param name="vConstraint">the IValueConstraint being visited.
		/// </param>
		public override void  visit(IValueConstraint valueConstraint)
		{
			if (valueConstraint.OwningTable != null)
			{
				if (callback.generateComments())
				{
					// builder should build create table comment on stmts
					builder.buildCommentOnStatement(valueConstraint);
				}
			}
			
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an IIndexConstraint.
		/// 
		/// </summary>
		/// <param name="indexConstraint">the IIndexConstraint being visited.
		/// </param>
		public override void  visit(IIndexConstraint indexConstraint)
		{
			if (callback.generateIndexes())
			{
				builder.buildCreateIndexStatement(indexConstraint);
				if (callback.generateComments())
				{
					// builder should build create table comment on stmts
					builder.buildCommentOnStatement(indexConstraint);
				}
			}
			reportProgress();
		}
		
		/// <summary> This method represents the visitor visitation for an ITrigger.
		/// 
		/// </summary>
		/// <param name="action">the ITrigger being visited.
		/// </param>
		public override void  visit(ITrigger trigger)
		{
			// Triggers with no delete, insert or update event are logged and get no statement;
			// skipped triggers and excluded triggers do not count toward progress.
			if (callback.generateTriggers())
			{
				if (!trigger.DeleteEvent && !trigger.InsertEvent && !trigger.UpdateEvent)
				{
					callback.writeLogMessage(LanguageMessageID_Fields.LTS_FE_NO_EVENT, new System.String[]{trigger.getName(), trigger.getOwningEntity().getName()});
				}
				else
				{
					// builder should build create trigger stmt
					builder.buildCreateTriggerStatement(trigger);
					if (callback.generateComments())
					{
						// builder should build create table comment on stmts
						builder.buildCommentOnStatement(trigger);
					}
					reportProgress();
				}
			}
		}
		
		/// <summary> This method causes this executibe to report its progress to its
		/// associated IForwardEngineeringCallback.
		/// </summary>
		private void  reportProgress()
		{
			finished++;
			// Maps model building onto 10 to 30 percent. Example: 5 of 20 done gives 10 + 100/20 =
			// 15. It can pass 30 if more elements report than workLoad allows.
			callback.update(10 + (20 * finished / workLoad));
		}
		
		
		/// <summary> This method represents the visitor visitation for an IDatabase.
		/// 
		/// </summary>
		/// <param name="database">the IDatabase being visited.
		/// </param>
		public override void  visit(IDatabase database)
		{
			// Each database is built once, and only when CreateSteExist is set; the flag is set
			// only after a create statement is built.
			if (database.VisitedByFE || (!database.CreateSteExist))
				return ;
			// Only the DB2 OS/390 builder makes create database statements; for other builders the
			// visit does nothing.
			if (builder is Db2Os390DdlScriptBuilder)
			{
				Db2Os390DdlScriptBuilder MVSbuilder = ((Db2Os390DdlScriptBuilder) builder);
				MVSbuilder.buildCreateDatabaseStatement(database);
				database.VisitedByFE = true;
			}
		}
		
		private IForwardEngineeringCallback callback;
		private IDdlScriptBuilder builder;
		private int workLoad;
		private int finished = 0;
	}
}
