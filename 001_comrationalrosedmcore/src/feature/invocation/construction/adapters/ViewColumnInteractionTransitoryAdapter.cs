/*
 * Adapts one view column in a transitory model store to the column-interaction contract used by
 * the user interface. Its element comes from the base class and is read as an IViewColumn. Every
 * change that affects the view's text (expression, name, order, swap) edits the column and then
 * asks the owning view to rebuild its SQL statement. Many of the other column attributes answer
 * with fixed false, zero, null or empty values, and their setters discard what they receive.
 * Entity must be assigned before CorrelatedName is read.
 */
using System;
using System.Text;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;

namespace com.rational.rose.dm.core.feature.invocation.construction.adapters
{
	/// <summary>
	/// <p>Adapter used by a view column user interaction, with a transitory model store.</p>
	/// @deprecated
	/// @version $Revision: 1.0.1.2 $
	/// </summary>
	public class ViewColumnInteractionTransitoryAdapter:ElementInteractionTransitoryAdapter, IViewColumnInteraction
	{
		/// <summary>
		/// Goes through the owning entity cast to IView, so an owner that is not a view makes this
		/// cast throw.
		/// </summary>
		public virtual ISchema Schema
		{
			get
			{
				return((IView)ViewColumn.getOwningEntity()).getOwningSchema();
			}
		}

		public virtual String Expression
		{
			get
			{
				return ViewColumn.DerivationExpression;
			}	
			// Stores the text as the column's derivation by marking it derived through IColumn. It
			// then rebuilds the view's SQL after the change, so the statement includes the new
			// expression.
			set
			{			
				((IColumn)ViewColumn).setDerived(true, value);

				((IView)ViewColumn.getOwningEntity()).buildSQLStatement();
			}
		}
    
		public virtual String CorrelatedName
		{
			get
			{
				// Joins the entity's correlation name, a dot and the column name; for example "V1"
				// and "SALARY" give "V1.SALARY". With Entity still null, reading CorrelationName
				// throws.
				StringBuilder buffer = new StringBuilder(Entity.CorrelationName);
    			
				buffer.Append(DOT);
    			
				buffer.Append(ViewColumn.getName());
    			
				return buffer.ToString();
			}
		}

		public virtual IViewInteraction View
		{
			get
			{
				// Each read builds a new view adapter sharing this adapter's advisor and
				// connection, so two reads return different objects.
				return createViewInteractionTransitoryAdapter((IView)ViewColumn.getOwningEntity());
			}
		}

		// IEntityInteraction
		private IEntityInteraction entity = null;
		public virtual IEntityInteraction Entity
		{
			get
			{
				return entity;
			}
			set
			{
				entity = value;
			}
		}

		/// <summary>
		/// Reinterprets the element given to the constructor, so that IColumn must also be an
		/// IViewColumn for any member using this to work.
		/// </summary>
		private IViewColumn ViewColumn
		{
			get
			{
				return (IViewColumn) abstractDataModelElement;
			}
		}
    
		public ViewColumnInteractionTransitoryAdapter(IColumn viewColumn, IModelStoreInteractionAdvisor advisor, IUserInteractionConnection userInteractionConnection):base(viewColumn, advisor, userInteractionConnection)
		{
		}
		private ViewInteractionTransitoryAdapter createViewInteractionTransitoryAdapter(IView view)
		{
			return new ViewInteractionTransitoryAdapter(view, abstractModelStoreInteractionAdvisor, userInteractionConnection);
		}

		/// <summary>
		/// Renames through the base class first, so the rebuilt SQL statement picks up the new
		/// name.
		/// </summary>
		public override void setName(String name)
		{
			base.setName(name);
    		
			((IView)ViewColumn.getOwningEntity()).buildSQLStatement();
		}

		public virtual bool querySupportsComputedExpression()
		{
			return false;
		}
    
		/// <summary>
		/// Finds the other column by name within this column's owning entity, exchanges ordinal
		/// positions with it, and rebuilds the view SQL. The result is true on every path that
		/// returns.
		/// </summary>
		public virtual bool swap(IColumnInteraction column)
		{
			ViewColumn.swapOrdinalPositionWith(ViewColumn.getOwningEntity().getColumn(column.Name));
			((IView)ViewColumn.getOwningEntity()).buildSQLStatement();
			return true;
		}

		public virtual IDataTypeIterator queryAvailableDataTypes()
		{
			return null;
		}

		public virtual bool queryEnableNullable()
		{
			return false;
		}
    
		public virtual bool queryEnableDefaultable()
		{
			return false;
		}
    
		public virtual bool querySupportsUniqueConstraint()
		{
			return false;
		}
    
		public virtual bool queryIsCandidateKey()
		{
			return false;
		}
    
		public virtual bool queryIsTypeChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsConstrainable()
		{
			return false;
		}
    
		/// <summary>
		/// Performs no action and reports 0.
		/// </summary>
		public virtual int edit()
		{
			return 0;
		}
    
		public virtual bool queryIsNullableEnabled()
		{
			return false;
		}
    
		public virtual bool queryIsDataTypeChangeble()
		{
			return false;
		}
    
		public virtual bool queryIsPrecisionChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsScaleChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsLengthChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsUniqueConstraintChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsForBitDataChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsPrimaryKeyChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsNullableChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsIdentityChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsDefaultValueChangeable()
		{
			return false;
		}
    
		public virtual bool queryIsDomainChangeable()
		{
			return false;
		}
    
		public virtual IDomainIterator queryAvailableDependingOnDomains()
		{
			return null;
		}
    
		public virtual bool queryIsExplicitNullVisible()
		{
			return false;
		}

		/// <summary>
		/// Unlike every other bool query method in this class, this one answers true.
		/// </summary>
		public virtual bool queryShouldPrimaryKeyEnable()
		{
			return true;
		}
    
		public virtual ICheckConstraintIterator CheckConstraints
		{
			get
			{
				return null;
			}
		}


		public virtual String MappedFrom
		{
			get
			{
				return "";
			}
		}

		private IColumn Column
		{
			get
			{
				return null;
			}
		}

		public virtual ITableInteraction Table
		{
			get
			{
				return null;
			}
		}

		public virtual IDataTypeInteraction DataTypeInteraction
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Reads as an empty string; assignments are dropped.
		/// </summary>
		public virtual String DataType
		{
			get
			{
				return "";
			}
			set
			{
			}
		}

		public virtual String ComputedExpression
		{
			set
			{
			}
		}

		/// <summary>
		/// Maps to the column's ordinal position; setting it rebuilds the view SQL so column order
		/// in the statement follows.
		/// </summary>
		public virtual int Order
		{
			get
			{
				return ViewColumn.OrdinalPosition;
			}
			set
			{
				ViewColumn.OrdinalPosition = value;
				((IView)ViewColumn.getOwningEntity()).buildSQLStatement();
			}
		}

		/// <summary>
		/// From here to the end, getters return constants and setters ignore their value.
		/// </summary>
		public virtual int ColumnType
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public virtual bool Identity
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual int Length
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public virtual int Precision
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public virtual int Scale
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public virtual bool Nullable
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual int DefaultValueType
		{
			get
			{
				return 0;
			}
			set
			{
			}
		}

		public virtual String DefaultValue
		{
			get
			{
				return "";
			}
			set
			{
			}
		}

		public virtual bool Derived
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual bool PrimaryKey
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual bool ForeignKey
		{
			get
			{
				return false;
			}
		}

		public virtual bool UniqueKey
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual bool ForBitData
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		public virtual IDomainInteraction DependingOnDomain
		{
			get
			{
				return null;
			}
			set
			{
			}
		}

		public virtual bool ExplicitNullable
		{
			get
			{
				return false;
			}
			set
			{
			}
		}

		/// <summary>
		/// Separator placed between correlation name and column name by CorrelatedName.
		/// </summary>
		private const String DOT = ".";
	}
}
