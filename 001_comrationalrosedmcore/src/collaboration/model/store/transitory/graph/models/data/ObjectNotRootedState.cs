/*
 * State for an object with no owning package: it reports not rooted, a null package and an empty
 * path.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class ObjectNotRootedState:AbstractObjectRootedState
	{
		internal override IPackage OwningPackage
		{
			get
			{
				return null;
			}
			
		}
		internal override System.String OwningPackagePath
		{
			get
			{
				return "";
			}
			
		}
		internal override bool Rooted
		{
			get
			{
				return false;
			}
			
		}
	}
}
