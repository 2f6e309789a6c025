/*
 * Routes each data-model editing, wizard and message request from the add-in to a modal dialog
 * parented to the host main window, and hands the dialog's integer result back to the caller. Most
 * editing and wizard entry points pass a dialog type to displayGUI. displayGUI builds the dialog,
 * records it as open while it runs, and removes it afterwards, so cancel() and update() can reach
 * every dialog still on screen. The host window handle is found once, when the class is first
 * used, by scanning top-level window captions, and is shared by all instances as the owner of
 * dialogs and message boxes. Errors from dialogs and connection prompts are written to the
 * application log rather than thrown.
 */
using System;
using System.Collections;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using IDataModelerApplication = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerApplication;
using IDataModelerItem = com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem;
using ICheckConstraintInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ICheckConstraintInteraction;
using IColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IColumnInteraction;
using ICompareAndSyncDMAndDatabaseWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareAndSyncDMAndDatabaseWizardInteraction;
using ICompareDMAndOMWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ICompareDMAndOMWizardInteraction;
using IDatabaseInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDatabaseInteraction;
using IDMTransformerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDMTransformerInteraction;
using IDomainInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainInteraction;
using IDomainPackageInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IDomainPackageInteraction;
using IForwardEngWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IForwardEngWizardInteraction;
using IIndexInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IIndexInteraction;
using IInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
using IKeyConstraintInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IKeyConstraintInteraction;
using IOMTransformerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IOMTransformerInteraction;
using IPackageInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IPackageInteraction;
using IRelationshipInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IRelationshipInteraction;
using IReverseEngWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IReverseEngWizardInteraction;
using ISchemaInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaInteraction;
using ISchemaRootInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ISchemaRootInteraction;
using IStoredProcedureContainerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureContainerInteraction;
using IStoredProcedureInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IStoredProcedureInteraction;
using ITableInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITableInteraction;
using ITablespaceInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITablespaceInteraction;
using ITriggerInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.ITriggerInteraction;
using IViewColumnInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewColumnInteraction;
using IViewInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IViewInteraction;
using IWizardInteraction = com.rational.rose.dm.core.collaboration.interaction.modelElements.IWizardInteraction;
using DBCompareUI = com.rational.rose.dm.core.user.DBCompareUI;
using EditColumnUI = com.rational.rose.dm.core.user.EditColumnUI;
using EditConstraintUI = com.rational.rose.dm.core.user.EditConstraintUI;
using EditDatabaseUI = com.rational.rose.dm.core.user.EditDatabaseUI;
using EditDomainConstraintUI = com.rational.rose.dm.core.user.EditDomainConstraintUI;
using EditDomainPackageUI = com.rational.rose.dm.core.user.EditDomainPackageUI;
using EditDomainUI = com.rational.rose.dm.core.user.EditDomainUI;
using EditPackageUI = com.rational.rose.dm.core.user.EditPackageUI;
using EditRelationshipUI = com.rational.rose.dm.core.user.EditRelationshipUI;
using EditSchemaUI = com.rational.rose.dm.core.user.EditSchemaUI;
using EditStoredProcedureContainerUI = com.rational.rose.dm.core.user.EditStoredProcedureContainerUI;
using EditStoredProcedureUI = com.rational.rose.dm.core.user.EditStoredProcedureUI;
using EditTableUI = com.rational.rose.dm.core.user.EditTableUI;
using EditTablespaceUI = com.rational.rose.dm.core.user.EditTablespaceUI;
using EditTriggerUI = com.rational.rose.dm.core.user.EditTriggerUI;
using EditViewColumnUI = com.rational.rose.dm.core.user.EditViewColumnUI;
using EditViewTriggerUI = com.rational.rose.dm.core.user.EditViewTriggerUI;
using EditViewUI = com.rational.rose.dm.core.user.EditViewUI;
using ForwardEngineerUI = com.rational.rose.dm.core.user.ForwardEngineerUI;
using IDataModelerMessage = com.rational.rose.dm.core.user.IDataModelerMessage;
using IDataModelerUserInterface = com.rational.rose.dm.core.user.IDataModelerUserInterface;
using IDataModelerWizardUserInterface = com.rational.rose.dm.core.user.IDataModelerWizardUserInterface;
using MessageType_Fields = com.rational.rose.dm.core.user.MessageType_Fields;
using MessageUI = com.rational.rose.dm.core.user.MessageUI;
using ModelCompareUI = com.rational.rose.dm.core.user.ModelCompareUI;
using ReverseEngineerUI = com.rational.rose.dm.core.user.ReverseEngineerUI;
using TransformToDataModelUI = com.rational.rose.dm.core.user.TransformToDataModelUI;
using TransformToObjectModelUI = com.rational.rose.dm.core.user.TransformToObjectModelUI;
using Win32Api = com.rational.rose.dm.core.user.Win32Api;
using com.rational.rose;
namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	/// <summary>
	/// Implements the user-facing side of a feature: one instance per feature descriptor, which
	/// supplies the application used for logging and the selected model items used to decide
	/// read-only mode.
	/// </summary>
	internal class UserInteraction : IUserInteractionAndControl
	{
		/// <summary>
		/// Supplies the application log and the selected items. cleanup() sets it to null, and the
		/// finalizer uses that null to skip a second cleanup.
		/// </summary>
		private IFeatureDescriptorEx m_featureDescriptor;
		/// <summary>
		/// Owner window handle shared by all instances. It stays 0 if no top-level window caption
		/// contains the searched text, and 0 is then passed as the owner to every dialog and
		/// message box.
		/// </summary>
		private static int s_roseWindowHandle;
		/// <summary>
		/// Dialogs currently open through displayGUI; cancel() and update() fan out over this set.
		/// </summary>
		private UserInteractions m_userInteractions;
		
		/// <summary>
		/// The registry is created here because displayGUI, cancel() and update() all use it
		/// without a null check.
		/// </summary>
		public UserInteraction(IFeatureDescriptorEx featureDescriptor)
		{
			m_featureDescriptor = featureDescriptor;
			m_userInteractions = new UserInteractions(this);
			// Cursor.Show raises the Win32 cursor display count so the pointer is shown; the class
			// repeats this before and after each dialog.
			Cursor.Show();
		}
		
		public virtual int  forwardEngineer(IForwardEngWizardInteraction configurator)
		{
			// The wizard-style entry points such as this one pass a wizard configurator, so
			// displayGUI can take its displayWizard path if the created dialog supports it.
			return displayGUI(typeof(ForwardEngineerUI), configurator);
		}
		
		public virtual int  interactWithCheckConstraint(ICheckConstraintInteraction configurator)
		{
			// Check, key and index constraints all share the EditConstraintUI dialog; only the
			// configurator passed to it differs.
			return displayGUI(typeof(EditConstraintUI), configurator);
		}
		
		public virtual int  interactWithColumn(IColumnInteraction configurator)
		{
			return displayGUI(typeof(EditColumnUI), configurator);
		}
		
		public virtual int  interactWithDatabase(IDatabaseInteraction configurator)
		{
			return displayGUI(typeof(EditDatabaseUI), configurator);
		}
		
		public virtual int  interactWithKeyConstraint(IKeyConstraintInteraction configurator)
		{
			return displayGUI(typeof(EditConstraintUI), configurator);
		}
		
		public virtual int  interactWithIndexConstraint(IIndexInteraction configurator)
		{
			return displayGUI(typeof(EditConstraintUI), configurator);
		}
		
		public virtual int  interactWithPackage(IPackageInteraction configurator)
		{
			return displayGUI(typeof(EditPackageUI), configurator);
		}
		
		public virtual int  interactWithRelationship(IRelationshipInteraction configurator)
		{
			return displayGUI(typeof(EditRelationshipUI), configurator);
		}
		
		public virtual int  interactWithSchema(ISchemaInteraction configurator)
		{
			return displayGUI(typeof(EditSchemaUI), configurator);
		}
		
		public virtual int  interactWithDomainPackage(IDomainPackageInteraction configurator)
		{
			return displayGUI(typeof(EditDomainPackageUI), configurator);
		}
		
		public virtual int  interactWithSchemaRoot(ISchemaRootInteraction configurator)
		{
			// Shows no dialog and returns 2, the same value displayGUI returns when creating or
			// showing a dialog throws.
			return 2;
		}
		
		public virtual int  interactWithTable(ITableInteraction configurator)
		{
			return displayGUI(typeof(EditTableUI), configurator);
		}
		
		public virtual int  interactWithTableSpace(ITablespaceInteraction configurator)
		{
			return displayGUI(typeof(EditTablespaceUI), configurator);
		}
		
		public virtual int  interactWithDomain(IDomainInteraction configurator)
		{
			return displayGUI(typeof(EditDomainUI), configurator);
		}
		
		public virtual int  interactWithStoredProcedure(IStoredProcedureInteraction configurator)
		{
			return displayGUI(typeof(EditStoredProcedureUI), configurator);
		}
		
		public virtual int  interactWithDomainCheckConstraint(ICheckConstraintInteraction configurator)
		{
			// Domain check constraints use their own dialog type, although they take the same
			// configurator interface as table check constraints.
			return displayGUI(typeof(EditDomainConstraintUI), configurator);
		}
		
		public virtual int  interactWithStoredProcedurePackage(IStoredProcedureContainerInteraction configurator)
		{
			return displayGUI(typeof(EditStoredProcedureContainerUI), configurator);
		}
		
		public virtual int  interactWithTrigger(ITriggerInteraction configurator)
		{
			return displayGUI(typeof(EditTriggerUI), configurator);
		}
		
		public virtual int  interactWithView(IViewInteraction configurator)
		{
			return displayGUI(typeof(EditViewUI), configurator);
		}
		
		public virtual int  interactWithViewColumn(IViewColumnInteraction configurator)
		{
			return displayGUI(typeof(EditViewColumnUI), configurator);
		}
		
		public virtual int  interactWithViewTrigger(ITriggerInteraction configurator)
		{
			// View triggers use a separate dialog type from table triggers, with the same
			// configurator interface.
			return displayGUI(typeof(EditViewTriggerUI), configurator);
		}
		
		/// <summary>
		/// Static so it can be called without an instance; it shows a plain OK warning box owned by
		/// the shared host window, unlike the instance overload that goes through MessageUI.
		/// </summary>
		public static void  displayMessage(System.String message)
		{
			System.String dataModeler;
			try
			{
				dataModeler = AddInInfo.queryAddInInfo().queryResourceLoader().queryString(ResourceIDs_Fields.DATA_MODEL_MENU);
			}
			catch (MissingManifestResourceException)
			{
				// Fallback caption used when the resource lookup throws
				// MissingManifestResourceException; other exceptions are not caught here.
				dataModeler = "Data Modeler";
			}
			
			// The combined flags give a single OK button with a warning icon; the call's return
			// value is ignored.
			Win32Api.User32.MessageBox(s_roseWindowHandle, message, dataModeler, (Win32Api.MB_OK | Win32Api.MB_ICONWARNING));
		}
		
		/// <summary> Allow the user to select a database connection by first bringing up the Data Link
		/// user interface to help them select provider, server name, login credentails..etc, then
		/// bringing up the provider specific user interface to select any other options.
		/// 
		/// </summary>
		/// <param name="initialConnection">proposed connection
		/// </param>
		/// <returns> a validated connection string or null if there is problem with the connection string.
		/// 
		/// </returns>
		public virtual System.String queryConnectionString(System.String initialConnection)
		{
			// Raises the cursor display count before the OLE DB Data Link dialog opens, and again
			// on exit whether or not the prompt succeeded.
			Cursor.Show();
			
			System.String connectionString = null;
			
			try
			{
				MSDASC.IDataSourceLocator dsl = new MSDASC.DataLinksClass();
				
				ADODB._Connection c = null;
				// A null or empty proposal opens a blank connection prompt; any other string opens
				// the edit prompt prefilled with it.
				if (initialConnection == null || initialConnection.Length == 0)
				{
					c = (ADODB._Connection) dsl.PromptNew();
				}
				else
				{
					// The edit prompt takes the ADO connection as a by-ref object and edits it in
					// place, so after a true return dlg[0] holds the edited connection string.
					ADODB._Connection[] dlg = new ADODB._Connection[1];
					dlg[0] = new ADODB.ConnectionClass();
					dlg[0].ConnectionString = initialConnection;
					System.Object tempObject;
					tempObject = dlg[0];
					if (dsl.PromptEdit(ref tempObject))
						c = dlg[0];
					else
						c = null;
				}
				// c is null when the edit prompt returns false, or when the new prompt produces no
				// connection; the method then returns null.
				if (c != null)
				{
					connectionString = c.ConnectionString;
				}
			}
			catch (System.Exception e)
			{
				// Any failure, such as a COM error from the Data Link components or a failed cast,
				// is logged and the method returns null.
				writeLogMessage(e.ToString());
			}
			
			Cursor.Show();
			
			return connectionString;
		}
		
		/// <summary> Allow the user to enter a file name when they have multiple choices.
		/// 
		/// </summary>
		/// <param name="isForSaving">indicates whether the dialog will be used for saving or opening a file.
		/// </param>
		/// <param name="fileExtension">file extension to append if the user fails to do it..
		/// </param>
		/// <returns> the fully qualified name of the file, or null if user canceled the request.
		/// 
		/// </returns>
		public virtual System.String queryFileName(bool isForSaving, System.String fileExtension)
		{
			Cursor.Show();
			
			System.String fileName = null;
			
			if (isForSaving)
			{
				// The save dialog asks before overwriting and appends fileExtension when the typed
				// name has none; for example, "model" with extension "sql" becomes "model.sql".
				SaveFileDialog dlg = new SaveFileDialog();
				dlg.DefaultExt = fileExtension;
				dlg.ValidateNames = true;
				dlg.OverwritePrompt = true;
				dlg.AddExtension = true;
				dlg.CheckPathExists = true;
				dlg.DereferenceLinks = true;
				
				int result = (int) dlg.ShowDialog();
				if ((int) DialogResult.OK == result)
					fileName = dlg.FileName;
			}
			else
			{
				// The open dialog only accepts a file that already exists, so a non-null result
				// names an existing file.
				OpenFileDialog dlg = new OpenFileDialog();
				dlg.DefaultExt = fileExtension;
				dlg.ValidateNames = true;
				dlg.CheckFileExists = true;
				dlg.CheckPathExists = true;
				dlg.DereferenceLinks = true;
				
				// Any result other than OK, including Cancel, leaves fileName null.
				int result = (int) dlg.ShowDialog();
				if ((int) DialogResult.OK == result)
					fileName = dlg.FileName;
			}
			
			Cursor.Show();
			
			return fileName;
		}
		
		/// <summary>
		/// Confirmation, error, notification and warning requests differ only in the message type
		/// constant passed to the private displayMessage; the dialog's result is returned
		/// unchanged.
		/// </summary>
		public virtual int  requestConfirmation(int whichFeature, int requestNumber, System.Object parameters)
		{
			return displayMessage(MessageType_Fields.confirmationMessage, whichFeature, requestNumber, parameters);
		}
		
		public virtual int  reverseEngineer(IReverseEngWizardInteraction configurator)
		{
			return displayGUI(typeof(ReverseEngineerUI), configurator);
		}
		
		public virtual int  compare(ICompareAndSyncDMAndDatabaseWizardInteraction configurator)
		{
			return displayGUI(typeof(DBCompareUI), configurator);
		}
		
		public virtual int  compare(ICompareDMAndOMWizardInteraction configurator)
		{
			return displayGUI(typeof(ModelCompareUI), configurator);
		}
		
		public virtual int  showError(int whichFeature, int errorMessageID, System.Object parameters)
		{
			return displayMessage(MessageType_Fields.errorMessage, whichFeature, errorMessageID, parameters);
		}
		
		public virtual int  showNotification(int whichFeature, int notificationMessageID, System.Object parameters)
		{
			return displayMessage(MessageType_Fields.notificaitonMessage, whichFeature, notificationMessageID, parameters);
		}
		
		public virtual int  showWarning(int whichFeature, int warningMessageID, System.Object parameters)
		{
			return displayMessage(MessageType_Fields.warningMessage, whichFeature, warningMessageID, parameters);
		}
		
		public virtual int  transformToDataModel(IOMTransformerInteraction configurator)
		{
			return displayGUI(typeof(TransformToDataModelUI), configurator);
		}
		
		public virtual int  transformToObjectModel(IDMTransformerInteraction configurator)
		{
			return displayGUI(typeof(TransformToObjectModelUI), configurator);
		}
		
		/// <summary> Ask the user interface layer to update its progress report.
		/// 
		/// </summary>
		/// <param name="whichFeature">
		/// </param>
		/// <param name="progressMessageID">message to display.
		/// </param>
		/// <param name="percentComplete">indicator of how much work has been done so far.
		/// </param>
		/// <returns> success or failure
		/// 
		/// </returns>
		public virtual int  updateProgress(int whichFeature, int progressMessageID, System.Object parameters, int percentComplete)
		{
		    return 1;
		}
		
		/// <summary>
		/// Writes two log lines: a header made of the menu caption resource and the feature
		/// descriptor's string form, then the message indented by two spaces. It reads
		/// m_featureDescriptor, so it can only be called before cleanup().
		/// </summary>
		public virtual void  writeLogMessage(System.String message)
		{
			IDataModelerApplication app = m_featureDescriptor.DataModelerApplication;
            // Unlike the static displayMessage, this resource lookup has no fallback, so a missing
            // resource throws out of the logging call.
            app.writeLogMessage("[" + AddInInfo.queryAddInInfo().queryResourceLoader().queryString(ResourceIDs_Fields.DATA_MODEL_MENU) + " - " + m_featureDescriptor + "]");
			app.writeLogMessage("  " + message);
		}
		
		public virtual void  writeLocalizedLogMessage(int whichFeature, int messageID, System.Object parameters)
		{
			// The resource ID is the sum of the feature and message IDs; for example, feature 1000
			// and message 5 look up string 1005.
			System.String format = AddInInfo.queryAddInInfo().queryGuiResourceLoader().queryString(whichFeature + messageID);
			// parameters must be null or a string array; null formats with no arguments, and any
			// other type makes the cast throw InvalidCastException.
			format = System.String.Format(format, (System.String[]) parameters ?? new System.String[0]);
			writeLogMessage(format);
		}
		
		/// <summary>
		/// Asks every dialog still open through displayGUI to cancel, using a snapshot so dialogs
		/// that close during the loop do not disturb it.
		/// </summary>
		public virtual void  cancel()
		{
			UserInteractionIterator iter = m_userInteractions.begin();
			for (; ! iter.atEnd(); iter.advance())
			{
				IDataModelerUserInterface ui = iter.get_Renamed();
				ui.cancel();
			}
		}
		
		/// <summary> Close all user interface objects (as this object is being destroyed)
		/// 
		/// </summary>
		~UserInteraction()
		{
			// cleanup() sets the descriptor to null, so when cleanup has already run the finalizer
			// does nothing.
			if (m_featureDescriptor != null)
				cleanup();
		}
		
		/// <summary> "For symmetry with IModelingTool."
		/// 
		/// </summary>
		public virtual void  cleanup()
		{
			// After this call, writeLogMessage and displayGUI can no longer be used because both
			// read the descriptor.
			m_featureDescriptor = null;
			Cursor.Show();
		}
		
		/// <summary>
		/// Tells each open dialog to refresh itself, iterating over the same kind of snapshot as
		/// cancel().
		/// </summary>
		public virtual void  update()
		{
			UserInteractionIterator iter = m_userInteractions.begin();
			for (; ! iter.atEnd(); iter.advance())
			{
				IDataModelerUserInterface ui = iter.get_Renamed();
				ui.update();
			}
		}
		
		private int  displayMessage(int messageType, int featureID, int messageID, System.Object parameters)
		{
			Cursor.Show();
			
			if (parameters == null)
			{
				parameters = new System.Object();
				parameters = null;
			}
			
            // A fresh MessageUI is created for every message; the dialog is owned by the shared
            // host window and its integer result is returned to the caller.
            com.rational.rose.dm.core.user.IDataModelerMessage ui = new com.rational.rose.dm.core.user.MessageUI();
					
			int results = ui.display(messageType, featureID, messageID, parameters, s_roseWindowHandle);
			ui = null;
			
			Cursor.Show();
			
			return results;
		}
		
		/// <summary>
		/// Creates a dialog of the given type, records it as open, shows it modally, and removes it
		/// again. The result is the dialog's own return value, or 2 if anything throws along the
		/// way.
		/// </summary>
		private int  displayGUI(System.Type guiComClass, IInteraction configurator)
		{
			Cursor.Show();
			int returnValue;
			
			IDataModelerUserInterface ui = null;
			try
			{
				// first create the UI
				ui = (IDataModelerUserInterface) SupportClass.CreateNewInstance(guiComClass);
				
				// Registering before display lets cancel() or update() reach this dialog while it
				// is on screen, including from a nested call.
				m_userInteractions.add(ui);
				
				// then call it, even if it might be reentrant
				if (configurator is IWizardInteraction && ui is IDataModelerWizardUserInterface)
				{
					// The wizard path is taken only when both the configurator and the created
					// dialog are wizard types; otherwise the plain display path runs, even for a
					// wizard configurator.
					returnValue = ((IDataModelerWizardUserInterface) ui).displayWizard((IWizardInteraction) configurator, s_roseWindowHandle);
				}
				else
				{
					// The dialog is read-only if any selected model item is read-only. For
					// example, items with ReadOnly values false, true, false give true, and the
					// loop stops at the second item. No items or a null array gives false.
					bool readOnly = false;
					IDataModelerItem[] items = m_featureDescriptor.DataModelerItems;
					if (! readOnly && items != null)
					{
						for (int i = 0, dimI = items.Length; i < dimI; i++)
							if (items[i].ReadOnly)
							{
								readOnly = true;
								break;
							}
					}
					
					returnValue = ui.display(configurator, s_roseWindowHandle, readOnly);
				}
			}
			catch (System.Exception e)
			{
				writeLogMessage(e.ToString());
				// The exception is logged through writeLogMessage, which needs the descriptor, and
				// the caller gets 2 instead of an exception.
				returnValue = 2;
			}
			
			// Removal runs on both the success and the exception path, so the open-dialog set does
			// not keep finished dialogs.
			m_userInteractions.remove(ui);
			ui = null;
			
			Cursor.Show();
			
			return returnValue;
		}
		
		/// <summary>
		/// Forward-only cursor over a fixed array taken from UserInteractions.begin(); it never
		/// sees later additions or removals.
		/// </summary>
		private class UserInteractionIterator
		{
			private void  InitBlock(UserInteraction enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public UserInteraction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private UserInteraction enclosingInstance;
			private IDataModelerUserInterface[] m_collection;
			private int m_index;
			
			public UserInteractionIterator(UserInteraction enclosingInstance, IDataModelerUserInterface[] collection)
			{
				InitBlock(enclosingInstance);
				m_collection = collection;
				m_index = 0;
			}
			
			public virtual void  advance()
			{
				m_index++;
			}
			
			public virtual bool atEnd()
			{
				// With an empty snapshot atEnd is true at once, so cancel() and update() do
				// nothing.
				return (m_index >= m_collection.Length);
			}
			
			public virtual IDataModelerUserInterface get_Renamed()
			{
				IDataModelerUserInterface retval;
				// Past the end it returns null instead of throwing.
				if (! atEnd())
					retval = m_collection[m_index];
				else
					retval = null;
				return retval;
			}
		}
		
		/// <summary>
		/// Holds the dialogs currently shown by displayGUI. The initial ArrayList capacity of 10 is
		/// not a limit; the list grows as needed.
		/// </summary>
		private class UserInteractions
		{
			private void  InitBlock(UserInteraction enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}
			public UserInteraction Enclosing_Instance
			{
				get
				{
					return enclosingInstance;
				}
				
			}
			private UserInteraction enclosingInstance;
			private ArrayList m_userInteractions;
			
			public UserInteractions(UserInteraction enclosingInstance)
			{
				InitBlock(enclosingInstance);
				m_userInteractions = new ArrayList(10);
			}
			
			public virtual void  add(IDataModelerUserInterface ui)
			{
				m_userInteractions.Add(ui);
			}
			
			public virtual void  remove(IDataModelerUserInterface ui)
			{
				SupportClass.VectorRemoveElement(m_userInteractions, ui);
			}
			
			/// <summary>
			/// Copies the current list into a new array, so callers can iterate while dialogs are
			/// added or removed.
			/// </summary>
			public virtual UserInteractionIterator begin()
			{
				IDataModelerUserInterface[] elements = new IDataModelerUserInterface[m_userInteractions.Count];
				m_userInteractions.CopyTo(elements);
				return new UserInteractionIterator(enclosingInstance, elements);
			}
		}
		
		/// <summary> First, obtain our main Rose window handle. </summary>
		static UserInteraction()
		{
			staticInit();
		}
		private static void  staticInit()
		{
			// The handle is searched for only while it is still 0; once it is found, the search is
			// not repeated.
			if (s_roseWindowHandle == 0)
			{
				System.String roseWindowName;
				try
				{
					// The caption resource depends on the host platform reported by AddInInfo; if
					// the resource is missing, the literal fallback is used.
					if (AddInInfo.ROSE_RENO.Equals(AddInInfo.queryAddInInfo().Platform))
						roseWindowName = AddInInfo.queryAddInInfo().queryResourceLoader().queryString(ResourceIDs_Fields.RAINIER_ROSE_WINDOW_CAPTION);
					else
						roseWindowName = AddInInfo.queryAddInInfo().queryResourceLoader().queryString(ResourceIDs_Fields.ROSE_WINDOW_CAPTION);
				}
				catch (MissingManifestResourceException)
				{
					roseWindowName = "Rational Rose";
				}
				
			    roseWindowName = "Rational Rose";

				System.String tempString = roseWindowName;
				Win32Api.WNDENUMPROC roseWindowFinder = new Win32Api.WNDENUMPROC(new AnonymousClassWNDENUMPROC(tempString).wndenumproc);
				// EnumWindows calls the callback once for each top-level window, in the order
				// Windows supplies, until the callback returns false.
				Win32Api.User32.EnumWindows(roseWindowFinder, 0);
			}
		}
		/// <summary>
		/// Callback object for EnumWindows that holds the caption text to look for.
		/// </summary>
		private class AnonymousClassWNDENUMPROC:Win32Api.WNDENUMPROC_Class
		{
			public AnonymousClassWNDENUMPROC(System.String roseWindowName)
			{
				InitBlock(roseWindowName);
				ep = new Win32Api.WNDENUMPROC(wndenumproc);
			}
			private void  InitBlock(System.String roseWindowName)
			{
				this.roseWindowName = roseWindowName;
			}
			private System.String roseWindowName;
			private Win32Api.WNDENUMPROC ep = null;
			
			/// <summary>
			/// Reads up to 512 characters of the window's caption. A window whose caption contains
			/// the search text as a substring becomes the shared handle.
			/// </summary>
			public override bool  wndenumproc(int hWnd, int lParam)
			{
				System.Text.StringBuilder l = new System.Text.StringBuilder(512);
				Win32Api.User32.GetWindowText(hWnd, l, l.Capacity);
				if (- 1 != System.Convert.ToString(l).IndexOf(roseWindowName))
					UserInteraction.s_roseWindowHandle = hWnd;
				// Returns false once a handle is set, which stops the enumeration, so the first
				// matching window wins.
				return (0 == UserInteraction.s_roseWindowHandle);
			}
			/// <summary>
			/// Base-class callback hook; it forwards to wndenumproc so both entry points share the
			/// same matching rule.
			/// </summary>
			protected override bool callback(int hWnd, int lParam)
			{
				return wndenumproc(hWnd, lParam);
			}
		}
	}
}
