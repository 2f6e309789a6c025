/*
 * Runs a requested data-modeler feature and answers element-classification questions, building a
 * persistent-model-store seed from the Rose application for each request. invoke clears the shared
 * static table, schema and message fields. It then passes an action context, a seed carrying the
 * descriptor's items and an event controller, and a user-interaction connection to the
 * three-argument invoke overload, and routes any failure by exception type. Every failure path
 * turns external event handling back on if it is off. Only exceptions other than null references
 * and dogma exceptions are rethrown, wrapped in UnsupportedFunctionalityException.
 */
using System;

using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.feature.invocation.construction;
using com.rational.rose.dm.util;
using com.rational.rose.dm.core.user.messageID;

namespace com.rational.rose.dm.core.engine
{
    public class RoseDataModelerEngine : AbstractRoseDataModelerEngine, IFeatureExecutor, IRoseDataModelerEngine, IRoseElementIdentifier
    {
        /// <summary>
        /// These statics are shared by every instance and thread; invoke nulls them before each
        /// run, so a non-null value later means something assigned it since that reset.
        /// </summary>
        public static String MyTable = null;
        public static String MySchema = null;
        public static String msg = null;
        public RoseDataModelerEngine()
        {

        }

        public virtual void invoke(IFeatureDescriptor featureDescriptor, IUserInteraction userInteraction, IInteractionEvents interactionEvents)
        {
            IUserInteractionConnection userInteractionConnection = createUserInteractionConnection(userInteraction);

            try
            {
                MyTable = null;
                MySchema = null;
                msg = null;

                invoke(
                    createActionContext(featureDescriptor),
                    createPersistentModelStoreSeed(featureDescriptor, interactionEvents),
                    userInteractionConnection);
                // Only the pair entity type 11, operation 64 logs the collected message, which may
                // still be null here; because this call sits inside the try, an exception from
                // writeLogMessage also reaches the handlers below.
                if (featureDescriptor.EntityType == 11 && featureDescriptor.Operation == 64)
                    userInteraction.writeLogMessage(msg);
            }
            catch (NullReferenceException e)
            {
                // The extra error line is written only for that same pair and only when both table
                // and schema names were recorded; any earlier message is logged first because msg
                // is overwritten next.
                if (featureDescriptor.EntityType == 11 && featureDescriptor.Operation == 64 && MyTable != null && MySchema != null)
                {
                    if (msg != null)
                        userInteraction.writeLogMessage(msg);
                    msg = "Error in ForwardEngineering: The parent '" + MySchema + "' containing the table '" + MyTable + "' is not a valid DM element.";
                    userInteraction.writeLogMessage(msg);
                }
                // Null references are swallowed: after cleanup, invoke returns normally to its
                // caller.
                squelchException(e, userInteraction, interactionEvents);
            }
            catch (RoseDataModelerEngineDogmaException dogmaException)
            {
                handleRoseDataModelerEngineDogmaException(
                    dogmaException,
                    userInteractionConnection,
                    interactionEvents);
            }
            catch (Exception throwable)
            {
                // This clause catches whatever the clauses above do not; C# requires the more
                // specific clauses to come first. The caller then sees an
                // UnsupportedFunctionalityException thrown from this catch block.
                handleException(throwable, userInteraction, interactionEvents);
            }
        }

        /**
         *@see com.rational.rose.dm.core.engine.IRoseElementIdentifier#identifyRoseElement(Object)
         */
        public virtual int identifyRoseElement(object roseElement, object roseApplication)
        {
            IPersistentModelStoreSeed persistentModelStoreSeed = createPersistentModelStoreSeed(roseApplication);
            return getEntityType(roseElement, persistentModelStoreSeed);
        }

        /**
         *@see com.rational.rose.dm.core.engine.IRoseElementIdentifier#identifyRoseElement(Object, Object)
         */
        public virtual int identifyRoseElement(object roseElement, object roseApplication, object roseElementParent)
        {
            IPersistentModelStoreSeed persistentModelStoreSeed = createPersistentModelStoreSeed(roseApplication);
            // Unlike the two-argument overload, this one gives the seed the element and its parent
            // as removed object and owner before classification.
            persistentModelStoreSeed.RemovedObject = roseElement;
            persistentModelStoreSeed.RemovedObjectOwner = roseElementParent;
            return getEntityType(roseElement, persistentModelStoreSeed);
        }

        /**
         *@see com.rational.rose.dm.core.engine.IRoseElementIdentifier#isIdentifyingRelationship(Object, Object)
         */
        public virtual bool isIdentifyingRelationship(object roseElement, object roseApplication)
        {
            IPersistentModelStoreSeed persistentModelStoreSeed = createPersistentModelStoreSeed(roseApplication);
            return base.isIdentifyingRelationship(roseElement, persistentModelStoreSeed);
        }

        public virtual bool isViewDependency(object roseElement, object roseApplication)
        {
            IPersistentModelStoreSeed persistentModelStoreSeed = createPersistentModelStoreSeed(roseApplication);
            // The answer comes from whether the view dependency's end items are data-model
            // elements, not from a separate type test.
            return areViewDependencyEndItemsDataModelElements(roseElement, persistentModelStoreSeed);
        }

        private IActionContext createActionContext(IFeatureDescriptor featureDescriptor)
        {
            return new ActionContext(featureDescriptor.EntityType, featureDescriptor.Operation, featureDescriptor.getAdditionalInvocationInfo());
        }

        /// <summary>
        /// Seeds for feature runs carry the descriptor's DataModelerItems and an event controller
        /// over interactionEvents; the public single-argument version below holds only the Rose
        /// application and is virtual, so a subclass can supply the seed used by the identification
        /// methods.
        /// </summary>
        private IPersistentModelStoreSeed createPersistentModelStoreSeed(IFeatureDescriptor featureDescriptor, IInteractionEvents interactionEvents)
        {
            return
                new PersistentModelStoreSeed(
                    featureDescriptor.RoseApplication,
                    featureDescriptor.DataModelerItems,
                    createInteractionEventController(interactionEvents));
        }

        public virtual IPersistentModelStoreSeed createPersistentModelStoreSeed(object roseApplication)
        {
            return new PersistentModelStoreSeed(roseApplication);
        }

        private IUserInteractionConnection createUserInteractionConnection(IUserInteraction userInteraction)
        {
            return new UserInteractionConnection(userInteraction);
        }

        private IInteractionEventController createInteractionEventController(IInteractionEvents interactionEvents)
        {
            return new InteractionEventController(interactionEvents);
        }

        private void handleException(Exception throwable, IUserInteraction userInteraction, IInteractionEvents interactionEvents)
        {
            userInteraction.writeLogMessage("Exception Message: " + throwable.Message);
            outputStackToLog(throwable, userInteraction);
            performExceptionCleanup(interactionEvents);
            // The original exception becomes the argument of the new one, so its details travel
            // with the rethrow.
            throw new UnsupportedFunctionalityException(throwable);
        }

        private void squelchException(Exception throwable, IUserInteraction userInteraction, IInteractionEvents interactionEvents)
        {
            outputStackToLog(throwable, userInteraction);
            performExceptionCleanup(interactionEvents);
        }

        private void handleRoseDataModelerEngineDogmaException(RoseDataModelerEngineDogmaException roseDataModelerDogmaException, IUserInteractionConnection userInteractionConnection, IInteractionEvents interactionEvents)
        {
            // Only CrossModelRelationshipException shows a warning; other dogma exceptions get
            // cleanup alone, and none is rethrown.
            if (roseDataModelerDogmaException is CrossModelRelationshipException)
            {
                userInteractionConnection.showWarning(EditingMessageID_Fields.CROSS_MODEL_RELATIONSHIP_DOGMA_VIOLATION);
            }
            performExceptionCleanup(interactionEvents);
        }

        private void outputStackToLog(Exception throwable, IUserInteraction userInteraction)
        {
        }

        private void performExceptionCleanup(IInteractionEvents interactionEvents)
        {
            // Every failure path ends here, so a failed feature does not leave external event
            // handling disabled; it is re-enabled only when currently off.
            if (!interactionEvents.ExternalEventHandlingEnabled)
            {
                interactionEvents.enableExternalEventHandling();
            }
        }
    }
}
