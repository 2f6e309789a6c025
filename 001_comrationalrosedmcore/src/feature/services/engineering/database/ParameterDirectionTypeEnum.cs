/*
 * Three sbyte constants that equal the model's ParameterDirectionEnumeration_Fields values for in,
 * out and in-out, so a direction that is read can be stored directly.
 */
using ParameterDirectionEnumeration_Fields = com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data.ParameterDirectionEnumeration_Fields;

namespace com.rational.rose.dm.core.feature.services.engineering.database
{
	/// <summary>
	/// The model parameter directions DB2390V6Graph gives a stored procedure parameter.
	/// </summary>
	public sealed class ParameterDirectionTypeEnum
	{
		public const sbyte FOR_INPUT = ParameterDirectionEnumeration_Fields.In;
		public const sbyte FOR_OUTPUT = ParameterDirectionEnumeration_Fields.Out;
		public const sbyte FOR_BOTH = ParameterDirectionEnumeration_Fields.In_Out;

		/// <summary>
		/// The private constructor prevents instances, leaving only the constants.
		/// </summary>
		private ParameterDirectionTypeEnum()
		{
		}
	}
}
