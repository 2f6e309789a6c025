/*
 * Builds a DDL script from a data model, then, if the wizard asks, saves it to a file and runs it
 * against a target database, reporting progress through the translation service. execute walks the
 * database's focal elements twice. The first walk uses a Preprocessor that counts elements and
 * rewrites names. The second uses a director that drives a builder chosen for the database type,
 * and it gets the count from the first walk. Both walks reach the elements through small consumer
 * classes that hand each acceptor the visitor. The data model's visitation memory is cleared
 * between the two walks.
 */
using System;
using System.Collections; 
using System.IO;
using com.rational.rose.dm.core.collaboration.connectivity;
using com.rational.rose.dm.core.feature.services.engineering.database;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.user.messageID;

namespace com.rational.rose.dm.core.feature.services.engineering.language
{
	
	internal class ForwardEngineeringExecutive:IFeatureExecutive
	{
		private IDatabase database;
		private LanguageTranslationServices service;
		/// <summary>
		/// Gives the options read here: quoted identifiers, the save and execute flags, the script
		/// path, the slash delimiter and the target connection.
		/// </summary>
		private IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction;
		
		internal ForwardEngineeringExecutive(LanguageTranslationServices service, IForwardEngineeringWizardInteraction forwardEngineeringWizardInteraction, IDatabase database)
		{
			this.service = service;
			this.forwardEngineeringWizardInteraction = forwardEngineeringWizardInteraction;
			this.database = database;
		}
		public virtual void  execute()
		{
			// Progress rises through 5, 10, 30, 40 and 50 to 100 across execute, saveScript and
			// executeScript.
			service.updateWithMessage(5, LanguageMessageID_Fields.LTS_PREPROCESSING, null);
			int databaseType = database.DatabaseType;
			int load;
			IForwardEngineeringCallback callback = new ForwardEngineeringCallback(service, forwardEngineeringWizardInteraction);
			Preprocessor preprocessor = new Preprocessor(this, callback);
			// First walk: every focal element accepts the Preprocessor, which fills its Load count
			// and normalises names before any DDL is built.
			database.enumerateFocalElements(new AnonymousClassIDataModelVisitorAcceptorConsumer(preprocessor, this));
			load = preprocessor.Load;
			// Runs after the preprocessing walk and before the director's walk.
			service.DataModel.clearVisitationMemory();
			service.updateWithMessage(10, LanguageMessageID_Fields.LTS_PREPROCESSING, null);
			
			IDdlScriptBuilder builder = DdlScriptBuilderFactory.createDdlScriptBuilder(databaseType, callback);
			IDdlScript script = DdlScriptFactory.createDdlScriptForForwardEngineering();
			// The script must be attached to the builder before the director starts using it.
			builder.setDdlScript(script);
			ForwardEngineeringDirector director = new ForwardEngineeringDirector(callback, builder, load);
			// Only for database types 4 and 5 with CreateSteExist does the director visit the
			// database object itself, ahead of its elements.
			if ((database.DatabaseType == 4 || database.DatabaseType == 5) && (database.CreateSteExist))
			{
				director.visit(database);
			}
			database.enumerateFocalElements(new AnonymousClassIDataModelVisitorAcceptorConsumer1(director, this));

			// Builder warnings only go to the log and do not stop saving or executing.
			if (builder.WarningInScript)
				callback.writeLogMessage("Warning:\n" + builder.WarningMessage);

			IDdlScript ddlScript = builder.getDdlScript();
			service.updateWithMessage(30, LanguageMessageID_Fields.LTS_PREPROCESSING, null);
			// Save and execute are independent, so both can run on the same script, with saving
			// first.
			if (forwardEngineeringWizardInteraction.SaveScript)
				saveScript(ddlScript, databaseType);
			if (forwardEngineeringWizardInteraction.Execute)
				executeScript(ddlScript, databaseType, callback);
			// Reached even when saveScript or executeScript has called setfailed, since neither
			// throws to here.
			service.updateWithMessage(100, LanguageMessageID_Fields.LTS_COMPLETE, null);
		}
		
		/// <summary>
		/// Picks the statement delimiter from the database type. Types 6, 7, 8 and 12 use a GO
		/// line. Types 9 to 11 use a slash line only when ForwardSlashSQLDelimiter is set. Every
		/// other type gets the reader's default.
		/// </summary>
		private void  saveScript(IDdlScript ddlScript, int databaseType)
		{
			service.updateWithMessage(30, LanguageMessageID_Fields.LTS_FE_DDL, null);
			
			DdlScriptReader reader;
			switch (databaseType)
			{
				case 6: 
				case 7: 
				case 8: 
				case 12: 
					
					reader = new DdlScriptReader("\r\nGO\r\n");
					
					break;
				
				case 9: 
				case 10: 
				case 11: 
					
					if (forwardEngineeringWizardInteraction.ForwardSlashSQLDelimiter)
						reader = new DdlScriptReader("\r\n/\r\n");
					else
						reader = new DdlScriptReader();
					
					break;
				
				default: 
					reader = new DdlScriptReader();
					break;
			}
			
			string scriptPathName = forwardEngineeringWizardInteraction.ScriptPath;
			// The reader flattens the script into one string, joined with the chosen delimiter.
			string ddlScriptText = reader.read(ddlScript);
			// Any exception while writing marks the service failed, but progress still moves on to
			// 40.
			try
			{
				StreamWriter fileWriter = new StreamWriter(scriptPathName);
				fileWriter.WriteLine(ddlScriptText);
				fileWriter.Close();
			}
			catch (Exception)
			{
				service.setfailed();
			}
			
			service.updateWithMessage(40, LanguageMessageID_Fields.LTS_FE_DDL, null);
		}
		
		/// <summary>
		/// Maps the database type to a connectivity application profile. Types 4 and 5 share
		/// profile 5, 8 maps to 14, 12 to 13, and 9 to 11 map to 8 to 10. Any other type marks the
		/// service failed and returns before connecting.
		/// </summary>
		private void  executeScript(IDdlScript ddlScript, int databaseType, IForwardEngineeringCallback callback)
		{
			service.updateWithMessage(40, LanguageMessageID_Fields.LTS_FE_DATABASE, null);
			
			int applicationProfile;
			switch (databaseType)
			{
				case 1: 
					applicationProfile = 1;
					break;
				
				case 2: 
					applicationProfile = 2;
					break;
				
				case 3: 
					applicationProfile = 3;
					break;
				
				case 5: 
				case 4: 
					applicationProfile = 5;
					break;
				
				case 6: 
					applicationProfile = 6;
					break;
				
				case 7: 
					applicationProfile = 7;
					break;
				
				case 8: 
					applicationProfile = 14;
					break;
				
				case 9: 
					applicationProfile = 8;
					break;
				
				case 10: 
					applicationProfile = 9;
					break;
				
				case 11: 
					applicationProfile = 10;
					break;
				
				case 12: 
					applicationProfile = 13;
					break;
				
				default: 
					service.setfailed();
					return ;
				
			}
			
			string connectionString = forwardEngineeringWizardInteraction.Target.formatConnectionString();
			// Without a connection string nothing can run, so the step is marked failed.
			if (connectionString == null)
			{
				service.setfailed();
				return ;
			}
			
			string databaseName = null;
			// Only SQLOLEDB.1 and MSDASQL.1 connection strings get the target database appended,
			// e.g. "...;Initial Catalog=Sales" when Target.Database is "Sales"; for others
			// databaseName stays null when passed to the facade.
			if (connectionString.IndexOf("SQLOLEDB.1") != -1)
			{
				databaseName = forwardEngineeringWizardInteraction.Target.Database;
				connectionString = connectionString + ";Initial Catalog=" + databaseName;
			}
			else if (connectionString.IndexOf("MSDASQL.1") != -1)
			{
				databaseName = forwardEngineeringWizardInteraction.Target.Database;
				connectionString = connectionString + ";Initial Catalog=" + databaseName;
			}
			ConnectivityErrorHandler connectivityErrorHandler = new ConnectivityErrorHandler(service);
			ConnectivityFacade connectivityFacade = new ConnectivityFacade(connectionString, databaseName, applicationProfile, connectivityErrorHandler);
			
			// The script runs, and cleanUp is called, only when the facade reports an initialised
			// consumer; the error handler is closed in either case.
			if (connectivityFacade.IsInitializedDataServiceConsumer)
			{
				ForwardEngineeringDdlScriptExecutive executor = new ForwardEngineeringDdlScriptExecutive(connectivityFacade, callback, connectivityErrorHandler);
				service.updateWithMessage(50, LanguageMessageID_Fields.LTS_FE_DATABASE, null);
				executor.Execute(ddlScript);
				connectivityFacade.cleanUp();
			}
			
			connectivityErrorHandler.close();
		}

		/// <summary>
		/// Lets each focal element's acceptor take the Preprocessor during the first walk.
		/// </summary>
		class AnonymousClassIDataModelVisitorAcceptorConsumer : IDataModelVisitorAcceptorConsumer
		{
			private IDataModelVisitorAcceptor acceptor;
			private Preprocessor preprocessor;
			private void  InitBlock(Preprocessor preprocessor, ForwardEngineeringExecutive enclosingInstance)
			{
				this.preprocessor = preprocessor;
				this.enclosingInstance = enclosingInstance;
			}
			private ForwardEngineeringExecutive enclosingInstance;
			public ForwardEngineeringExecutive Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIDataModelVisitorAcceptorConsumer(Preprocessor preprocessor, ForwardEngineeringExecutive enclosingInstance)
			{
				InitBlock(preprocessor, enclosingInstance);
			}
			
			public virtual void  consumeDataModelVisitorAcceptor(IDataModelVisitorAcceptor acceptor)
			{
				acceptor.accept(preprocessor);
			}
		}
		/// <summary>
		/// Same as the first consumer, but hands each acceptor the director for the build walk.
		/// </summary>
		class AnonymousClassIDataModelVisitorAcceptorConsumer1 : IDataModelVisitorAcceptorConsumer
		{
			private IDataModelVisitorAcceptor acceptor;
			private ForwardEngineeringDirector director;
			private void  InitBlock(ForwardEngineeringDirector director, ForwardEngineeringExecutive enclosingInstance)
			{
				this.director = director;
				this.enclosingInstance = enclosingInstance;
			}
			private ForwardEngineeringExecutive enclosingInstance;
			public ForwardEngineeringExecutive Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			public AnonymousClassIDataModelVisitorAcceptorConsumer1(ForwardEngineeringDirector director, ForwardEngineeringExecutive enclosingInstance)
			{
				InitBlock(director, enclosingInstance);
			}
			
			public virtual void  consumeDataModelVisitorAcceptor(IDataModelVisitorAcceptor acceptor)
			{
				acceptor.accept(director);
			}
		}

		/// <summary>
		/// Adds one to Load for each element it visits and rewrites names, so the director knows
		/// the total workload before building.
		/// </summary>
		class Preprocessor:DataModelVisitor, IDataModelGuardianFirstVisitor
		{
			
			private void  InitBlock(ForwardEngineeringExecutive enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
				// Records each processed name as a key; the empty-string values are never read.
				names = new System.Collections.Hashtable();
			}
			public virtual int Load
			{
				get
				{
					return load;
				}
				
			}
			private ForwardEngineeringExecutive enclosingInstance;
			public ForwardEngineeringExecutive Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private int load = 0;
			private System.Collections.Hashtable names;
			private IForwardEngineeringCallback callback;
			
			internal Preprocessor(ForwardEngineeringExecutive enclosingInstance, IForwardEngineeringCallback callback)
			{
				InitBlock(enclosingInstance);
				this.callback = callback;
			}
			
			public override void  visit(ITable table)
			{
				load++;
				preprocessName(table);
			}
			
			public override void  visit(ITableSpace tablespace)
			{
				load++;
				preprocessName(tablespace);
			}
			
			public override void  visit(IDomain domain)
			{
				load++;
				preprocessName(domain);
			}
			
			public override void  visit(IStoredProcedure storedProcedure)
			{
				load++;
				preprocessName(storedProcedure);
			}
			
			public override void  visit(IStoredProcedurePackage storedProcedurePackage)
			{
				load++;
				preprocessName(storedProcedurePackage);
			}
			
			public override void  visit(IView view)
			{
				load++;
				preprocessName(view);
			}
			
			public override void  visit(IRelationship relationship)
			{
				// Implicit relationships are neither counted nor renamed.
				if (relationship.ImplicitRelationship)
					return ;
				load++;
				preprocessName(relationship);
			}
			
			public override void  visit(IColumn column)
			{
				load++;
				preprocessName(column);
			}
			
			public override void  visit(IUniqueConstraint uniqueConstraint)
			{
				load++;
				preprocessName(uniqueConstraint);
			}
			
			public override void  visit(IReferenceConstraint referenceConstraint)
			{
				load++;
				preprocessName(referenceConstraint);
			}
			
			public override void  visit(IValueConstraint valueConstraint)
			{
				load++;
				preprocessName(valueConstraint);
			}
			
			public override void  visit(IIndexConstraint indexConstraint)
			{
				load++;
				preprocessName(indexConstraint);
			}
			
			public override void  visit(ITrigger trigger)
			{
				load++;

				string originalName = trigger.getName();
				// Runs before preprocessName records this trigger's name, so it compares only
				// against names of elements already seen. When the trigger is renamed, the log
				// gets the old name, the owning entity and the new name.
				if (checkDuplicateName(trigger))
					callback.writeLogMessage(LanguageMessageID_Fields.LTS_FE_TRIGGER_NAME_CONFLICT, new string[]{originalName, trigger.getOwningEntity().getName(), trigger.getName()});

				preprocessName(trigger);
			}
			
			private void  preprocessName(IAbstractDataModelElement element)
			{
				string name = element.getName();
				// An empty name is neither rewritten nor recorded, and its shortened name is left
				// as it is.
				if (name.Equals(""))
					return;
				if (!enclosingInstance.forwardEngineeringWizardInteraction.QuotedIdentifiers)
				{
					// Without quoted identifiers, spaces become underscores, e.g. "Order Line" to
					// "Order_Line". If setName hits a namespace conflict, the exception is
					// swallowed, and the new name is still recorded although the element keeps its
					// old one.
					name = name.Replace(' ', '_');
					try
					{
						element.setName(name);
					}
					catch (ElementNamespaceConflictException)
					{
						
					}
				}
				if (!names.ContainsKey(name))
					SupportClass.PutElement(names, name, "");
				preprocessShortenName(element);
			}
			
			/// <summary>
			/// Applies the same space-to-underscore rule to ShortenName, but does not catch
			/// exceptions from the setter.
			/// </summary>
			private void  preprocessShortenName(IAbstractDataModelElement element)
			{
				string name = element.ShortenName;
				if (name.Equals(""))
					return;
				if (!enclosingInstance.forwardEngineeringWizardInteraction.QuotedIdentifiers)
				{
					name = name.Replace(' ', '_');
					element.ShortenName = name;
				}
			}
			
			/// <summary>
			/// While the name is already recorded, asks the database's identifier definition for a
			/// new one built from the owning table or entity name and the element's maximum name
			/// length. Primary key constraints are tested before other constraints. The loop tests
			/// the generated name, not the element's, so a swallowed conflict does not stop it.
			/// Returns true when the name changed.
			/// </summary>
			private bool checkDuplicateName(IAbstractDataModelElement element)
			{
				string name = element.getName();
				string originalName = name;
				while (names.ContainsKey(name))
				{
					if (element is IPrimaryKeyConstraint)
					{
						ITable table = ((IPrimaryKeyConstraint) element).OwningTable;
						name = table.getOwningSchema().OwningDatabase.getDatabaseIdentifierDefinition().createPrimaryKeyIdentifier(table.getName(), element.queryMaximumNameLength());
					}
					else if (element is IConstraint)
					{
						ITable table = ((IConstraint) element).OwningTable;
						name = table.getOwningSchema().OwningDatabase.getDatabaseIdentifierDefinition().createConstraintIdentifier(table.getName(), element.queryMaximumNameLength());
					}
					else if (element is ITrigger)
					{
						IEntity entity = ((ITrigger) element).getOwningEntity();
						name = entity.getOwningSchema().OwningDatabase.getDatabaseIdentifierDefinition().createTriggerIdentifier(entity.getName(), element.queryMaximumNameLength());
					}
					try
					{
						element.setName(name);
					}
					catch (ElementNamespaceConflictException)
					{
					
					}
				}
				return !name.Equals(originalName);
			}
		}
	}
}
