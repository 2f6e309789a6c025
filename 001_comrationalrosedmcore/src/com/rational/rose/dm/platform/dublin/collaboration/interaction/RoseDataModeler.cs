/*
 * Hosts the COM-visible add-in object that Rose calls on its events and routes each event into the
 * data modeler's command and menu layers. OnActivate registers this instance with
 * Rose2DMCommunicator, sets the GUI resource loaders, activates the companion communicator add-in
 * and builds the command and menu control centers kept in the fields. Each later handler wraps
 * roseApp in a new IDataModelerApplication, acts only while external event handling is enabled,
 * then cleans up the wrapper and calls performSystemCleanup. OnDeactivate tears these down in
 * reverse and releases the queued RCW stack. Failures are mostly swallowed so that Rose's event
 * completes.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Interop.Rational.RationalRose;

using com.rational.rose.dm.util.collections;
using com.rational.rose.dm.util;

using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.collaboration.interaction.userCommand;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;

using com.rational.rose.dm.core.collaboration.model.store;
using com.rational.rose.dm.core.collaboration.model.store.persistent;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml;

namespace com.rational.rose.dm.platform.dublin.collaboration.interaction
{
	[ComVisible(true), ProgIdAttribute("interaction.RoseDataModeler")]
	public class RoseDataModeler
	{
		/// <summary>
		/// Obtained in the constructor and marked as the Dublin platform; every handler uses it for
		/// the external-event flag and for cleanup after each event.
		/// </summary>
		private AddInInfo m_addInHelper;
		/// <summary>
		/// Set only in OnActivate, and only when the communicator add-in is found; otherwise this
		/// and m_menuControl stay null.
		/// </summary>
		private CommandControlCenter m_commandControl;
		private DublinMenuControlCenter m_menuControl;

		public RoseDataModeler()
		{
			this.m_addInHelper = AddInInfo.queryAddInInfo();
			this.m_addInHelper.Platform = AddInInfo.ROSE_DUBLIN;
		}

		public virtual void OnActivate(object roseApp)
		{
			try
			{
				// Registration comes first so the communicator can reach this instance;
				// OnDeactivate clears it with null.
				Rose2DMCommunicator.setRoseDataModeler(this);

				com.rational.rose.dm.util.InvalidOperationException.ResourceLoader = this.m_addInHelper.queryGuiResourceLoader();
				UserWarningException.ResourceLoader = this.m_addInHelper.queryGuiResourceLoader();

				IDataModelerApplication 
					dmApp = DataModelerApplicationFactory.queryApplication(roseApp);

				try
				{
					IDataModelerAddIn dmAddIn = dmApp
						.queryAddIn(RegistryConsts_Fields.ROSE_2_DM_COMM_TOOL_NAME);

					// Activates the companion add-in only if it is not already active.
					if (!dmAddIn.Active)
						dmAddIn.activate(true);

					//Used to get commands for the current Rose environment ...
					this.m_commandControl = CommandControlCenter
						.queryCommandControlCenter(dmApp);

					//Used to get menus for the current Rose environment ...
					this.m_menuControl = DublinMenuControlCenter
						.queryMenuControlCenter(dmApp);

					dmAddIn = null;
				}
				catch(AddInNotFoundException)
				{
					MessageBox.Show("RoseDataModeler" + " : "
						+ "Rose to DM communicator Add In doesn't seem to be present!");
				}

				// The wrapper is discarded right after use; each handler builds its own from
				// roseApp instead of keeping one across events.
				dmApp.cleanUp();
				dmApp = null;

				this.m_addInHelper.performSystemCleanup();
			}
			catch (Exception)
			{
				//ignore ...
			}
		}
		public virtual void OnAddSchema(object roseApp)
		{
			try
			{
				// When external event handling is off, the handler returns without creating a
				// wrapper or invoking anything.
				if (this.m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
				{
					IDataModelerApplication 
						dmApp = DataModelerApplicationFactory.queryApplication(roseApp);

					try
					{
						// An unavailable or unknown command is ignored, so Rose sees the event as
						// handled without error.
						this.m_commandControl.invokeCommand(CommandControlCenter.ADD_SCHEMA, dmApp);
					}
					catch (CommandNotAvailableException)
					{
						//ignore ...
					}
					catch (NoSuchCommandException)
					{
						//ignore ...
					}

					dmApp.cleanUp();
					dmApp = null;

					this.m_addInHelper.performSystemCleanup();
				}
			}
			catch (Exception)
			{
				//ignore ...
			}
		}

		public virtual void OnAddDomainPackage(object roseApp)
		{
			try
			{
				if (this.m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
				{
					IDataModelerApplication 
						dmApp = DataModelerApplicationFactory.queryApplication(roseApp);

					try
					{
						this.m_commandControl.invokeCommand(CommandControlCenter.ADD_DOMAIN_PACKAGE, dmApp);
					}
					catch (CommandNotAvailableException)
					{
						//ignore ...
					}
					catch (NoSuchCommandException)
					{
						//ignore ...
					}

					dmApp.cleanUp();
					dmApp = null;

					this.m_addInHelper.performSystemCleanup();
				}
			}
			catch (Exception)
			{
				//ignore ...
			}
		}
		public virtual void OnDeactivate(object roseApp)
		{
			try
			{
				IDataModelerApplication 
					dmApp = DataModelerApplicationFactory.queryApplication(roseApp);

				// The control centers are cleaned before the companion add-in is deactivated and
				// this instance unregistered.
				this.m_commandControl.cleanUp();
				this.m_menuControl.cleanUp();

				try
				{
					dmApp.queryAddIn(RegistryConsts_Fields.ROSE_2_DM_COMM_TOOL_NAME).activate(false);
					Rose2DMCommunicator.setRoseDataModeler(null);
				}
				catch(AddInNotFoundException)
				{
					MessageBox.Show("RoseDataModeler" + " : "
						+ "DM Communicator add-in doesn't seem to be present!");
				}

				dmApp.cleanUp();
				dmApp = null;

				// Releases the COM wrappers that getters queued with pushIntoRCWStack during the
				// session, followed by the full cleanup that the finalizer also runs.
				StackUsingQueue.releaseRCWStack();
				this.m_addInHelper.performSystemCleanup(true);
			}
			catch (Exception)
			{
				//ignore ...
			}
		}

		public virtual bool OnPropertySpecOpen(object roseApp, object roseItem)
		{
			bool doFurtherProcessing = true;

			try
			{
				if (this.m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
				{
					IDataModelerApplication
						dmApp =  DataModelerApplicationFactory.queryApplication(roseApp);

					IDataModelerItem
						dmItem = dmApp.fromRoseItem(roseItem);

					try
					{
						dmItem.edit();
					}
					catch (CommandNotAvailableException)
					{
						// A refused edit makes the method return false. Any other exception leaves
						// the result true.
						doFurtherProcessing = false;
					}

					dmItem.cleanUp();
					dmApp.cleanUp();
					dmItem = null;
					dmApp = null;

					this.m_addInHelper.performSystemCleanup();
				}
			}
			catch (Exception)
			{
				//ignore ...
			}

			return doFurtherProcessing;
		}

		public virtual void OnReverseEngineer(object roseApp)
		{
            try
            {
                if (m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
                {
                    IDataModelerApplication dmApp = DataModelerApplicationFactory.queryApplication(roseApp);

                    try
                    {
                        m_commandControl.invokeCommand(CommandControlCenter.REVERSE_ENGINEER_DATABASE, dmApp);
                    }
                    catch (CommandNotAvailableException)
                    {
                        //ignore ...
                    }
                    catch (NoSuchCommandException)
                    {
                        //ignore ...
                    }

                    dmApp.cleanUp();
                    dmApp = null;

                    m_addInHelper.performSystemCleanup();
                }
            }
            catch (Exception)
            {
                //ignore ...
            }
		}

		public virtual bool contextMenuItemSelected(object roseApp, string internalName)
		{
			if (this.m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
			{
				IDataModelerApplication
					dmApp = DataModelerApplicationFactory.queryApplication(roseApp);

				try
				{
					// The menu's internal name is first translated into a command name, then
					// invoked like the fixed commands above.
					this.m_commandControl
						.invokeCommand(this.m_menuControl
						.translateToCommandName(dmApp, internalName), dmApp);
				}
				catch (CommandNotAvailableException)
				{
					//ignore ...
				}
				catch (NoSuchCommandException)
				{
					//ignore ...
				}

				dmApp.cleanUp();
				dmApp = null;

				this.m_addInHelper.performSystemCleanup();
			}

			// Returns true whether or not a command ran.
			return true;
		}

		/// <summary>
		/// Unlike the other handlers, this one runs regardless of the external-event flag and
		/// swallows any error from the state update.
		/// </summary>
		public virtual bool enableContextMenus(object roseApp, int itemType)
		{
			IDataModelerApplication
				dmApp = DataModelerApplicationFactory.queryApplication(roseApp);

			try
			{
				this.m_menuControl.updateContextMenuState(dmApp, itemType);
			}
			catch (Exception)
			{
				//ignore ...
			}

			dmApp.cleanUp();
			dmApp = null;

			this.m_addInHelper.performSystemCleanup();

			return true;
		}

		/// <summary>
		/// The finalizer repeats the full cleanup used in OnDeactivate.
		/// </summary>
		~RoseDataModeler()
		{
			this.m_addInHelper.performSystemCleanup(true);
		}
	}
}
