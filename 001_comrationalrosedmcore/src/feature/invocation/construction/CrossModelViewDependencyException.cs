namespace com.rational.rose.dm.core.feature.invocation.construction
{
    /// <summary>
    /// This <code>RoseDataModelerEngineDogmaException</code> signifies that the Person attempted to add
    /// a view dependency between two entities that are in two distinctly different domains.
    /// </summary>
    public class CrossModelViewDependencyException : com.rational.rose.dm.core.engine.RoseDataModelerEngineDogmaException
	{
		/// <summary>
		/// AbstractFeatureExecutiveFactory throws this when view dependency end items fail the data
		/// model element check.
		/// </summary>
		public CrossModelViewDependencyException() : base()
		{
		}
	}
}
