/*
 * Models a package that can be given an owner, and builds its dotted path by walking up the owners
 * until it reaches one with none.
 */
using System;
namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{
	
	internal class Package : IPackage, IOwningPackageCreator
	{
		virtual public System.Text.StringBuilder Path
		{
			get
			{
				if (TopPackage)
				{
					return new System.Text.StringBuilder(PackageName);
				}
				else
				{
					// The recursion ends at a package with no owner, which starts a fresh builder;
					// with owner "a" and this package "b", the result is "a.b".
					return owningPackage.Path.Append(PATH_DELIMITER + PackageName);
				}
			}
			
		}
		private System.String PackageName
		{
			get
			{
				return packageName;
			}
			
		}
		private bool TopPackage
		{
			get
			{
				bool topPackage;
				if (owningPackage != null)
				{
					topPackage = false;
				}
				else
				{
					topPackage = true;
				}
				return topPackage;
			}
			
		}
		internal const System.String PATH_DELIMITER = ".";
		
		private System.String packageName;
		private Package owningPackage;
		
		internal Package(System.String packageName)
		{
			this.packageName = packageName;
		}
		
		/// <summary>
		/// Replaces any previous owner. The new owner has no owner of its own, so it stays a top
		/// package until it is given one.
		/// </summary>
		public virtual IPackage createOwningPackage(System.String packageName)
		{
			Package owningPackage = new Package(packageName);
			this.owningPackage = owningPackage;
			return owningPackage;
		}
	}
}
