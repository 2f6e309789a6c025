namespace com.rational.rose.dm.core.engine
{
    #region Namespace Imports


    #endregion

    /// <summary>
    /// This describes one feature request: which entity type and operation, the application, the
    /// selected items and the operands.
    /// </summary>
    public interface IFeatureDescriptor
    {
        // Entity Operation Types
        int EntityType
        {
            get;
        }

        int Operation
        {
            get;
        }

        // Returns an RoseMetaModel.IModel instance or, if not applicable, <code>null</code>.
        object RoseApplication
        {
            get;
        }

        // Returns an RoseMetaModel.IElement(IModelElement) instance(s) or, if not applicable, <code>null</code>.
        com.rational.rose.dm.core.collaboration.interaction.dmApplication.IDataModelerItem[] DataModelerItems
        {
            get;
        }

        object getOperands();

        /// <summary>
        /// This returns extra detail such as IContextChanged or IStereotypeChanged; callers test
        /// the runtime type.
        /// </summary>
        IAdditionalInvocationInfo getAdditionalInvocationInfo();
    }
}
