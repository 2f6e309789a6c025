using System;
using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	/// <summary>
	/// Base for every source a query can read from; the correlation name is the name the query uses
	/// to refer to that source.
	/// </summary>
	public abstract class TableExpression
	{
		/// <summary>the name of the table the 
		/// current table expression depends on.
		/// </summary>
		/// <returns> string
		/// </returns>
		public virtual System.String getCorrelationName()
		{
			// Null until setCorrelationName is called; subclasses may supply their own default.
			return correlationName;
		}

		/// <summary> This API is for internal use only.
		/// <P>
		/// Set the correlationName assigned to the table expression.
		/// </summary>
		public virtual void  setCorrelationName(System.String correlationName)
		{
			this.correlationName = correlationName;
		}
		
		private System.String correlationName = null;

		/// <summary> This API is for internal use only.
		/// <P>
		/// Adds implicit dependencies between the views and the entities of the table expression.
		/// </summary>
		public virtual void  addDependencies(IView view)
		{
		}
	}
}
