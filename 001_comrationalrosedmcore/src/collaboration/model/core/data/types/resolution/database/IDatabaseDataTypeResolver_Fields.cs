namespace com.rational.rose.dm.core.collaboration.model.core.data.types.resolution.database
{
	/// <summary>
	/// Positions of a database native data type: its name, size, precision and scale.
	/// </summary>
	public struct IDatabaseDataTypeResolver_Fields
	{
		public const int IDENTITY = 0;
		public const int SIZE = 1;
		public const int PRECISION = 2;
		public const int SCALE = 3;
	}
}
