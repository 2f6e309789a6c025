/*
 * Starts the object model to data model transformation: execute builds a GUI interactor over the
 * shared services and passes it to the services' user interaction connection, which runs the
 * transformation.
 */
namespace com.rational.rose.dm.core.feature.services.transformation
{
	using System;
	
	internal class ObjectModelToDataModelTransformationExecutive:AbstractTransformationExecutive, IFeatureExecutive
	{
		internal ObjectModelToDataModelTransformationExecutive(TransformationAndSynchronizationServices transformationAndSynchronizationServices):base(transformationAndSynchronizationServices)
		{
		}
		
		virtual public void  execute()
		{
			// Both handlers rethrow with a bare throw, so the exception and its stack trace reach
			// the caller unchanged.
			try
			{
				com.rational.rose.dm.core.feature.services.transformation.interaction.ObjectModelToDataModelGUIInteractor currentTransformer = new com.rational.rose.dm.core.feature.services.transformation.interaction.ObjectModelToDataModelGUIInteractor(transformationAndSynchronizationServices);
                com.rational.rose.dm.core.feature.invocation.construction.IUserInteractionConnection connection = transformationAndSynchronizationServices.UserInteractionConnection;
                connection.transformToDataModel(currentTransformer);	
			}
			catch (System.NullReferenceException)
			{
				throw;
			}
			catch (System.SystemException)
			{
				throw;
			}
		}
	}
}
