using System;
using System.Text;
namespace com.rational.rose.dm.core.feature.services.engineering.language.script
{
	/// <summary> This class is responsible for reading ddl scripts.  It encapsulates the
	/// person that "plays" the ddl script object.  That is, products of this
	/// class are simple strings, which may then be supplied to appropriate ddl
	/// interpreters for direct execution, and so on.
	/// 
	/// 
	/// </summary>
	public  class DdlScriptReader  : IDdlScriptHomogeneousVisitor
	{
		/// <summary>
		/// Appended after every statement, including the last.
		/// </summary>
		private System.String delimiter;

        private String script = null;
		
		/// <summary> Class constructor.</summary>
		public DdlScriptReader()
        {
            this.delimiter = ";\r\n";
        }
		
		/// <summary> Class constructor.
		/// 
		/// </summary>
		/// <param name="delimiter">separates the collection of DDL statements (e.g., ";\r\n").
		/// </param>
		public DdlScriptReader(System.String delimiter)
		{
			this.delimiter = delimiter;
		}
		
		/// <summary> This method accepts an IDdlScript object and lets it
		/// call visitStatement on this reader for each of its statements.
		/// Only then does the string representation of the script object become 
		/// completely evaluated.   
		/// 
		/// </summary>
		/// <returns> the string representation of the IDdlScript object
		/// that was passed.
		/// </returns>
		public virtual System.String read(IDdlScript acceptor)
        {
            // Resets the script text so a reused reader drops the previous script.
            this.script = new StringBuilder().ToString(); //to reset the contents of buffer.
			acceptor.accept(this);
            return this.script;
		}
		
		
		/// <summary> Collects the script-by-script string results of an IDdlScript
		/// object.  That is, there is a one-to-one mapping between
		/// visited DDL statement objects and concatenation requests against
		/// the string under construction.   
		/// 
		/// </summary>
		/// <param name="statement">A single DdlStatement from a collection of DdlStatements
		/// </param>
		public virtual void  visitStatement(DdlStatement statement)
		{
            // Writes statementString through DdlStatement.ToString.
            this.script += statement + delimiter;
        }

        public override string ToString()
        {
            // Null until read is first called.
            return script;
        }
	}
}
