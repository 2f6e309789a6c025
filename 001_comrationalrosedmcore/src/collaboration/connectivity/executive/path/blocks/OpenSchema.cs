namespace com.rational.rose.dm.core.collaboration.connectivity.executive.path.blocks
{
	using System;
	
	/// <summary>
	/// <p>Title: OpenSchema</p>
	/// <p>Created on July 13, 2001</p>
	/// <p>@version 1.0</p>
	/// </summary>
	public class OpenSchema:ExecutionInstructionBlock
	{
		/// <summary>
		/// Private variable representing the unique instruction block code for this
		/// {@link OpenSchema}.
		/// @since 1.0
		/// </summary>
		public const sbyte UNIQUE_BLOCK_CODE = 7;
		private System.String catalogName;
		private System.String schemaName;
		/// <summary>
		/// {@link System.Object} that represents the restrictions for calling the particular data
		/// schema.
		/// @since 1.0
		/// </summary>
		private System.Object[] restrictionsArray;
		/// <summary>
		/// Holds the schema types to open as passed in. The constructor takes no catalog or schema
		/// name.
		/// </summary>
		private int[] SchemaType;
		
		/// <returns> {@link System.Object} that represents the restrictions of for calling the particular
		/// data schema
		/// @since 1.0
		/// </returns>
		virtual public System.Object[] RestrictionsArray
		{
			get
			{
				return restrictionsArray;
			}
		}/// <returns> sbyte  </returns>
		override public sbyte UniqueBlockCode
		{
			get
			{
				return OpenSchema.UNIQUE_BLOCK_CODE;
			}
		}

		/// <summary>
		/// {@link OpenSchema} constructor
		/// @since 1.0
		/// </summary>
		/// <param name="restrictionArray"> {@link System.Object} that represents the restrictions of
		/// for calling the particular data schema
		/// </param>
		/// <param name="SchemaType">The schema types to open.</param>
		public OpenSchema(Object[] restrictionArray, int[] SchemaType):base()
		{
			// Both arrays are kept by reference, so later changes made by the caller show through
			// the getters.
			restrictionsArray = restrictionArray;
			this.SchemaType = SchemaType;
		}

		/// <summary>
		/// Returns the same array instance that was given to the constructor.
		/// </summary>
		public virtual int[] GetSchemaType()
		{
			return SchemaType;
		}
		
		/// <summary>
		/// {@link OpenSchema.accept(ExecutionPathVisitor)
		/// </summary>
		/// <param name="executionPathVisitor">
		/// </param>
		public override void  accept(IExecutionPathVisitor executionPathVisitor)
		{
			executionPathVisitor.visit(this);
			pass(executionPathVisitor);
		}
	}
}
