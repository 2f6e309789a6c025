using com.rational.rose.dm.core.feature.invocation.construction;

namespace com.rational.rose.dm.core.feature.services.transformation
{
    /// <summary> An abstract class that defines the {@link TransformationAndSynchronizationServices} instance used by all
    /// transformation and synchronize executives.</summary>
    abstract class AbstractTransformationExecutive
    {
        /// <summary>
        /// Shared services for all transformation and synchronization executives, set once in the
        /// constructor.
        /// </summary>
        internal TransformationAndSynchronizationServices transformationAndSynchronizationServices;

        /// <summary> Constructor.</summary>
        internal AbstractTransformationExecutive(TransformationAndSynchronizationServices transformationAndSynchronizationServices)
        {
            this.transformationAndSynchronizationServices = transformationAndSynchronizationServices;
        }
    }
}
