using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	/// <summary>  An artifact for prompting the comparison of a difference between two
	/// sources and the generation of a report for display within a
	/// presentation view.
	/// 
	/// </summary>
	///  <seealso cref="IProcessDifferenceImpl">
	///  </seealso>
	public interface IProcessDifference
	{
		
		/// <summary>  Processes the difference collection to create a list of presentable
		/// differences. </summary>
		System.String[] processDifference();
	}
}
