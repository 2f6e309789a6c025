/*
 * Holds one database package as plain data: its name, header text, body text and two flags for
 * whether the package and its body are wrapped. Each value sits in a private field behind a
 * read/write property with no checks, so callers may set them in any order. The constructor fills
 * in only the name.
 */
using System;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// <p>Oracle-specific extensions to Database Package.</p>
	/// </summary>
	public class OracleDatabasePackage : IDatabasePackage
	{
		public virtual System.String PackageName
		{
			get
			{
				return packageName;
			}
			
			set
			{
				packageName = value;
			}
			
		}
		public virtual System.String PackageHeader
		{
			get
			{
				return packageHeader;
			}
			
			set
			{
				packageHeader = value;
			}
			
		}
		public virtual System.String PackageBody
		{
			get
			{
				return packageBody;
			}
			
			set
			{
				packageBody = value;
			}
			
		}
		public virtual bool IsPackageWrapped
		{
			get
			{
				return isPackageWrapped;
			}
			
			set
			{
				isPackageWrapped = value;
			}
			
		}
		public virtual bool IsPackageBodyWrapped
		{
			get
			{
				return isPackageBodyWrapped;
			}
			
			set
			{
				isPackageBodyWrapped = value;
			}
			
		}
		/// <summary>
		/// Header and body stay null, and both wrapped flags false, until a caller sets them.
		/// </summary>
		private System.String packageName = null;
		private System.String packageHeader = null;
		private System.String packageBody = null;
		private bool isPackageWrapped = false;
		private bool isPackageBodyWrapped = false;
		
		/// <summary>
		/// Create a new package with the specified name.
		/// </summary>
		/// <param name="name">The package name.</param>
		public OracleDatabasePackage(System.String name) : base()
		{
			packageName = name;
		}
	}
}
