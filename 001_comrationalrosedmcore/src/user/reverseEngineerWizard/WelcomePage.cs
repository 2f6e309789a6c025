/*
 * Shows a bold title and a description label, both with text from the resource loader and neither
 * taking input. The constructor adds them hidden to a container the caller supplies. show and hide
 * only toggle their visibility and never touch the interactor. Navigation is fixed: the next page
 * is 1 and the previous page is 0. Back, Cancel and resizing are all refused.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.util;
using com.rational.rose.dm.util.resources;
namespace com.rational.rose.dm.core.user.reverseEngineerWizard
{
	public class WelcomePage : com.rational.rose.dm.core.user.foundation.IWizardPage
	{
		/// <summary>
		/// Both header strings are empty; the two labels carry this page's text instead.
		/// </summary>
		virtual public System.String HeaderTitle
		{
			get
			{
				return "";
			}
			
		}
		virtual public System.String HeaderSubtitle
		{
			get
			{
				return "";
			}
			
		}
		/// <summary>
		/// Next and previous page numbers are constants, because nothing on this page can change
		/// the route.
		/// </summary>
		virtual public int NextPage
		{
			get
			{
				return 1;
			}
			
		}
		virtual public int PreviousPage
		{
			get
			{
				return 0;
			}
			
		}
		virtual public bool AutoForward
		{
			get
			{
				return false;
			}
			
		}
		
		private System.Windows.Forms.Label m_title;
		private System.Windows.Forms.Label m_description;
		
		/// <summary>
		/// Only the title font's family name comes from resources; its size is fixed at 12 points
		/// and its style at bold. Both labels start hidden and are not tab stops, so the page has
		/// no focusable control.
		/// </summary>
		public WelcomePage(System.Windows.Forms.Control control)
		{
			m_title = new System.Windows.Forms.Label();
			m_description = new System.Windows.Forms.Label();
			
			ResourceLoader rl = GUIResources.queryGUIResources().queryResourceLoader();
			
			m_title.Font = new System.Drawing.Font(GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.WELCOME_PAGE_TITLE_FONT), 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
			m_title.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_TITLE_LOC_X, ControlPropertyConsts_Fields.TITLE_LOCATION_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_TITLE_LOC_Y, ControlPropertyConsts_Fields.TITLE_LOCATION_Y));
			// Size(Point) takes the width from X and the height from Y; with the constants the
			// title is 275 by 60 and the description 275 by 200.
			m_title.Size = new System.Drawing.Size(new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_TITLE_SIZE_X, ControlPropertyConsts_Fields.TITLE_SIZE_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_TITLE_SIZE_Y, ControlPropertyConsts_Fields.TITLE_SIZE_Y)));
            
			m_title.TabIndex = ControlPropertyConsts_Fields.TITLE_TAB_INDEX;
			m_title.TabStop = false;
			m_title.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_WELCOME_PAGE_TITLE_TEXT);
			m_title.Visible = false;
			
			m_description.Location = new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_DESCR_LOC_X, ControlPropertyConsts_Fields.DESCRIPTION_LOCATION_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_DESCR_LOC_Y, ControlPropertyConsts_Fields.DESCRIPTION_LOCATION_Y));
			m_description.Size = new System.Drawing.Size(new System.Drawing.Point(rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_DESCR_SIZE_X, ControlPropertyConsts_Fields.DESCRIPTION_SIZE_X), rl.queryInteger(LocalizedResourcesConsts_Fields.RENGRWZRD_WELCOME_DESCR_SIZE_Y, ControlPropertyConsts_Fields.DESCRIPTION_SIZE_Y)));
            
			m_description.TabIndex = ControlPropertyConsts_Fields.DESCRIPTION_TAB_INDEX;
			m_description.TabStop = false;
			m_description.Text = GUIResources.queryGUIResources().queryResourceLoader().queryString(LocalizedResourcesConsts_Fields.RE_WELCOME_PAGE_DESCRIPTION_TEXT);
			m_description.Visible = false;
			
			control.Controls.Add(m_title);
			control.Controls.Add(m_description);
		}
		
		/// <summary>
		/// Only makes the labels visible and always returns true. The interactor is ignored, so
		/// nothing is read from it.
		/// </summary>
		public virtual bool show(IWizardInteraction interactor)
		{
			m_title.Visible = true;
			m_description.Visible = true;
			return true;
		}
		
		/// <summary>
		/// Hides the labels without writing anything back, since the page holds no user input.
		/// </summary>
		public virtual void  hide(IWizardInteraction interactor)
		{
			m_title.Visible = false;
			m_description.Visible = false;
		}
		
		public virtual bool querySupportsBackButton()
		{
			return false;
		}
		
		public virtual bool querySupportsCancelButton()
		{
			return false;
		}
		
		public virtual bool querySupportsResizing()
		{
			return false;
		}
		
		/// <summary>
		/// Always true: there is no input to validate.
		/// </summary>
		public virtual bool validateData(IWizardInteraction interactor)
		{
			return true;
		}
		static WelcomePage()
		{
		}
		/// <summary>
		/// The description starts at y 85, which is 9 pixels below the title's bottom edge at 16 +
		/// 60 = 76.
		/// </summary>
		private struct ControlPropertyConsts_Fields
		{
			public static readonly int TITLE_SIZE_X = 275;
			public static readonly int TITLE_SIZE_Y = 60;
			public static readonly int TITLE_LOCATION_X = 5;
			public static readonly int TITLE_LOCATION_Y = 16;
			public static readonly int TITLE_TAB_INDEX = 2;
			public static readonly int DESCRIPTION_SIZE_X = 275;
			public static readonly int DESCRIPTION_SIZE_Y = 200;
			public static readonly int DESCRIPTION_LOCATION_X = 5;
			public static readonly int DESCRIPTION_LOCATION_Y = 85;
			public static readonly int DESCRIPTION_TAB_INDEX = 4;
		}
	}
}
