/*
 * Answers the Default template function: for a table reference and a list of column names, it
 * returns one default-value expression per column, in the same order. It chooses the table and
 * unquotes column names by the same rules as the DataType macro, then maps each column's default
 * kind to SQL text.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class DefaultValueMacro : ITemplateMacro
	{
		public virtual string Name
		{
			get
			{
				return "Default";
			}
			
		}
		private IRelationship relationship;
		private IDdlScriptBuilderCallback callback;
		
		internal DefaultValueMacro(IRelationship relationship, IDdlScriptBuilderCallback callback)
		{
			this.relationship = relationship;
			this.callback = callback;
		}
		
		public virtual Parameter eval(ParameterCollection parameters)
		{
			ITable pkOwner = relationship.getUniqueConstraintOwningTable();
			ITable fkOwner = relationship.getReferenceConstraintOwningTable();
			string tableReference = parameters.getParameterAt(0).getStringAt(0);
			string parentSchema = pkOwner.getOwningSchema().getName();
			string childSchema = fkOwner.getOwningSchema().getName();
			string parent = pkOwner.getName();
			string child = fkOwner.getName();
			if (callback.generateQuotedIdentifiers())
			{
				parent = MacroStoreFactory.toDoubleQuotedString(parent);
				child = MacroStoreFactory.toDoubleQuotedString(child);
				parentSchema = MacroStoreFactory.toDoubleQuotedString(parentSchema);
				childSchema = MacroStoreFactory.toDoubleQuotedString(childSchema);
			}
			if (callback.generateFullyQualifiedNames())
			{
				parent = parentSchema + "." + parent;
				child = childSchema + "." + child;
			}
			ITable table;
			// Only an exact match with the parent name, built with the same quoting and schema
			// prefix, selects the parent table; anything else selects the child table.
			if (tableReference.Equals(parent))
				table = pkOwner;
			else
				table = fkOwner;
			
			Parameter returnValue = new Parameter();
			Parameter columns = parameters.getParameterAt(1);
			for (int i = 0; i < columns.size(); i++)
			{
				string columnName = columns.getStringAt(i);
				// Drops the first and last character, which are the quotes around the name when
				// quoting is on.
				if (callback.generateQuotedIdentifiers())
					columnName = columnName.Substring(1, (columnName.Length - 1) - 1);
				IColumn column = table.getColumn(columnName);
				// NULL is kept when the column is not found or its default kind is unassigned or
				// unlisted, so each requested column still gets one entry.
				string value_Renamed = "NULL";
				if (column != null)
				{
					switch (column.DefaultValueType)
					{
						
						case IColumn_Fields.UNASSIGNED: 
							value_Renamed = "NULL";
							break;
						
						// Literal and function defaults are copied exactly as stored on the
						// column.
						case IColumn_Fields.LITERAL: case IColumn_Fields.FUNCTION: 
							value_Renamed = column.DefaultValue;
							break;
						
						// The special kinds map to fixed keywords, and all three date and time
						// kinds become SYSDATE.
						case IColumn_Fields.CURRENT_USER: 
							value_Renamed = "USER";
							break;
						
						case IColumn_Fields.UID: 
							value_Renamed = "UID";
							break;
						
						case IColumn_Fields.CURRENTDATE: case IColumn_Fields.CURRENTTIME: case IColumn_Fields.CURRENTTIMESTAMP: 
							value_Renamed = "SYSDATE";
							break;
						
						default: 
							break;
						
					}
				}
				returnValue.add(value_Renamed);
			}
			
			return returnValue;
		}
	}
}
