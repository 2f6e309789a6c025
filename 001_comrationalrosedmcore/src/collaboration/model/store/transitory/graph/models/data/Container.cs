using System;
using IDataGraphVertex_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IDataGraphVertex_Fields;
using IStateGraphVertexConsumer = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.IStateGraphVertexConsumer;
using IUniqueIdentity = com.rational.rose.dm.core.collaboration.model.store.IUniqueIdentity;
using IOrderedNamedDataCollectionShape = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShape;
using IOrderedNamedDataCollectionShapeDesigner = com.rational.rose.dm.core.collaboration.model.core.data.storage.IOrderedNamedDataCollectionShapeDesigner;
using OrderedNamedDataCollectionShapeFactory = com.rational.rose.dm.core.collaboration.model.core.data.storage.OrderedNamedDataCollectionShapeFactory;
using StateGraphVertex = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertex;
using StateGraphVertexHashMap = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.definition.StateGraphVertexHashMap;

namespace com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data
{

	/// <summary> Description of the Class
	/// 
	/// </summary>
	public class Container:AbstractDataModelElement, IContainer
	{
		private const System.String DEFAULT_DEVICE_NAME = "X:\\";

		internal TableSpace owningTableSpace;

		private static IOrderedNamedDataCollectionShape containerShape;

		private void  InitBlock()
		{
			// Defaults are written with INITIALIZE_VALUE rather than UPDATE_STATE, unlike the
			// public setters. A maxSize of -1 with initial and extent sizes of 10 are the starting
			// values.
			setMaxSizeData(- 1, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setInitSizeData(10, IDataGraphVertex_Fields.INITIALIZE_VALUE);
			setExtentSizeData(10, IDataGraphVertex_Fields.INITIALIZE_VALUE);
		}

		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <returns>    Description of the Return Value
		/// </returns>
		public virtual ITableSpace OwningTableSpace
		{
			get
			{
				return this.owningTableSpace;
			}
			
		}

		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <returns>    Description of the Return Value
		/// </returns>
		public virtual System.String Expression
		{
			get
			{
				// Builds the five-field form name;device;maxSize;initSize;extentSize that
				// decomposeExpression reads back. A container named C1 on the default device with
				// default sizes gives "C1;X:\;-1;10;10". No escaping is done, so a semicolon
				// inside the name or device adds a field, and the text then fails the five-token
				// check when read back.
				return new System.Text.StringBuilder(getName() + ";" + this.Device + ";" + this.MaxSize + ";" + this.InitSize + ";" + this.ExtentSize).ToString();
			}
			
		}

		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <returns>    Description of the Return Value
		/// </returns>
		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <param name="device">  The new Device value
		/// </param>
		virtual public System.String Device
		{
			get
			{
				return getDeviceData();
			}
			
			set
			{
				updateDeviceData(value);
			}
			
		}
		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <returns>    Description of the Return Value
		/// </returns>
		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <param name="maxSize">  The new MaxSize value
		/// </param>
		virtual public int MaxSize
		{
			get
			{
				return getMaxSizeData();
			}
			
			set
			{
				updateMaxSizeData(value);
			}
			
		}
		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <returns>    Description of the Return Value
		/// </returns>
		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <param name="initSize">  The new InitSize value
		/// </param>
		virtual public int InitSize
		{
			get
			{
				return getInitSizeData();
			}
			
			set
			{
				updateInitSizeData(value);
			}
			
		}
		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <returns>    Description of the Return Value
		/// </returns>
		/// <summary> Description of the Property
		/// 
		/// </summary>
		/// <param name="extentSize">  The new ExtentSize value
		/// </param>
		virtual public int ExtentSize
		{
			get
			{
				return getExtentSizeData();
			}
			
			set
			{
				updateExtentSizeData(value);
			}
			
		}

		/// <summary> Constructor for the Container object
		/// 
		/// </summary>
		/// <param name="containerName">   Description of the Parameter
		/// </param>
		/// <param name="uniqueIdentity">  Description of the Parameter
		/// </param>
		/// <param name="owningTableSpace">Description of the Parameter
		/// </param>
		internal Container(System.String containerName, IUniqueIdentity uniqueIdentity, TableSpace owningTableSpace):base(containerName, uniqueIdentity, owningTableSpace.getDataModel(), owningTableSpace, containerShape)
		{
			// The size defaults come first, then the owner is stored, and only then is Device set.
			// Device goes through the public setter with UPDATE_STATE, so it can reach modified(),
			// which needs owningTableSpace already assigned.
			InitBlock();
			this.owningTableSpace = owningTableSpace;
			this.Device = DEFAULT_DEVICE_NAME;
		}

		/// <summary>  A Container may always change its name.
		/// </summary>
		/// <param name="newName">  The new Name value
		/// </param>
		public override bool canChangeNameTo(System.String newName)
		{
			return true;
		}
		
		/// <summary> Description of the Method
		/// 
		/// </summary>
		/// <param name="originalName">  Description of the Parameter
		/// </param>
		/// <param name="newName">       Description of the Parameter
		/// </param>
		public override void  nameChange(System.String originalName, System.String newName)
		{
		}

		/// <summary>  Take actions based on the new expression string such as update attributes.
		/// </summary>
		/// <param name="expression">  Description of the Parameter
		/// </param>
		public virtual void  decomposeExpression(System.String expression)
		{
			// Parses the form written by Expression. The first token, the name, is read and
			// dropped, so this never renames the container.
			SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(expression, ";");
			
			// Any other token count is ignored and leaves every field unchanged.
			if (tokenizer.Count == 5)
			{
				// Fields are assigned in order, so when a later number fails to parse, the fields
				// already set keep their new values and the exception is swallowed. For example
				// "C1;D:\;abc;5;5" changes Device to D:\ and leaves all three sizes as they were.
				try
				{
					tokenizer.NextToken();
					this.Device = tokenizer.NextToken();
					this.MaxSize = System.Int32.Parse(tokenizer.NextToken());
					this.InitSize = System.Int32.Parse(tokenizer.NextToken());
					this.ExtentSize = System.Int32.Parse(tokenizer.NextToken());
				}
				catch (System.Exception)
				{
				}
			}
		}

		/// <summary> Gets the Device data.
		/// 
		/// </summary>
		/// <returns>    The Device value
		/// </returns>
		private System.String getDeviceData()
		{
			return getStringData("device");
		}

		/// <summary> Updates the Device data.
		/// 
		/// </summary>
		private void  updateDeviceData(System.String device)
		{
			setStringData("device", device, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		/// <summary>
		/// Unlike updateDeviceData, the caller picks the update state here.
		/// </summary>
		private void  setDeviceData(System.String driver, sbyte updateState)
		{
			setStringData("device", driver, updateState);
		}

		/// <summary> Gets the MaxSize data.
		/// 
		/// </summary>
		/// <returns>    The MaxSize value
		/// </returns>
		private int getMaxSizeData()
		{
			return getIntegerData("maxSize");
		}

		/// <summary> Updates the MaxSize data.
		/// 
		/// </summary>
		private void  updateMaxSizeData(int maxSize)
		{
			setIntegerData("maxSize", maxSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void  setMaxSizeData(int maxSize, sbyte updateState)
		{
			setIntegerData("maxSize", maxSize, updateState);
		}

		/// <summary> Gets the InitSize data.
		/// 
		/// </summary>
		/// <returns>    The InitSize value
		/// </returns>
		private int getInitSizeData()
		{
			return getIntegerData("initSize");
		}

		/// <summary> Updates the InitSize data.
		/// 
		/// </summary>
		private void  updateInitSizeData(int initSize)
		{
			setIntegerData("initSize", initSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void  setInitSizeData(int initSize, sbyte updateState)
		{
			setIntegerData("initSize", initSize, updateState);
		}

		/// <summary> Gets the ExtentSize data.
		/// 
		/// </summary>
		/// <returns>    The ExtentSize value
		/// </returns>
		private int getExtentSizeData()
		{
			return getIntegerData("extentSize");
		}

		/// <summary> Updates the ExtentSize data.
		/// 
		/// </summary>
		private void  updateExtentSizeData(int extentSize)
		{
			setIntegerData("extentSize", extentSize, IDataGraphVertex_Fields.UPDATE_STATE);
		}

		private void  setExtentSizeData(int extentSize, sbyte updateState)
		{
			setIntegerData("extentSize", extentSize, updateState);
		}

		/// <summary>
		/// Marks the owning table space changed as well. This relies on owningTableSpace being
		/// non-null.
		/// </summary>
		public override void  modified()
		{
			base.modified();
			this.owningTableSpace.modified();
		}

		/// <summary>
		/// Visitors get no callback for a container, whether they are guardian-first or
		/// dependent-first.
		/// </summary>
		public override void  acceptForSelfOnly(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelGuardianFirstVisitor dataModelVisitor)
		{
		}

		public override void  accept(com.rational.rose.dm.core.collaboration.model.store.transitory.graph.visitors.IDataModelDependentFirstVisitor dataModelVisitor)
		{
		}

		internal override bool queryThisNameLengthValid(System.String name)
		{
			return true;
		}

		internal override bool canChangeShortennameTo(System.String shortname)
		{
			return true;
		}

		/// <summary>
		/// Container names act as their own short names, so no SQL name map entry is kept or
		/// removed.
		/// </summary>
		internal override bool removeSQLNameFromNameMap()
		{
			//do not deal with mapping because in container, name IS the "shortname"
			return true;
		}
		
		internal override bool addSQLNameToNameMap(System.String shortenName, System.String name)
		{
			//do not deal with mapping because in container, name IS the "shortname"
			return true;
		}

		/// <summary>
		/// Runs before any instance is built, so every Container passes the same shape to the base
		/// constructor. The shape holds four named slots: "device" has kind 0 and the three sizes
		/// have kind 3. The keys used by the accessors must match these names.
		/// </summary>
		static Container()
		{
			containerShape = OrderedNamedDataCollectionShapeFactory.createOrderedNamedDataCollectionShape(4);
			((IOrderedNamedDataCollectionShapeDesigner) containerShape).defineShape("device", 0);
			((IOrderedNamedDataCollectionShapeDesigner) containerShape).defineShape("maxSize", 3);
			((IOrderedNamedDataCollectionShapeDesigner) containerShape).defineShape("initSize", 3);
			((IOrderedNamedDataCollectionShapeDesigner) containerShape).defineShape("extentSize", 3);
		}
	}
}
