using System;

namespace com.rational.rose.dm.core.collaboration.model.core.extension.compare
{
	
	/// <summary>  
	///  This interface enumerates the strings used for difference description.
	///  </summary>
	public struct IDifferenceDescriptionEnum_Fields
	{
		/// <summary>
		/// The source filler is the marker padded with spaces to fill a column when the item exists
		/// only on one side.
		/// </summary>
		public const System.String NOSOURCE_FILLER = "*********                                                  ";
		public const System.String NOTARGET_FILLER = "*********";
		/// <summary>
		/// Labels are padded to this width, so the target column starts at character 60.
		/// </summary>
		public const int LEADING_LABEL_SIZE = 60;
		public const System.String TABLE_NAME = "Table Name: ";
	}
}
