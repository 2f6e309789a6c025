/*
 * Integer codes for the kind of default value a model element has. Apart from zero, which means no
 * default, each code is a distinct power of two with its own bit; for example, 4 | 8 gives 12 with
 * both bits set.
 */
namespace com.rational.rose.dm.core.collaboration.interaction.modelElements
{
	public struct DefaultValueType_Fields
	{
        public static readonly int noDefaultValue = 0;
		
		/*** Specific default value types.
		*/
		public static readonly int literalValue = 1;
		
		public static readonly int expressionValue = 2;
		
		public static readonly int nullValue = 4;
		
		public static readonly int currentDateValue = 8;
		
		public static readonly int currentTimeValue = 16;
		
		public static readonly int currentUserValue = 32;
		
		public static readonly int currentTimeStampValue = 64;
	}
}
