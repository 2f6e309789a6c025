using System;
using System.Collections;
namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>
	/// The difference of one object model association between the source and the target model.
	/// </summary>
	public interface IOMAssociationDifference
	{
		bool SourceUnique
		{
			get;
		}
		bool TargetUnique
		{
			get;
		}
		bool ChildDiffOnly
		{
			set;
			get;
		}
		bool ParentDiffOnly
		{
			set;
			get;
		}
		ArrayList writeAssociationUnique();
		ArrayList writeAssociationDifference();
	}
}
