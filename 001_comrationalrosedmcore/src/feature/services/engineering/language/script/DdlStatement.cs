using System;
using IAbstractDataModelElement = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IAbstractDataModelElement;
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	
	/// <summary> This class represents a single DDL Statement.  It simply holds the
	/// string content of the statement, as well as an object reference to the
	/// model data element that generated the string.  
	/// 
	/// 
	/// </summary>
	public  class DdlStatement
	{
		/// <summary>
		/// The script casts this to ITable, IConstraint or IIndexConstraint, depending on the
		/// statement kind, to group statements per table.
		/// </summary>
		virtual public IAbstractDataModelElement RelatatedElement
		{
			get
			{
                return this.element;
            }

        }
        /// <summary>
        /// This is what the reader writes, through ToString; it is public and writable.
        /// </summary>
        public String statementString;

        private IAbstractDataModelElement element;
		
		/// <summary> Class Contsturctor.
		/// 
		/// </summary>
		/// <param name="statementString">the string content of a DdlStatement
		/// </param>
		/// <param name="element">the model data element that generated the string content
		/// </param>
		public DdlStatement(System.String statementString, IAbstractDataModelElement element)
		{
			this.statementString = statementString;
			this.element = element;
		}
		
		/// <summary> Override the inherited method.
		/// 
		/// </summary>
		/// <returns> String representation of this DdlStatement.
		/// </returns>
		public override System.String ToString()
		{
			return statementString;
		}
	}
}
