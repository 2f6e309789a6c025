using System;
using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.engine;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
	
	/// <summary>
	/// DataModelers define commands they make available by implementing
	/// this abstract base class.  The implementation of 'invoke' is
	/// what actually gets called by the Rose application.
	/// </summary>
	public abstract class CommandHandler : ICommandHandler
	{
		/// <summary>
		/// Maps an item ID to every user interaction currently registered against that item, so
		/// deletes and updates can reach them.
		/// </summary>
		private class DMItemMap
		{
            private System.Collections.Hashtable m_itemMap;

			public DMItemMap()
			{
                m_itemMap = new System.Collections.Hashtable();
			}

			/// <summary>
			/// One interaction may be registered under many IDs, and the same one twice under one
			/// ID if it is added twice. A null array is ignored.
			/// </summary>
			public virtual void  add(IDataModelerItem[] items, IUserInteractionAndControl userInteraction)
			{
				if (items == null)
					return ;
				int count = items.Length;
				for (int i = 0; i < count; i++)
				{
					System.String itemID = items[i].ID;
                    System.Collections.ArrayList uiList = (System.Collections.ArrayList)m_itemMap[(System.Object)itemID];
					if (uiList == null)
					{
						// Lists are created on first use, and remove drops them when empty, so a
						// present key always has at least one entry.
						uiList = new System.Collections.ArrayList(10);
                        SupportClass.PutElement(m_itemMap, itemID, uiList);
					}
					uiList.Add(userInteraction);
				}
			}
			
			/// <summary>
			/// Returns null for a null item. An ID with no registrations has no list, so an empty
			/// array is returned.
			/// </summary>
			public virtual IUserInteractionAndControl[] lookup(IDataModelerItem item)
			{
                System.Collections.ArrayList uiVector;
				
				if (item == null)
					return null;
				uiVector = (System.Collections.ArrayList) m_itemMap[(System.Object) item.ID];
				if (uiVector == null)
					return new IUserInteractionAndControl[0];
				IUserInteractionAndControl[] uiAry = new IUserInteractionAndControl[uiVector.Count];
				uiVector.CopyTo(uiAry);
				return uiAry;
			}
			
			/// <summary>
			/// Each item must still have a list; an ID that was never added gives a null list.
			/// </summary>
			public virtual void  remove(IDataModelerItem[] items, IUserInteractionAndControl userInteraction)
			{
				if (items == null)
					return ;
				int count = items.Length;
				for (int i = 0; i < count; i++)
				{
                    System.Collections.ArrayList uiList = (System.Collections.ArrayList)m_itemMap[(System.Object)items[i].ID];
					SupportClass.VectorRemoveElement(uiList, userInteraction);
					// Removes the key once its last interaction is gone, so a later lookup of it
					// finds no list.
					if (uiList.Count == 0)
						SupportClass.HashtableRemove(m_itemMap, items[i].ID);
				}
			}
		}
		
		/// <summary> If the invocation does not involve any specific items in the repository
		/// or other additional information, then this method is invoked.<p>
		/// 
		/// Typical entry point from the Add-In menu
		/// </summary>
		/// <param name="rose">- Rational Rose application object.
		/// </param>
		public  virtual void  invoke(IDataModelerApplication roseApp)
		{
			// Cast picks the array overload; a null item array means no context items.
			invoke(roseApp, (IDataModelerItem[]) null, null);
		}
		
		/// <summary> This method will be invoked whenever the command is invoked with
		/// one item from the repository as the context.<p>
		/// 
		/// Typical entry point from the context sensitive menu
		/// </summary>
		/// <param name="rose">- Rational Rose application object.
		/// </param>
		/// <param name="roseItem">- single item which is in the repository and
		/// forms the context of this command
		/// </param>
		public  virtual void  invoke(IDataModelerApplication roseApp, IDataModelerItem roseItem)
		{

			invoke(roseApp, roseItem, null);
		}
		
		/// <summary> This method will be invoked whenever the command is invoked with
		/// multiple items selected from the repository as the context.<p>
		/// 
		/// Typical entry point from the context sensitive menu
		/// </summary>
		/// <param name="rose">- Rational Rose application object.
		/// </param>
		/// <param name="roseItems">- a collection of items which are in the repository
		/// and which form the context of this command
		/// </param>

		public  virtual void  invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems)
		{

			invoke(roseApp, roseItems, null);
		}
		
		/// <summary> This method will be invoked whenever the command is invoked with
		/// one item from the repository as the context.  In addition,
		/// some additional information is provided that clients may find
		/// useful.<p>
		/// 
		/// <b>Important Note</b>: Plugins are responsible
		/// for ensuring that proper locking protocols are being followed.
		/// For more information on this, look toward finding out about
		/// 'lock' and 'unlock' in the IDataModelerItem interface.  It's
		/// of vital importance that plugin developers get their
		/// actions to lock after the invocation is finished or begin an
		/// IUserInteraction which implements the desired behavior in
		/// commit().  Invocations will NOT be automatically
		/// locked as the Item property 'locked' suggests.  If required,
		/// the property 'doNotUnlockAfterInvocation' should be set to true.<p>
		/// 
		/// Typical entry point from the event callbacks
		/// </summary>
		/// <param name="rose">- Rational Rose application object.
		/// </param>
		/// <param name="roseItem">- single item which is in the repository and
		/// forms the context of this command
		/// </param>
		/// <param name="additionalInfo">- Additional information for this command
		/// invocation.  This parameter may be null.
		/// </param>
		///
		public virtual void  invoke(IDataModelerApplication roseApp, IDataModelerItem roseItem, IAdditionalInvocationInfo additionalInfo)
		{

            // Wraps the single item in a one-element array so every path reaches the array
            // overload.
            invoke(roseApp, new IDataModelerItem[]{roseItem}, additionalInfo);
		}
		
		/// <summary> This method will be invoked whenever the command is invoked with
		/// a collection of items selected from the repository as the context.
		/// In addition, some additional information is provided that clients
		/// may find useful.<p>
		/// 
		/// <b>Important Note</b>: Plugins are responsible
		/// for ensuring that proper locking protocols are being followed.
		/// For more information on this, look toward finding out about
		/// 'Lock' and 'UnLock' in the IDataModelerItem interface.  It's
		/// of vital importance that plugin developers get their
		/// actions to lock after the invocation is finished or begin an
		/// IUserInteraction which implements the desired behavior in
		/// commit().  Invocations will NOT be automatically
		/// locked as the Item property 'locked' suggests.  If required,
		/// the property 'doNotUnlockAfterInvocation' should be set to true.
		/// 
		/// Typical entry point from the event callbacks
		/// </summary>
		/// <param name="rose">- Rational Rose application object.
		/// </param>
		/// <param name="roseItems">- a collection of items which are in the repository
		/// and which form the context of this command
		/// </param>
		/// <param name="additionalInfo">- Additional information for this command
		/// invocation.  This parameter may be null.
		/// </param>
		///
		public  virtual void  invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
		{

		}
		
		protected internal  virtual void  aboutToInvokeEngine(IFeatureDescriptorEx featureDescriptor, IUserInteractionAndControl userInteraction)
		{
		}
		
		protected internal virtual void  engineInvocationComplete(IFeatureDescriptorEx featureDescriptor, IUserInteractionAndControl userInteraction)
		{
		}
		
        /// <summary>
        /// Runs on the calling thread, exactly as invokeFeatureSync does, so the single-threaded
        /// flag does not change behaviour.
        /// </summary>
        protected internal void invokeFeature(IFeatureDescriptorEx featureDescriptor)
		{
            this.invokeFeatureSync(featureDescriptor);
		}

        protected internal void invokeFeatureSync(IFeatureDescriptorEx featureDescriptor)
        {
            // A new interaction per invocation; it is registered under every operand ID before the
            // engine starts, so aboutToInvokeEngine can look them up.
            IUserInteractionAndControl userInteraction = new UserInteraction(featureDescriptor);
            IDataModelerItem[] items = featureDescriptor.DataModelerItems;

            s_dmItemMap.add(items, userInteraction);
            executeEngine(featureDescriptor, userInteraction);
        }
		
		protected internal virtual IUserInteractionAndControl[] lookupUIForItem(com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem item)
		{
			return s_dmItemMap.lookup(item);
		}
			
		// Call IFeatureExecutor.invoke() here
		private  void  executeEngine(IFeatureDescriptorEx featureDescriptor, IUserInteractionAndControl userInteraction)
		{
			aboutToInvokeEngine(featureDescriptor, userInteraction);
			IFeatureExecutor engine = null;
			try
			{
				// The first call's result is discarded.
				AddInInfo.queryAddInInfo();
				engine = (IFeatureExecutor) AddInInfo.queryRoseEngine();
				// Any exception other than unsupported functionality is reported and not rethrown,
				// so unregistration and cleanup below still run.
				engine.invoke(featureDescriptor, userInteraction, AddInInfo.queryAddInInfo().queryInteractionEvents());
			}
			catch (com.rational.rose.dm.util.UnsupportedFunctionalityException)
			{
				System.String errorMess;
				try
				{
					// Localized format string with the feature descriptor as argument {0}; the
					// fixed English text is used when the resource is missing.
					System.String fmt = AddInInfo.queryAddInInfo().queryResourceLoader().queryString(ResourceIDs_Fields.UNSUPPORTED_FUNCTIONALITY);
                    System.String[] args = { featureDescriptor.ToString() };
					errorMess = System.String.Format(fmt, args);
				}
                catch (System.Resources.MissingManifestResourceException) 
                {
		            errorMess =  "This functionality (" + featureDescriptor + ") is not currently supported.";
                }
				UserInteraction.displayMessage(errorMess);
				userInteraction.writeLogMessage(errorMess);
			}
			catch (System.Exception e)
			{
				UserInteraction.displayMessage(e.Message);
				userInteraction.writeLogMessage(e.Message);
			}
			
			// Remove the registration of userInteraction with any items it may have locked.
			IDataModelerItem[] items = featureDescriptor.DataModelerItems;
			// Runs on both success and failure; skipping it leaves stale entries that later
			// deletes or updates would cancel or refresh.
			s_dmItemMap.remove(items, userInteraction);
		
			// Hook runs after unregistration, so lookups from it no longer include this
			// interaction.
			engineInvocationComplete(featureDescriptor, userInteraction);
			userInteraction.cleanup();
			userInteraction = null;
			engine = null;
		}
				
		/// <summary>
		/// Static, so registrations are shared by every handler instance and command type.
		/// </summary>
		private static DMItemMap s_dmItemMap = new DMItemMap();
	}
}
