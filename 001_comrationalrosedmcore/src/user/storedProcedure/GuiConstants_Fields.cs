/*
 * Holds the layout sizes, margins and spacings, in pixels, for the stored procedure pages.
 * GeneralPage passes most of them as fallbacks to resource lookups, so a localized resource value
 * overrides them. EDIT_HEIGHT is used directly as a row step. All members are static readonly, so
 * they are fixed after type initialization but are not compile-time constants.
 */
namespace com.rational.rose.dm.core.user.storedProcedure
{
	/// <summary>
	/// Specifies the layout constants for all the page and its guielements.
	/// </summary>
	public struct GuiConstants_Fields
	{
		// General Page constants
		public static readonly int	 LEFT_PAGE_MARGIN			 = 5;
		/// <summary>
		/// Default top of the first row on the General page. Together with LEFT_PAGE_MARGIN it
		/// gives the start point (5, 7).
		/// </summary>
		public static readonly int	 TOP_PAGE_MARGIN			 = 7;
		public static readonly int	 RIGHT_PAGE_MARGIN		 = 5;
		
    public static readonly int	 LEFT_GROUPBOX_MARGIN			 = 9;
		public static readonly int	 RIGHT_GROUPBOX_MARGIN		= 9;

		public static readonly int	 LABEL_HEIGHT				     = 13;
		/// <summary>
		/// GeneralPage also adds this value directly to move from the name row to the next row.
		/// Changing it shifts that row even when resources override the edit height.
		/// </summary>
		public static readonly int	 EDIT_HEIGHT				     = 20;
		public static readonly int	 COMBOBOX_HEIGHT				= 14;
		/// <summary>
		/// The null input action and parameter style rows add a resource offset (default 10) to
		/// this, giving 85.
		/// </summary>
		public static readonly int	 PAGE_LABEL_WIDTH				 = 75;
		public static readonly int	 PAGE_EDIT_WIDTH				 = 150;
		public static readonly int	 LANGUAGE_COMBOBOX_WIDTH= 82;
		public static readonly int	 TYPE_COMBOBOX_WIDTH		= 82;
    /// <summary>
    /// Fallback width for the null input action combo box when no resource value is given.
    /// </summary>
    public static readonly int	 NULL_INPUT_ACTION_COMBOBOX_WIDTH = 100;
		/// <summary>
		/// Fallback width for the parameter style combo box when no resource value is given.
		/// </summary>
		public static readonly int	 PARAMETER_STYLE_COMBOBOX_WIDTH = 155;
		public static readonly int	 PAGE_COMMENT_WIDTH			  = 308;
		public static readonly int	 PAGE_COMMENT_HEIGHT			= 30;
    public static readonly int	 VERTICAL_SPACE           = 7;
    public static readonly int	 HORIZONTAL_SPACE         = 7;

		public static readonly int	 FOR_BIT_DATA_CHECKBOX_WIDTH = 30;
		public static readonly int	 FOR_BIT_DATA_CHECKBOX_HEIGHT = 13;
				
		/// <summary>
		/// GeneralPage steps past the return type group box with its own literal offset of 81.
		/// Changing this height does not move the rows below it on that page.
		/// </summary>
		public static readonly int	 RETURN_TYPE_GROUPBOX_HEIGHT    = 85;
		public static readonly int	 RETURN_TYPE_GROUPBOX_LABEL_WIDTH= 70;
		public static readonly int	 RETURN_TYPE_GROUPBOX_LABEL_HEIGHT= 13;
		public static readonly int	 RETURN_TYPE_GROUPBOX_COMBOBOX_WIDTH= 80;
		public static readonly int	 RETURN_TYPE_GROUPBOX_COMBOBOX_HEIGHT= 14;
		public static readonly int	 RETURN_TYPE_GROUPBOX_EDIT_WIDTH= 40;
		public static readonly int	 RETURN_TYPE_GROUPBOX_EDIT_HEIGHT= 13;
		public static readonly int   RETURN_TYPE_FOR_BIT_DATA_CHECKBOX_WIDTH = 30;
		public static readonly int   RETURN_TYPE_FOR_BIT_DATA_CHECKBOX_HEIGHT = 13;

		public static readonly int   PARAMETERS_VIEWER_WIDTH				=	308;
		public static readonly int   PARAMETERS_LIST_HEIGHT				=	161;
		public static readonly int   PARAMETERS_PRECISION_LABEL_WIDTH	=	75;
		public static readonly int   PARAMETERS_SCALE_LABEL_WIDTH			=	45;
		public static readonly int   PARAMETERS_LENGTH_LABEL_WIDTH		=	75;
		public static readonly int   PARAMETERS_PRECISION_EDIT_WIDTH	=	45;
		public static readonly int   PARAMETERS_SCALE_EDIT_WIDTH			=	45;
		public static readonly int   PARAMETERS_LENGTH_EDIT_WIDTH		=	45;
		public static readonly int   PARAMETERS_COMBOBOX_WIDTH				=	190;
		public static readonly int   DEFAULT_VALUE_LABEL_WIDTH				=	80;
		public static readonly int   DIRECTION_LABEL_WIDTH				    =	80;
		public static readonly int   DEFAULT_VALUE_COMBOBOX_WIDTH			=	145;
		public static readonly int   DIRECTION_COMBOBOX_WIDTH				  =	75;

		public static readonly int   ACTIONBODY_EDIT_WIDTH					=	190;
		public static readonly int   ACTIONBODY_EDIT_HEIGHT					=	300;
	}
}
