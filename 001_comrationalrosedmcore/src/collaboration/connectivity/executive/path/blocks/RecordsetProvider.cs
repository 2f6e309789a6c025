namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	
	/// <summary> <p>Title: RecordsetProvider</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class RecordsetProvider:ExecutionResultsInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link RecordsetProvider}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 1;
		
		/// <returns> an {@link Object} of type {@link ADODB.Recordset[]} that holds the recordsets that are
		/// associated with this {@link RecordsetProvider}.
		/// @since 1.0
		/// </returns>

		virtual public Object[] Recordsets
		{
			get
			{
				return recordsets;
			}
		}
		/// <summary>
		/// Private variable representing the supporting recordsets the {@link 
		/// ExecutionPathResultsDefinition} queue may hold for a particular query
		/// result set.
		/// @since 1.0
		/// </summary>
		private Object[] recordsets;
		
		/// <returns> sbyte an </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return RecordsetProvider.UNIQUE_BLOCK_CODE;
			}
		}

		/// <summary>
		/// {@link RecordsetProvider} constructor
		/// @since 1.0
		/// </summary>
		/// <param name="recordsets"> {@link Object}[] the recordsets that are providing supporting data
		/// for result set stored in the {@link ObjectExecutionResultsDefinition} object
		/// </param>
		public RecordsetProvider(System.Object[] recordsets):base()
		{
			// The array is kept by reference, and each element is expected to be an ADODB
			// recordset.
			this.recordsets = recordsets;
		}
		
		/// <summary>
		/// {@link RecordsetProvider.accept(ExecutionPathResultsVisitor)}
		/// </summary>
		/// <param name="executionPathResultsVisitor">
		/// </param>
		public override void  accept(IExecutionPathResultsVisitor executionPathResultsVisitor)
		{
			executionPathResultsVisitor.visit(this);
			pass(executionPathResultsVisitor);
		}
	}
}
