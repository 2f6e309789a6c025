/*
 * Tab index values for the controls of the General and Parameters tabs, kept as static readonly
 * integers. The General series runs without gaps from 1 to 24, and the Parameters series runs from
 * 3 to 16. WinForms orders TabIndex only among controls that share a parent container, so the
 * overlapping numbers do not clash as long as the two sets sit in different containers. Because
 * the fields are readonly rather than const, they cannot serve as switch case labels.
 */
using System.Windows.Forms;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	public struct TabControlValues_Fields
	{
		// General tab control values
		public static readonly int GENERAL_NAME_LABEL_TAB_CONTROL = 1;
		/// <summary>
		/// Each edit or combo box takes the index just after its label. A label mnemonic focuses
		/// the next control in tab order, so it lands on the matching input.
		/// </summary>
		public static readonly int GENERAL_NAME_EDIT_TAB_CONTROL = 2;
		public static readonly int GENERAL_EXTERNAL_NAME_LABEL_TAB_CONTROL = 3;
		public static readonly int GENERAL_EXTERNAL_NAME_EDIT_TAB_CONTROL = 4;
		public static readonly int GENERAL_LANGUAGE_LABEL_TAB_CONTROL = 5;
		public static readonly int GENERAL_LANGUAGE_COMBOBOX_TAB_CONTROL = 6;
		public static readonly int GENERAL_TYPE_LABEL_TAB_CONTROL = 7;
		public static readonly int GENERAL_TYPE_COMBOBOX_TAB_CONTROL = 8;
		public static readonly int GENERAL_RETURN_TYPE_GROUPBOX_TAB_CONTROL = 9;
		public static readonly int GENERAL_DATATYPE_LABEL_TAB_CONTROL = 10;
		public static readonly int GENERAL_DATATYPE_COMBOBOX_TAB_CONTROL = 11;
		public static readonly int GENERAL_PRECISION_LABEL_TAB_CONTROL = 12;
		public static readonly int GENERAL_PRECISION_EDIT_TAB_CONTROL = 13;
		public static readonly int GENERAL_SCALE_LABEL_TAB_CONTROL = 14;
		public static readonly int GENERAL_SCALE_EDIT_TAB_CONTROL = 15;
		public static readonly int GENERAL_LENGTH_LABEL_TAB_CONTROL = 16;
		public static readonly int GENERAL_LENGTH_EDIT_TAB_CONTROL = 17;
		public static readonly int GENERAL_FOR_BIT_DATA_TAB_CONTROL = 18;
		public static readonly int GENERAL_NULL_INPUT_ACTION_LABEL_TAB_CONTROL = 19;
		public static readonly int GENERAL_NULL_INPUT_ACTION_COMBOBOX_TAB_CONTROL = 20;
		public static readonly int GENERAL_PARAMETER_STYLE_LABEL_TAB_CONTROL = 21;
		public static readonly int GENERAL_PARAMETER_STYLE_COMBOBOX_TAB_CONTROL = 22;
		public static readonly int GENERAL_NOT_DETERMINISTIC_TAB_CONTROL = 23;
		public static readonly int GENERAL_COMMENT_TAB_CONTROL = 24;

		// Parameters tab control values
		public static readonly int PARAMETERS_RETURN_TYPE_GROUPBOX_TAB_CONTROL = 3;
		/// <summary>
		/// The Parameters run from datatype label to for-bit-data repeats the General order at an
		/// offset of 6. For example, datatype label 10 maps to 4, and for bit data 18 maps to 12.
		/// Inserting a control here means shifting every later value.
		/// </summary>
		public static readonly int PARAMETERS_DATATYPE_LABEL_TAB_CONTROL = 4;
		public static readonly int PARAMETERS_DATATYPE_COMBOBOX_TAB_CONTROL = 5;
		public static readonly int PARAMETERS_PRECISION_LABEL_TAB_CONTROL = 6;
		public static readonly int PARAMETERS_PRECISION_EDIT_TAB_CONTROL = 7;
		public static readonly int PARAMETERS_SCALE_LABEL_TAB_CONTROL = 8;
		public static readonly int PARAMETERS_SCALE_EDIT_TAB_CONTROL = 9;
		public static readonly int PARAMETERS_LENGTH_LABEL_TAB_CONTROL = 10;
		public static readonly int PARAMETERS_LENGTH_EDIT_TAB_CONTROL = 11;
		public static readonly int PARAMETERS_FOR_BIT_DATA_TAB_CONTROL = 12;
		public static readonly int PARAMETERS_DEFAULT_VALUE_LABEL_TAB_CONTROL = 13;
		public static readonly int PARAMETERS_DEFAULT_VALUE_COMBOBOX_TAB_CONTROL = 14;
		public static readonly int PARAMETERS_DIRECTION_LABEL_TAB_CONTROL = 15;
		public static readonly int PARAMETERS_DIRECTION_COMBOBOX_TAB_CONTROL = 16;

	}
}
