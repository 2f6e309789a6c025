/*
 * Wizard-side settings and actions for comparing a source data model with a target object model:
 * inclusion flags, destination and mapped packages, and the difference items. The work ends in
 * commitCompare or commitCompareAndDiff, both of which take an IStatusCallback and return a bool.
 */
namespace com.rational.rose.dm.core.feature.invocation.construction
{
    #region Namespace Imports


    #endregion

    public interface ICompareModelWizardInteraction : IWizardInteractionAdvisor
    {
        /// <summary>
        /// Write-only; its value is read back through hasCommentsIncluded, just as
        /// PrimaryKeysIncluded is read through hasPrimaryKeysIncluded.
        /// </summary>
        bool CommentsIncluded
        {
            set;
        }

        com.rational.rose.dm.core.collaboration.model.core.@extension.compare.ITransformationDifferenceItem[] TransformDiffItems
        {
            get;
            set;
        }

        bool Execute
        {
            get;
            set;
        }

        string TargetObjectModelName
        {
            get;
        }

        string SourceDataModelName
        {
            get;
        }

        IObjectModelPackage DestinationPackage
        {
            get;
            set;
        }

        bool PrimaryKeysIncluded
        {
            set;
        }

        /// <summary>
        /// Write-only; nothing on this interface reads the mapped UID back.
        /// </summary>
        string MappedObjectModelUID
        {
            set;
        }

        IObjectModelPackage MappedPackage
        {
            get;
            set;
        }

        string ModelName
        {
            get;
        }

        bool hasCommentsIncluded();

        bool commitCompare(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback);

        bool commitCompareAndDiff(com.rational.rose.dm.core.collaboration.interaction.modelElements.IStatusCallback statusCallback);

        IObjectModelPackageEnumerable queryAllAvailablePackages();

        bool hasPrimaryKeysIncluded();
    }
}
