/*
 * Describes a stored procedure package as three read-write strings (a name, a header and a body)
 * and two read-write flags. One flag says whether the package is wrapped and the other says,
 * separately, whether its body is.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	
	public interface IDatabasePackage
	{
		System.String PackageName
		{
			get;
			
			set;
			
		}
		System.String PackageHeader
		{
			get;
			
			set;
			
		}
		System.String PackageBody
		{
			get;
			
			set;
			
		}
		System.Boolean IsPackageWrapped
		{
			get;
			
			set;
			
		}
		System.Boolean IsPackageBodyWrapped
		{
			get;
			
			set;
			
		}
	}
}
