/*
 * Holds fixed pixel positions, as static read-only points, for the controls on the stored
 * procedure's General and Parameters tabs. Each value is an (x, y) offset within the control that
 * the element is placed in. Point is a value type, so each read returns a copy, and callers cannot
 * change the shared positions.
 */
using System;
using System.Collections;
using com.rational.rose.dm.core.user.messageID;
using com.rational.rose.dm.core.feature.services.engineering.language.builders;
using com.rational.rose.dm.core.feature.services.engineering.language.script;
using com.rational.rose.dm.core.collaboration.model.store.transitory.graph.models.data;
using com.rational.rose.dm.core.collaboration.model.core.data.types.definition;
namespace com.rational.rose.dm.core.user.storedProcedure
{
	using System.Drawing;
	
	/// <summary>
	/// The struct has only static fields, so no instance is needed to read them.
	/// </summary>
	public struct ElementPositions_Fields
	{
		// Stored Procedure: General Tab Positions
		public static readonly Point GENERAL_NAME_POSITION = new Point(55, 20);
		/// <summary>
		/// These three rows are 25 pixels apart: 52, 77 and 102, all at x 90.
		/// </summary>
		public static readonly Point GENERAL_LANGUAGE_POSITION = new Point(90, 52);
		public static readonly Point GENERAL_EXTERNAL_NAME_POSITION = new Point(90, 77);
		public static readonly Point GENERAL_TYPE_POSITION = new Point(90, 102);
		public static readonly Point GENERAL_RETURN_TYPE_POSITION = new Point(5, 127);
		public static readonly Point GENERAL_NULL_INPUT_ACTION_POSITION = new Point(410, 190);
		public static readonly Point GENERAL_PARAMETER_STYLE_POSITION = new Point(225, 213);
		public static readonly Point GENERAL_NOT_DETERMINISTIC_POSITION = new Point(295, 235);
		public static readonly Point GENERAL_COMMENT_POSITION = new Point(330, 257);
		/// <summary>
		/// This group forms two rows 24 pixels apart, at y 22 and 46, with columns at x 8, 110 and
		/// 215. On the second row, precision, length and scale run left to right.
		/// </summary>
		public static readonly Point GENERAL_DATA_TYPE_POSITION = new Point(8, 22);
		public static readonly Point GENERAL_FOR_BIT_DATA_POSITION = new Point(215, 22);
		public static readonly Point GENERAL_PRECISION_POSITION = new Point(8, 46);
		public static readonly Point GENERAL_LENGTH_POSITION = new Point(110, 46);
		public static readonly Point GENERAL_SCALE_POSITION = new Point(215, 46);
		
		// Stored Procedure: Parameter Tab Positions
		public static readonly Point PARAMETERS_VIEWER_POSITION = new Point(0, 40);
		/// <summary>
		/// The parameter rows are 24 pixels apart: 207, 231, 255, 279 and 303.
		/// </summary>
		public static readonly Point PARAMETERS_DATA_TYPE_POSITION = new Point(5, 207);
		public static readonly Point PARAMETERS_PRECISION_POSITION = new Point(5, 231);
		/// <summary>
		/// On this tab the middle and right columns hold scale and then length, the reverse of the
		/// order on the General tab.
		/// </summary>
		public static readonly Point PARAMETERS_SCALE_POSITION = new Point(110, 231);
		public static readonly Point PARAMETERS_LENGTH_POSITION = new Point(215, 231);
		public static readonly Point PARAMETERS_FOR_BIT_DATA_POSITION = new Point(5, 255);
		public static readonly Point PARAMETER_DIRECTION_POSITION = new Point(5, 279);
		public static readonly Point PARAMETERS_DEFAULT_VALUE_POSITION = new Point(5, 303);
	}
}
