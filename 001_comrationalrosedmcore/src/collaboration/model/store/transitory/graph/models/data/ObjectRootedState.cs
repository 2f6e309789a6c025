/*
 * State for an object rooted in a package: it keeps that package and rebuilds the path from it on
 * each request, so later changes to the package chain show up in OwningPackagePath.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class ObjectRootedState:AbstractObjectRootedState
	{
		internal override IPackage OwningPackage
		{
			get
			{
				return owningPackage;
			}
			
		}
		internal override System.String OwningPackagePath
		{
			get
			{
				return owningPackage.Path.ToString();
			}
			
		}
		internal override bool Rooted
		{
			get
			{
				return true;
			}
			
		}
		
		private IPackage owningPackage;
		
		internal ObjectRootedState(IPackage owningPackage)
		{
			this.owningPackage = owningPackage;
		}
	}
}
