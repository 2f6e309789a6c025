/*
 * Builds the property tab that lists a stored procedure's parameters. The constructor titles the
 * tab from localized resources, places one parameter list viewer on it, registers that viewer as a
 * GUI element of the page, and adds the page to the given container.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using LocalizedResourcesConsts = com.rational.rose.dm.util.LocalizedResourcesConsts;
using System.Windows.Forms;
using com.rational.rose.dm.util.resources;
using com.rational.rose.dm.core.user.foundation;
using com.rational.rose.dm.core.collaboration.interaction.modelElements;
using com.rational.rose.dm.core.collaboration.interaction.modelElements.iterators;
using Parameter = com.rational.rose.dm.core.user.storedProcedure.Parameter;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	public class ParametersPage : PropertyPage, LocalizedResourcesConsts
	{
		private ParameterListViewer m_parameterListViewer;
		private bool m_isReadOnly;
		private Parameter m_parameter;
		private IStoredProcedureInteraction m_interactor;
		
		/// <summary>
		/// Reports the read-only flag passed to the constructor; nothing changes it afterwards.
		/// </summary>
		public virtual bool ReadOnly
		{
			get{
				return m_isReadOnly;
			}
			
		}

		private static int HELP_TOPIC_ID = 311;

		public ParametersPage(Control theControl, IStoredProcedureInteraction interactor, bool isReadOnly) : base()
		{
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			m_interactor = interactor;

			this.Text = res.queryString(LocalizedResourcesConsts_Fields.STORED_PROCEDURES_PARAMETERS_TAB_TEXT);
			m_parameterListViewer = new ParameterListViewer(this, interactor, ElementPositions_Fields.PARAMETERS_VIEWER_POSITION, isReadOnly);
			addGUIElement(m_parameterListViewer);
			// Fixed page height in pixels, set before the page is added to the container.
			Height = 340;

			theControl.Controls.Add(this);

			m_isReadOnly = isReadOnly;
		}
	
		/// <summary>
		/// Returns the fixed help topic 311 for this page.
		/// </summary>
		protected internal override int queryHelpTopicID()
		{
			return HELP_TOPIC_ID;
		}        
	}
}
