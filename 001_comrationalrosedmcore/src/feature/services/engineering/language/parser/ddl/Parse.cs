using System;
using IColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IColumn;
using IView = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView;
using IViewColumn = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn;
using SSLexLexeme = SSVParseLib.SSLexLexeme;
namespace com.rational.rose.dm.core.feature.services.engineering.language.parser.ddl
{
	public abstract class SelectedItem
	{
		/// <summary> constructViewColumns thus only indentifies the columns associated with SelectedItem, it doesn't
		/// define/construct the mapping to the depending database columns. This mapping is build later on when
		/// the depending columns of the view are identified. 
		/// </summary>
		public abstract int constructViewColumns(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IViewColumn[] columns, QuerySpecification spec, int index);
		
		/// <summary>This API is for internal
		/// use only.
		/// <P>
		/// Populate the given view with view columns represented by this
		/// selection item. Return the number of columns added.
		/// SelectedItem can be an asterisk, multi-column, or single column.
		/// </summary>
		public abstract int constructViewColumns(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, QuerySpecification spec);
	}
	
	/// <summary> Unqualified asterisk or a multiselect d.*</summary>
	public partial class MultiSelectedItem:SelectedItem
	{
		/// <summary>
		/// Null means an unqualified asterisk, which expands every source; a name limits expansion
		/// to the source with that correlation name.
		/// </summary>
		public virtual System.String CorrelationName
		{
			get
			{
				return correlationName;
			}
			
			set
			{
				correlationName = value;
			}
			
		}
		
		private System.String correlationName = null;
		private int count = 0;
		
		public override int constructViewColumns(IViewColumn[] columns, QuerySpecification spec, int index)
		{
			// count is reset here and raised by the consumers, so it is the number of columns
			// handled in this call only.
			count = 0;
			if (correlationName == null)
				spec.enumerateTableExpression(new UnqualifiedMultiSelectionTableExpressionConsumerX(this, columns, index));
			else
				spec.enumerateTableExpression(new QualifiedMultiSelectionTableExpressionConsumerX(this, columns, index, correlationName));
			return count;
		}


		/// <summary>
		/// Unlike the array overload, this adds new view columns instead of filling columns that
		/// already exist.
		/// </summary>
		public override int constructViewColumns(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IView view, QuerySpecification spec)
		{
			count = 0;
			if (correlationName == null)
				spec.enumerateTableExpression(new UnqualifiedMultiSelectionTableExpressionConsumer(this, view));
			else
				spec.enumerateTableExpression(new QualifiedMultiSelectionTableExpressionConsumer(this, view, correlationName));
			return count;
		}
	}
	
	public class PrimaryKeyNotDefinedInParentTableException : ParseException
	{
		/// <summary>
		/// The line is reported one-based by adding 1; the table name comes after the position,
		/// unlike the other exceptions here.
		/// </summary>
		public PrimaryKeyNotDefinedInParentTableException(Token token, System.String tableName):base(token, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_TABLE_NOT_DEFINED, new System.String[]{(token.beginLine + 1).ToString(), System.Convert.ToString(token.beginColumn), tableName})
		{
		}
	}
	
	/// <summary> <dl><dt>Purpose:</dt>
	/// <dd> Query expression base class, thus
	/// <ul>
	/// <li> derive this for any construct that you want to be treatable as statement that has a body of DDL and can be
	///       converted into a view, such as INSERT INTO view_name, CREATE VIEW view_name, EXPORT INTO view_name, etc., and
	/// <li> track the relationship between the source names from the FROM and the
	/// columns that are options to SELECT; e.g. if identifier is prefixed by a
	/// table name, it belongs to the associated source (specified in FROM),
	/// otherwise no relationship is assumed.
	/// </ul>
	/// </dd>
	/// </dl>
	/// 
	/// </summary>
	public abstract class QueryExpression:TableExpression
	{
		/// <summary> This API is for internal use only.
		/// <P>
		/// Recursively populate the table expression list, not the FROM clause.
		/// </summary>
		public abstract void  enumerateTableExpression(ITableExpressionConsumer consumer);
		
		/// <summary> This is an internal DM function.
		/// DDL statements are converted to a fully qualified form
		/// which is the same regardless of what database they come
		/// from.  This property holds the string for ex:
		/// [ALL|DISTINCT] RowProject_Item [, RowProject_Item]...
		/// [FROM TableName_Or_QueryName [[AS] correlationName]
		/// | JOIN TableName_Or_QueryName [[AS] correlationName] ON ]
		/// [WHERE search_condition]  #GROUP BY column_name, columnt_name...] #HAVING search_condition]
		/// [ORDER BY pk_column [ASC | DESC ] [ pk_column [ASC | DESC ]... ]
		/// 
		/// </summary>
		virtual public System.String FullQueryOptions
		{
			get
			{
				return image;
			}
			
			set
			{
				image = value;
			}
			
		}
		
		/// <summary> Internal API
		/// <P>
		/// Mark this type of the query non-decomposible, it can't be parsed into entities, joins and views.
		/// </summary>
		public virtual void  setDecomposible(bool flag)
		{
			decomposible = flag;
		}
		
		/// <summary> Internal API
		/// <P>
		/// Is this query decomposible?
		/// </summary>
		public virtual bool isDecomposible()
		{
			return decomposible;
		}
		
		private System.String image = "";
		private bool decomposible = true;
	}
	
	/// <summary> <dl><dt>Purpose:</dt>
	/// <dd> Table expression has a table and a correlation
	/// name where table might be any of:
	/// <ul>
	/// <li> a SELECT construct
	/// <li> a table indentifier (entity)
	/// </ul>
	/// </dd>
	/// </dl>
	/// 
	/// </summary>
	public class SourceEntity:TableExpression
	{
		private com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity entity;
		
		public virtual com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity Entity
		{
			get
			{
				return entity;
			}
			
		}
		
		public SourceEntity(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.IEntity entity)
		{
			this.entity = entity;
		}
		
		/// <summary> Override the inherited correlation name if it's
		/// not specified--if this part of DDL is not a SELECT construct.
		/// </summary>
		public override System.String getCorrelationName()
		{
			// With no alias, the entity's own name serves as its correlation name.
			if (base.getCorrelationName() == null)
				return entity.getName();
			else
				return base.getCorrelationName();
		}
		
		public override void  addDependencies(IView view)
		{
			// Records that the view depends on the entity under the name the query uses for it.
			view.addImplicitViewDependencyTo(getCorrelationName(), entity);
		}
	}
	
	/// <summary> <dl><dt>Purpose:</dt>
	/// <dd> Exception thrown when the input ends
	/// unexpectedly.
	/// </dd>
	/// </dl>
	/// </summary>
	public class UnexpectedEOFException:ParseException
	{
		/// <summary>This API is for internal
		/// use only.
		/// <P>
		/// Basic exception constructor.
		/// </summary>
		public UnexpectedEOFException(Token token):base(token, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_UNEXPECTED_EOF, new System.String[]{(token.beginLine + 1).ToString(), System.Convert.ToString(token.beginColumn)})
		{
		}
	}
	
	/// <summary> <dl><dt>Purpose:</dt>
	/// <dd> Implements support for UNION construct.
	/// </dd>
	/// </dl>
	/// </summary>
	public class Union:QueryExpression
	{
		public virtual bool All
		{
			get
			{
				return all;
			}
			
			set
			{
				all = value;
			}
			
		}
		
		private QueryExpression right;
		private QueryExpression left;
		
		private bool all = false;
		
		public Union(QueryExpression left, QueryExpression right)
		{
			this.left = left;
			this.right = right;
		}

		/// <summary>Cant decompose Union into IEntity-s, IJoin-s and IView-s.
		/// </summary>
		public override bool isDecomposible()
		{
			return false;
		}

		/// <summary>
		/// Left branch first, then right, so columns from an asterisk expansion follow the order of
		/// the union's branches.
		/// </summary>
		public override void  enumerateTableExpression(ITableExpressionConsumer consumer)
		{
			left.enumerateTableExpression(consumer);
			right.enumerateTableExpression(consumer);
		}
	}
	
	/// <summary> <dl><dt>Purpose:</dt>
	/// <dd> Exception thrown when the query references
	/// an undefined table.
	/// </dd>
	/// </dl>
	/// </summary>
	public class UnresolvedTableReferenceException:ParseException
	{
		public UnresolvedTableReferenceException(Token token, System.String tableName):base(token, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_TABLE_NOT_DEFINED, new System.String[]{tableName, (token.beginLine + 1).ToString(), System.Convert.ToString(token.beginColumn)})
		{
		}
		
		/// <summary>
		/// Lexeme lines are also shifted by 1; the column comes from offset().
		/// </summary>
		public UnresolvedTableReferenceException(SSLexLexeme token, System.String tableName):base(token, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_TABLE_NOT_DEFINED, new System.String[]{tableName, (token.line() + 1).ToString(), token.offset().ToString()})
		{
		}
	}
	
	public class UnresolvedTablespaceReferenceException:ParseException
	{
		public UnresolvedTablespaceReferenceException(Token token, System.String tablespaceName):base(token, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_TABLESPACE_NOT_DEFINED, new System.String[]{tablespaceName, (token.beginLine + 1).ToString(), System.Convert.ToString(token.beginColumn)})
		{
		}
		
		/// <summary>
		/// This overload reports a table-not-defined message, not the tablespace message used by
		/// the other constructor.
		/// </summary>
		public UnresolvedTablespaceReferenceException(SSLexLexeme token, System.String tableName):base(token, com.rational.rose.dm.core.user.messageID.LanguageMessageID_Fields.LTS_TABLE_NOT_DEFINED, new System.String[]{tableName, (token.line() + 1).ToString(), token.offset().ToString()})
		{
		}
	}
}
