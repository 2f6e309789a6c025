/*
 * Answers the DataType template function: for a table reference and a list of column names, it
 * returns one SQL type string per column, with size or precision and scale appended. The reference
 * is compared with a parent name built with the same quoting and schema rules as the Parent
 * literal.
 */
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.parser.template;

namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.template.macro
{
	public class DataTypeMacro : ITemplateMacro
	{
		public virtual string Name
		{
			get
			{
				return "DataType";
			}
			
		}
		private IRelationship relationship;
		private IDdlScriptBuilderCallback callback;
		
		internal DataTypeMacro(IRelationship relationship, IDdlScriptBuilderCallback callback)
		{
			this.relationship = relationship;
			this.callback = callback;
		}
		
		public virtual Parameter eval(ParameterCollection parameters)
		{
			ITable pkOwner = relationship.getUniqueConstraintOwningTable();
			ITable fkOwner = relationship.getReferenceConstraintOwningTable();
			// Argument 0 holds the table reference and argument 1 the column names, so a call
			// needs both.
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
			// Only an exact match with the built parent name selects the parent table; any other
			// value selects the child table.
			if (tableReference.Equals(parent))
				table = pkOwner;
			else
				table = fkOwner;
			
			Parameter returnValue = new Parameter();
			Parameter columns = parameters.getParameterAt(1);
			for (int i = 0; i < columns.size(); i++)
			{
				string columnName = columns.getStringAt(i);
				if (callback.generateQuotedIdentifiers())
					columnName = columnName.Substring(1, (columnName.Length - 1) - 1);
				IColumn column = table.getColumn(columnName);
				string type = column.DataTypeName;
				int size = column.DataTypeSize;
				int precision = column.DataTypePrecision;
				int scale = column.DataTypeScale;
				// Size takes priority over precision: size 10 gives VARCHAR(10); otherwise
				// precision 8 with scale 2 gives DECIMAL(8, 2), and precision 8 alone gives
				// DECIMAL(8); if all are zero, the bare type is kept.
				if (size != 0)
					type += "(" + size + ")";
				else if (precision != 0)
				{
					type += "(" + precision;
					if (scale != 0)
						type += ", " + scale;
					type += ")";
				}
				returnValue.add(type);
			}
			
			return returnValue;
		}
	}
}
