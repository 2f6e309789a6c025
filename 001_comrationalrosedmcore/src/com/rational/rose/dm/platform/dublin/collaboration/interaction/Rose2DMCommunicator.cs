/*
 * Receives Rational Rose add-in events and relays them to the data modeler. Activation and
 * deactivation manage the add-in's own lifetime, while element creation, modification, deletion,
 * model opening and context-menu events reach the data modeler through application and item
 * wrappers built from the Rose application object. The model handlers act only when the static
 * data modeler set by setRoseDataModeler is present and the add-in helper reports external event
 * handling enabled; they then call cleanUp on their wrappers and ask the helper for a system
 * cleanup. OnPrepareToDelete and OnDeletedModelElementEx share the view-delete flag, so
 * prepare-to-delete events that arrive while a view deletion is open are skipped.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Application = System.Windows.Forms.Application;

using COM=com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using Dublin=com.rational.rose.dm.platform.dublin.collaboration.interaction.dmApplication;
using AddInInfo=com.rational.rose.dm.core.collaboration.interaction.AddInInfo;
using UI=com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using uiUtil=com.rational.rose.dm.util.Constants_Fields;
using com.rational.rose.dm.util.collections;

using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.engine;
using com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.data;


namespace com.rational.rose.dm.platform.dublin.collaboration.interaction
{
    /// Facilitates communications between Rational Rose and Rose DataModeler.
    /// Contains lightweight Rose event handlers.
    /// 
    /// Rational Rose loads this <code>GenericAddIn</code> <code>Rose2DataModelerCommunicator</code>
    /// as its <code>Rose2DMCommunicator</code> addin helper
    ///  
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.ProgId("interaction.Rose2DMCommunicator")]
    public class Rose2DMCommunicator
    {
        /// <summary>
        /// Gets the add-in helper from AddInInfo.queryAddInInfo and tags it with the Dublin
        /// platform; both delete flags start cleared, so the first prepare-to-delete event is
        /// processed.
        /// </summary>
        public Rose2DMCommunicator()
        {
            m_addInHelper = AddInInfo.queryAddInInfo();
            m_addInHelper.Platform = AddInInfo.ROSE_DUBLIN;
            m_processingViewDelete = false;
            m_processingTableDelete = false;
        }

        #region Event listeners

        /// <summary>
        /// "OnActivate" event listener. 
        /// </summary>
        /// <param name="roseApp">theApp object</param>
        public virtual void OnActivate(object roseApp)
        {
            if (roseApp == null)
                return;

            COM.IDataModelerApplication dmApp = null;
            try
            {
                // The data modeler add-in is looked up by its registered tool name. When it is
                // inactive, the communicator add-in is deactivated as well and the wrapper stack
                // kept by StackUsingQueue is released.
                dmApp = COM.DataModelerApplicationFactory.queryApplication(roseApp);
                UI.IDataModelerAddIn dmAddIn = dmApp.queryAddIn(RegistryConsts_Fields.DATA_MODELER_TOOL_NAME);
                if (!dmAddIn.Active)
                {
                    //Deactivate Rose 2 DataModeler Communicator
                    dmApp.queryAddIn(RegistryConsts_Fields.ROSE_2_DM_COMM_TOOL_NAME).activate(false);
                    StackUsingQueue.releaseRCWStack();
                }

                // This cleanup runs whether or not deactivation happened. The true argument to
                // performSystemCleanup is used here, in OnDeactivate and in the finalizer, while
                // the model handlers call it without arguments.
                dmApp.cleanUp();
                dmAddIn = null;
                dmApp = null;
                m_addInHelper.performSystemCleanup(true);
            }
            catch (System.Exception e)
            {
                // Any failure, including a missing data modeler add-in, is shown in a message box
                // and the communicator then tries to deactivate itself; if the application lookup
                // itself failed, dmApp is still null and no deactivation is attempted.
                MessageBox.Show("Rose2DMCommunicator throws:" + e.Message + "...Deactivating!");
                if (dmApp != null)
                {
                    // A missing communicator add-in at this point is ignored, so the handler ends
                    // without raising a second error.
                    try
                    {
                        // For any reason, dataModeler not activated, deactivate Rose2DMCommunicator
                        dmApp.queryAddIn(RegistryConsts_Fields.ROSE_2_DM_COMM_TOOL_NAME).activate(false);
                    }
                    catch (UI.AddInNotFoundException)
                    {
                    }
                    dmApp = null;
                }
            }
        }

        public virtual void OnDeactivate(object roseApp)
        {
            if (roseApp == null)
                return;

            try
            {
                // The Rose application wrapper is released repeatedly until the returned count is
                // no longer positive; errors from that release are swallowed so that the helper
                // cleanup below still runs.
                try
                {
                    while (com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(roseApp) > 0) ;
                }
                catch (System.Exception)
                {
                }

                roseApp = null;
                m_addInHelper.performSystemCleanup(true);
            }
            catch (System.Exception)
            {
            }
        }

        public virtual void OnDeletedModelElementEx(object roseApp, object roseItem, object parentContext)
        {
            if (roseApp == null || roseItem == null || parentContext == null)
                return;

            // Work is done only when a data modeler has been registered and external event
            // handling is on; in the other branch the parameters are merely cleared and nothing is
            // sent to the data modeler.
            if (s_dataModeler != null
                && m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
            {
                try
                {
                    COM.IDataModelerApplication dmApp = COM.DataModelerApplicationFactory.queryApplication(roseApp);
                    COM.IDataModelerItem dmItem = dmApp.fromRoseItem(roseItem);

                    // Closes the deletion bracket opened by OnPrepareToDelete: a deleted view
                    // clears the view flag, so later prepare-to-delete events are handled again,
                    // and a deleted table or schema clears the table flag.
                    if (dmItem.View)
                        /*
                         * If the DM view package containing diagram is deleted, then
                         * delete the diagram as well. Otherwise, we would get annoying
                         * complication when this package is to be inserted back. This
                         * is due to Rose's behavior of deleting diagrams has both package reference
                         * and class package reference in it.
                         */
                        m_processingViewDelete = false;
                    else if (dmItem.Table || dmItem.Schema)
                        m_processingTableDelete = false;
                    else
                        parentContext = null;


                    // Wrappers are cleaned up only on the success path; an exception from the
                    // lookup or the checks skips them, but the system cleanup below still runs.
                    dmItem.cleanUp();
                    dmApp.cleanUp();
                    dmApp = null;
                    dmItem = null;
                }
                catch (System.Exception)
                {
                }
                m_addInHelper.performSystemCleanup();
            }
            else
            {
                roseApp = null;
                roseItem = null;
                parentContext = null;
            }
        }

        public virtual System.Boolean OnEnableContextMenuItems(System.Object roseApp, int itemType)
        {
            if (roseApp == null)
                return false;

            bool result = false;
            // Returns false when no data modeler is registered or the call throws; the exception
            // goes to debug output with its stack trace instead of being shown to the user.
            try
            {
                if (s_dataModeler != null)
                    result = s_dataModeler.enableContextMenus(roseApp, itemType);
            }
            catch (System.Exception e)
            {
                System.Diagnostics.Debug.WriteLine("Dublin DataModeler Error:Rose2DataModelerCommunicator::" +
                        "OnEnableContextMenuItems::" + e.Message + "\n" +
                        "                                 ." + e.StackTrace);
            }
            return result;
        }

        public virtual void OnModifiedModelElement(object roseApp, object roseItem, int reason)
        {
            if (roseApp == null || roseItem == null)
                return;

            // Forwards with a null context, so the reason code is translated without any extra
            // context.
            OnModifiedModelElementEx(roseApp, roseItem, reason, null);
        }

        public virtual void OnModifiedModelElementEx(object roseApp, object roseItem, int reason, object context)
        {
            if (roseApp == null || roseItem == null)
                return;

            if (s_dataModeler != null
                && m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
            {
                COM.IDataModelerApplication dmApp = null;
                COM.IDataModelerItem dmItem = null;
                IAdditionalInvocationInfo addedInfo = null;

                try
                {
                    dmApp = COM.DataModelerApplicationFactory.queryApplication(roseApp);
                    dmItem = dmApp.fromRoseItem(roseItem);

                    // Only items that report DataModelerItem are updated; the application
                    // translates the Rose reason code and the context into invocation info, which
                    // the item's update consumes.
                    if (dmItem.DataModelerItem)
                    {
                        addedInfo = dmApp.translateModifyReasonCode(reason, context);
                        dmItem.update(addedInfo);
                    }
                    else if (context != null)
                        context = null;
                }
                catch (System.Exception e)
                {
                    System.Diagnostics.Debug.WriteLine("Dublin DataModeler Error:Rose2DataModelerCommunicator::" +
                        "OnModifiedModelElementEx::" + e.Message + "\n" +
                        "                                 ." + e.StackTrace);
                }
                // If queryApplication or fromRoseItem threw, dmItem or dmApp is still null here,
                // so each is cleaned up only when it was obtained.
                if (dmItem != null)
                    dmItem.cleanUp();
                if (dmApp != null)
                    dmApp.cleanUp();

                addedInfo = null;
                dmItem = null;
                dmApp = null;

                m_addInHelper.performSystemCleanup();
            }
            else
            {
                if (context != null)
                    context = null;
                roseApp = null;
                roseItem = null;
            }
        }

        public virtual void OnNewModelElement(object roseApp, object roseItem)
        {
            if (roseApp == null || roseItem == null)
                return;

            if (s_dataModeler != null
                && m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
            {
                try
                {
                    COM.IDataModelerApplication dmApp = COM.DataModelerApplicationFactory.queryApplication(roseApp);
                    COM.IDataModelerItem dmItem = dmApp.fromRoseItem(roseItem);

                    /*
                     * Check if the item already has a unique id assigned,
                     * this would happen when the item is copy-and-pasted or saveas
                     * 
                     * Only add item to dm, if it has not been assigned to a name 
                     * by the dm
                     */

                    if (dmItem.DataModelerItem && !dmItem.hasDataModelerAssignedName())
                        dmItem.add();

                    dmItem.cleanUp();
                    dmApp.cleanUp();
                    dmItem = null;
                    dmApp = null;
                }
                catch (System.Exception)
                {
                }
                // Runs even when the lookup or add threw, because the catch above is empty.
                m_addInHelper.performSystemCleanup();
            }
            else
            {
                roseApp = null;
                roseItem = null;
            }
        }

        public virtual void OnPrepareToDelete(object roseApp, object roseItem)
        {
            if (roseApp == null || roseItem == null)
                return;
            if (s_dataModeler != null
                && m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
            {
                // While the view flag is set, which happens after an earlier call hit a view and
                // lasts until OnDeletedModelElementEx sees a view, the data modeler is not
                // consulted for any item and only the system cleanup runs.
                if (!m_processingViewDelete)
                {
                    try
                    {
                        COM.IDataModelerApplication dmApp = COM.DataModelerApplicationFactory.queryApplication(roseApp);
                        COM.IDataModelerItem dmItem = dmApp.fromRoseItem(roseItem);
                        // Items that are not data modeler items are ignored. A view only raises
                        // the view flag and a table or schema only raises the table flag; every
                        // other data modeler item is deleted from the data modeler at once, with
                        // its parent passed to delete.
                        if (dmItem.DataModelerItem)
                        {
                            if (dmItem.View)
                                /*
                                 * If the DM view package containing diagram is deleted, then
                                 * delete the diagram as well. Otherwise, we would get annoying
                                 * complication when this package is to be inserted back. This
                                 * is due to Rose's behavior of deleting diagrams has both package reference
                                 * and class package reference in it.
                                 */
                                m_processingViewDelete = true;
                            else if (dmItem.Table || dmItem.Schema)
                                m_processingTableDelete = true;
                            else
                                dmItem.delete(dmItem.Parent);
                        }
                        dmItem.cleanUp();
                        dmApp.cleanUp();
                        dmItem = null;
                        dmApp = null;
                    }
                    catch (System.Exception)
                    {
                    }
                }

                m_addInHelper.performSystemCleanup();
            }
            else
            {
                roseApp = null;
                roseItem = null;
            }
        }

        public virtual System.Boolean OnSelectedContextMenuItem(System.Object roseApp, System.String internalName)
        {
            if (roseApp == null)
                return false;

            // Exceptions are swallowed silently here, unlike in OnEnableContextMenuItems, and the
            // result falls back to false.
            bool result = false;
            try
            {
                if (s_dataModeler != null)
                    result = s_dataModeler.contextMenuItemSelected(roseApp, internalName);
            }
            catch (System.Exception)
            {
            }
            return result;
        }

        public virtual void OnOpenModel(object roseApp)
        {
            if (roseApp == null)
                return;

            if (s_dataModeler != null
                && m_addInHelper.queryInteractionEvents().ExternalEventHandlingEnabled)
            {
                COM.IDataModelerApplication dmApp = null;
                IAdditionalInvocationInfo addedInfo = null;

                Microsoft.Win32.RegistryKey preferencesKey;
                // The ForceSave preference is read from the current user's Rose registry key. It
                // is on only when the value is the text Yes in any letter case, for example yes or
                // YES; a missing key or value leaves it off. A value of another type makes the
                // string cast throw, and because this happens before the try block, that exception
                // leaves the handler.
                preferencesKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Rational Software\Rose\Rose");
                bool boolForceSave = false;

                if (preferencesKey != null)
                {
                    String forceSave = (String)preferencesKey.GetValue("ForceSave");

                    String states = "Yes";

                    if (forceSave != null)
                    {

                        if (forceSave.ToUpper().Equals(states.ToUpper()))
                            boolForceSave = true;
                    }

                }


				//OLE Automation hangs on the next line.

                try
                {
                    // Any exception in this block ends the pass silently, so categories after the
                    // one that failed are not processed.
                    dmApp = COM.DataModelerApplicationFactory.queryApplication(roseApp);
                    UI.IDataModelerModel dmModel = dmApp.queryActiveModel();
                    Interop.Rational.RationalRose.IRoseModel rModel =
                    (Interop.Rational.RationalRose.IRoseModel)dmModel.toRoseModel();

                    // Models with a petal version of 50 or lower have their key lists converted to
                    // dependencies, but only when ForceSave is on; a version 50 model with
                    // ForceSave off is left unchanged. Rose collections are indexed from 1 to
                    // Count inclusive.
                    if ((rModel.PetalVersion <= 50) && (boolForceSave))
                    {

                        Interop.Rational.RationalRose.IRoseClassCollection classCollection = rModel.GetAllClasses();
                        Interop.Rational.RationalRose.IRoseClass rclass = null;
                        for (short classCounter = 1; classCounter <= classCollection.Count; classCounter++)
                        {
                            rclass = classCollection.GetAt(classCounter);

                            ConvertKeyListToDep(rclass);

                            com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rclass);
                            rclass = null;
                        }
                        com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(classCollection);
                        classCollection = null;
                    }

                    //Code to convert previously created category packages without 
                    //proper set tags

                    Interop.Rational.RationalRose.IRoseCategoryCollection rCategoryCol =
                    rModel.GetAllCategories();

                    System.Console.Out.WriteLine(rCategoryCol.Count);
                    // Every category is visited. Controlled categories with an old petal version
                    // get the same class conversion as the model, again only under ForceSave, and
                    // each category wrapper is released at the end of its pass.
                    for (short catCount = 1; catCount <= rCategoryCol.Count; catCount++)
                    {
                        Interop.Rational.RationalRose.IRoseCategory rCategory =
                        rCategoryCol.GetAt(catCount);

                        if (rCategory.IsControlled())
                        {
                            if (rCategory.PetalVersion <= 50)
                            {
                                if (boolForceSave)
                                {

                                    System.Console.Out.WriteLine(rCategory.PetalVersion);
                                    Interop.Rational.RationalRose.IRoseClassCollection classCollection =
                                    rCategory.GetAllClasses();

                                    Interop.Rational.RationalRose.IRoseClass rclass = null;
                                    for (short classCounter = 1; classCounter <= classCollection.Count; classCounter++)
                                    {
                                        rclass = classCollection.GetAt(classCounter);
                                        ConvertKeyListToDep(rclass);
                                        com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rclass);
                                        rclass = null;
                                    }
                                    com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(classCollection);
                                    classCollection = null;
                                }
                            }
                        }
                        // A category whose stereotype is Schema, compared without case, receives
                        // the name-shortening property set to TRUE when the property is missing;
                        // an existing property keeps its value and only its wrapper is released.
                        if (rCategory.Stereotype.ToUpper().Equals("Schema".ToUpper()))
                        {
                            Interop.Rational.RationalRose.IRoseProperty tagsetProperty =
                                rCategory.FindProperty(uiUtil.str_ToolName, Tags_Fields.ShortenNameEngine);
                            if (tagsetProperty == null)
                                rCategory.CreateProperty(uiUtil.str_ToolName, Tags_Fields.ShortenNameEngine, "TRUE", "Boolean");
                            else
                            {
                                com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(tagsetProperty);
                                tagsetProperty = null;
                            }
                        }
                        com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rCategory);
                        rCategory = null;
                    }
                    com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(rCategoryCol);
                    rCategoryCol = null;
                }
                catch (System.Exception)
                {
                }
                // If queryApplication threw, dmApp is null here and is not cleaned up.
                if (dmApp != null)
                    dmApp.cleanUp();
                addedInfo = null;
                dmApp = null;
                m_addInHelper.performSystemCleanup();
            }
            else
                roseApp = null;
       }
 
        #endregion

        /// <summary>
        /// Stores the data modeler in a static field shared by every communicator instance. Until
        /// it is called, the model handlers do no data modeler work and the context-menu handlers
        /// return false.
        /// </summary>
        public static void setRoseDataModeler(RoseDataModeler dataModeler)
        {
            s_dataModeler = dataModeler;
        }

        /// Performs final cleanup.
        ~Rose2DMCommunicator()
        {
            // Runs on the finalizer thread at garbage collection, using the same cleanup argument
            // as OnActivate and OnDeactivate.
            m_addInHelper.performSystemCleanup(true);
        }

        /// <summary>
        /// Turns the comma-separated KeyList property of each operation into dependencies from the
        /// operation to the listed attributes, then rewrites KeyList so it holds only the IDs that
        /// resolved to attributes of this class. For example, a KeyList of A,B,C where only A and C
        /// are unique IDs of the class's attributes becomes A,C, and A and C each gain a dependency
        /// unless one with that supplier already exists.
        /// </summary>
        private void ConvertKeyListToDep(Interop.Rational.RationalRose.IRoseClass cls)
        {
            Interop.Rational.RationalRose.IRoseOperationCollection Operations = null;
            Interop.Rational.RationalRose.IRoseOperation Operation = null;

            Interop.Rational.RationalRose.IRoseAttributeCollection AttCol = null;
            Interop.Rational.RationalRose.IRoseAttribute Attribute = null;

            string strKeyList = "";

            string strAtt = "";

            Operations = cls.Operations;

            for (short i = 1; i <= Operations.Count; ++i)
            {
                Operation = Operations.GetAt(i);

                strKeyList = Operation.GetPropertyValue(uiUtil.str_ToolName, "KeyList");
                strAtt = "";

                SupportClass.Tokenizer var_st = new SupportClass.Tokenizer(strKeyList, ",");
                int tokenCount = var_st.Count;
                string[] tokens = new string[tokenCount];

                try
                {
                    for (int j = 0; j < tokenCount; j++)
                    {
                        tokens[j] = var_st.NextToken();
                        // The attribute collection is fetched and released once per token, and the
                        // lookup is by the token as a unique ID.
                        AttCol = cls.Attributes;
                        Attribute = AttCol.GetWithUniqueID(tokens[j]);
                        if (Attribute != null)
                        {
                            Interop.Rational.RationalRose.RoseDependencyRelationCollection depCol = Operation.GetDependencies();
                            Interop.Rational.RationalRose.RoseDependencyRelation dependency;
                            bool notFound = true;

                            // Existing dependencies are scanned for a supplier with the same
                            // unique ID, ignoring case, so repeated conversions do not add a
                            // second dependency to the same attribute.
                            for (short depIdx = 1; depIdx <= depCol.Count; depIdx++)
                            {
                                dependency = depCol.GetAt(depIdx);
                                Interop.Rational.RationalRose.RoseItem supplier = dependency.GetSupplier();
                                if (supplier != null && supplier.GetUniqueID().ToUpper().Equals(tokens[j].ToUpper()))
                                {
                                    notFound = false;
                                    break;
                                }
                            }

                            if (notFound)
                                Operation.AddDependency("", (Interop.Rational.RationalRose.RoseAttribute)Attribute);

                            // Resolved IDs are joined with commas in their KeyList order;
                            // unresolved tokens are dropped.
                            if (strAtt.Length != 0)
                                strAtt += ",";
                            strAtt += tokens[j];

                            com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(Attribute);
                            Attribute = null;
                        }
                        com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(AttCol);
                        AttCol = null;
                    }

                    // KeyList is written only after the whole token loop finishes. An
                    // IndexOutOfRangeException skips the rewrite for this operation, is printed to
                    // the console, and the loop moves on to the next operation.
                    Operation.OverrideProperty(uiUtil.str_ToolName, "KeyList", strAtt);
                }
                catch (IndexOutOfRangeException excep)
                {
                    System.Console.Out.Write(excep.ToString());
                }

                com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(Operation);
                Operation = null;
            }
            com.rational.rose.dm.util.collections.RCWRelease.releaseComObject(Operations);
            Operations = null;
        }


        private AddInInfo m_addInHelper;
        private static RoseDataModeler s_dataModeler = null;


        private bool m_processingViewDelete;
        private bool m_processingTableDelete;
    }
}
