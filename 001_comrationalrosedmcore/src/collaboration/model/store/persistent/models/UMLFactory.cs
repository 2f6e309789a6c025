using com.rational.rose.dm.core.collaboration.interaction;
using com.rational.rose.dm.core.feature.invocation.construction;
using System;

namespace com.rational.rose.dm.core.collaboration.model.store.persistent.models
{
    /// <summary>
    /// This class provides a pathway for the actual manufacturing of the model components.
    /// These model components reference items in the particular underlying case tool model.  In
    /// this way, the factory is not concerned with the choice of the underlying case tool model, only
    /// that there is a pathway from it to the actual underlying components.  The present implementation
    /// is for Rose.
    /// </summary>
    public abstract class UMLFactory
    {
        protected internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory theIUMLFactory;

        /// <summary>
        /// The constructor for this class will take ANY paylod necessary for the construction
        /// of the factories.  This obviously will be different between different case toola and implementations.
        /// </summary>
        protected internal UMLFactory(IPersistentModelStoreSeed persistentModelStoreSeed) =>
            theIUMLFactory = constructPlatformSpecificUMLFactory(persistentModelStoreSeed);

        /// <summary>
        /// This method returns the UML factory for the current platform.
        /// </summary>
        virtual internal com.rational.rose.dm.core.collaboration.model.store.persistent.interfaces.uml.IUMLFactory
            constructPlatformSpecificUMLFactory(IPersistentModelStoreSeed persistentModelStoreSeed)
        {
            if (AddInInfo.queryAddInInfo().Platform == AddInInfo.ROSE_DUBLIN)
                return new com.rational.rose.dm.platform.dublin.collaboration.model.store.persistent.DublinFactory(
                    persistentModelStoreSeed);
            // On the Reno platform no factory is created and theIUMLFactory stays null. Any
            // platform other than Dublin or Reno throws.
            if (AddInInfo.queryAddInInfo().Platform == AddInInfo.ROSE_RENO) return null;
            throw new SystemException("No UML Factory Available for the Current Rose Platform!");
        }
    }
}
