using com.rational.rose.dm.core.collaboration.interaction.dmApplication;
using com.rational.rose.dm.core.engine;

namespace com.rational.rose.dm.core.collaboration.interaction.userCommand
{
    /// <summary> Simple command handlers that invoke single feature in the engine.  We provide these classes
    /// so that modelers can provide other command handlers w/out provisioning them
    /// with all of the contortion necessary.  Other more complex commands can
    /// extend from the command handler class.
    /// </summary>
    public class AbstractSimpleCommandHandler:CommandHandler
    {
        /// <summary>
        /// Builds one descriptor from this handler's entity type and operation and the given
        /// operands, then runs it.
        /// </summary>
        public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] dmItems, IAdditionalInvocationInfo additionalInfo)
        {
            FeatureDescriptor featureDescriptor = new FeatureDescriptor(roseApp, m_entityType, m_entityOperation);
            featureDescriptor.setOperands(dmItems);
            featureDescriptor.setAdditionalInvocationInfo(additionalInfo);
            if (m_singleThreaded)
                invokeFeatureSync(featureDescriptor);
            else
                invokeFeature(featureDescriptor);
        }

        /// <summary>
        /// Defaults to not single-threaded; both invoke paths currently run synchronously.
        /// </summary>
        protected internal AbstractSimpleCommandHandler(int entityType, int entityOperation)
            : this(entityType, entityOperation, false)
        {
        }

        protected internal AbstractSimpleCommandHandler(int entityType, int entityOperation, bool singleThreaded)
        {
            m_entityType = entityType;
            m_entityOperation = entityOperation;
            m_singleThreaded = singleThreaded;
        }

        private int m_entityType;
        private int m_entityOperation;
        private bool m_singleThreaded;
    }
    public abstract class AbstractAddCommandHandler : AbstractSimpleCommandHandler
    {
        /// <summary>
        /// With no selection passed in, the items come from the subclass's queryContext, which may
        /// itself return null.
        /// </summary>
        public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
        {
            if (roseItems == null)
                roseItems = queryContext(roseApp);
            base.invoke(roseApp, roseItems, additionalInfo);
        }

        protected internal AbstractAddCommandHandler(int entityType)
            : base(entityType, 1)
        {
        }
        protected internal abstract IDataModelerItem[] queryContext(IDataModelerApplication roseApp);
    }
    internal abstract class AbstractDeleteCommandHandler : AbstractSimpleCommandHandler
    {
        protected internal AbstractDeleteCommandHandler(int entityType)
            : base(entityType, 16, true)
        {
        }

        /// <summary>
        /// Items must be non-null here. Any interaction still holding a locked item is cancelled
        /// before the engine removes it.
        /// </summary>
        protected internal override void aboutToInvokeEngine(IFeatureDescriptorEx featureDescriptor, IUserInteractionAndControl userInteraction)
        {
            IDataModelerItem[] items = featureDescriptor.DataModelerItems;
            int count = items.Length;
            for (int i = 0; i < count; i++)
            {
                IDataModelerItem item = items[i];
                // Only locked items are checked; for them lookupUIForItem must find a list, which
                // includes this handler's own interaction.
                if (item.Locked)
                {
                    IUserInteractionAndControl[] editableUIList = lookupUIForItem(item);
                    int editableUICount = editableUIList.Length;
                    // The item is about to be deleted, so cancel every editable
                    // user interaction that holds it.
                    for (int n = 0; n < editableUICount; n++)
                    {
                        IUserInteractionAndControl editableUI = editableUIList[n];
                        editableUI.cancel();
                    }
                }
            }
        }

    }
    /// <summary> Interesting note: The functionality for edit is defined by the
    /// modeler, NOT the core engine...  As such, all edit operations
    /// use just one 'edit' command under the covers.<p>
    /// 
    /// Clients may override this command to provide customized features...
    /// </summary>
    public abstract class AbstractEditCommandHandler : AbstractSimpleCommandHandler
    {
        protected internal AbstractEditCommandHandler(int entityType)
            : base(entityType, 32)
        {
        }

        /// <summary>
        /// Unlocks every operand after the engine returns, whether the edit succeeded or not.
        /// </summary>
        protected internal override void engineInvocationComplete(IFeatureDescriptorEx featureDescriptor, IUserInteractionAndControl userInteraction)
        {
            IDataModelerItem[] items = featureDescriptor.DataModelerItems;
            int count = items.Length;
            // Unlock the edited items.
            for (int i = 0; i < count; i++)
                items[i].unlock();
        }
    }
    internal abstract class AbstractReportCommandHandler : AbstractSimpleCommandHandler
    {
        protected internal AbstractReportCommandHandler(int entityType)
            : base(entityType, 128)
        {
        }

        public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
        {
            if (roseItems == null)
                roseItems = queryContext(roseApp);
            base.invoke(roseApp, roseItems, additionalInfo);
        }

        protected internal abstract IDataModelerItem[] queryContext(IDataModelerApplication roseApp);

    }

    internal abstract class AbstractReverseEngineerCommandHandler : AbstractSimpleCommandHandler
    {
        protected internal AbstractReverseEngineerCommandHandler(int entityType)
            : base(entityType, 256, true)
        {
        }
    }
    internal abstract class AbstractSetCommandHandler : AbstractSimpleCommandHandler
    {
        protected internal AbstractSetCommandHandler(int entityType)
            : base(entityType, 4096)
        {
        }

        public override void invoke(IDataModelerApplication roseApp, IDataModelerItem[] roseItems, IAdditionalInvocationInfo additionalInfo)
        {
            if (roseItems == null)
                roseItems = queryContext(roseApp);
            base.invoke(roseApp, roseItems, additionalInfo);
        }

        protected internal abstract IDataModelerItem[] queryContext(IDataModelerApplication roseApp);

    }

    /// <summary> Interesting note: The functionality for update is defined by the
    /// modeler, NOT the core engine...  As such, all update operations
    /// use just one 'update' command under the covers.<p>
    /// 
    /// Clients may override this command to provide customized features...
    /// </summary>
    internal abstract class AbstractUpdateCommandHandler : AbstractSimpleCommandHandler
    {
        protected internal AbstractUpdateCommandHandler(int entityType)
            : base(entityType, 2048)
        {
        }

        /// <summary>
        /// Runs after the engine, so the interactions holding a locked item are refreshed with its
        /// new state.
        /// </summary>
        protected internal override void engineInvocationComplete(IFeatureDescriptorEx featureDescriptor, IUserInteractionAndControl userInteraction)
        {
            IDataModelerItem[] items = featureDescriptor.DataModelerItems;
            int count = items.Length;
            for (int i = 0; i < count; i++)
            {
                IDataModelerItem item = items[i];
                if (item.Locked)
                {
                    IUserInteractionAndControl[] editableUIList = lookupUIForItem(item);
                    int editableUICount = editableUIList.Length;
                    // We have a UI that was active while we issue the update command;
                    // this means that they wish to proceed with this update.
                    for (int n = 0; n < editableUICount; n++)
                    {
                        IUserInteractionAndControl editableUI = editableUIList[n];
                        editableUI.update();
                    }
                }
            }
        }
    }
}
