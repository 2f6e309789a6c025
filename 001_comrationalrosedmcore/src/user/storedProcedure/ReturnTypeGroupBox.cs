/*
 * Groups a stored procedure's return-type settings in a group box on the general page: a data type
 * chooser plus four type attributes, namely for-bit-data, precision, scale and length. Each
 * child's data-change notification is forwarded as this element's own. When the chosen data type
 * changes, the event carries a type-information interaction, and each of the four attribute
 * elements is reloaded from it, so their values track the selected type. load decides whether the
 * return type is editable at all, and enableControls ties the group box's enabled state to the
 * procedure type.
 */
using LocalizedResourcesConsts_Fields = com.rational.rose.dm.util.LocalizedResourcesConsts_Fields;
using System;
using System.Windows.Forms;
using System.Drawing;
using com.rational.rose.dm.util.resources;

namespace com.rational.rose.dm.core.user.storedProcedure
{
	using com.rational.rose.dm.core.collaboration.interaction.modelElements;
	using Element					= com.rational.rose.dm.core.user.foundation.GUIElement;

	using IInteraction 				= com.rational.rose.dm.core.collaboration.interaction.modelElements.IInteraction;
	using EventHandler				= System.EventHandler;

	
	public class ReturnTypeGroupBox : Element
	{
		/// <summary>
		/// Must match the number of assignments at the end of the constructor. A larger count
		/// leaves null slots, which the loops skip, and a smaller one makes the constructor throw.
		/// </summary>
		public const int numDependentElements = 4;
		
		private IStoredProcedureInteraction m_interactor = null;
		private Element[]         m_dependentOnDataTypeElements;
		
		private Datatype        m_dataType;
		private GeneralPage     m_parentPage;

		private ForBitData m_forBitData;
		private GroupBox m_groupBox;
		private Length m_length;
		private Precision m_precision;
		private Scale m_scale;
		
		public ReturnTypeGroupBox(GeneralPage theControl, Point thePosition) 
		{
			m_parentPage = theControl;  
			
			ResourceLoader res = GUIResources.queryGUIResources().queryResourceLoader();
			m_dependentOnDataTypeElements = new Element[numDependentElements];
			m_groupBox = new GroupBox();
			m_groupBox.Location = new Point(ElementPositions_Fields.GENERAL_RETURN_TYPE_POSITION.X, ElementPositions_Fields.GENERAL_RETURN_TYPE_POSITION.Y);
			// Width is the page width minus a margin (default 10), so a 400-pixel page gives a
			// 390-pixel box; height defaults to 75.
			m_groupBox.Size =
				new Size(theControl.Width - res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_RTNGRPBOX_GBOX_SIZE_X_DELTA, 10),
				res.queryInteger(LocalizedResourcesConsts_Fields.STORPROC_RTNGRPBOX_GBOX_SIZE_Y_DELTA, 75));
			m_groupBox.TabStop = false;
			// Anchored to both sides so the box widens and narrows with the page.
			m_groupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			m_groupBox.Text =
				res.queryString(LocalizedResourcesConsts_Fields.RETURN_TYPE_GROUPBOX_LABEL_TEXT);
			theControl.Controls.Add(m_groupBox);

			m_dataType = new Datatype(m_groupBox, new System.EventHandler(onReturnTypeDataTypeChanged), ElementPositions_Fields.GENERAL_DATA_TYPE_POSITION);
			m_dataType.DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);
		    
			m_forBitData = new ForBitData(m_groupBox, new System.EventHandler(onForBitDataChanged), ElementPositions_Fields.GENERAL_FOR_BIT_DATA_POSITION);
			m_forBitData.DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);

			m_precision = new Precision(m_groupBox, ElementPositions_Fields.GENERAL_PRECISION_POSITION);
			m_precision.DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);

			m_scale = new Scale(m_groupBox, ElementPositions_Fields.GENERAL_SCALE_POSITION);
			m_scale.DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);

			m_length = new Length(m_groupBox, ElementPositions_Fields.GENERAL_LENGTH_POSITION);
			m_length.DataChangeEvent += new com.rational.rose.dm.core.user.foundation.DataChangeEventHandler(onDataChange);

			// This order fixes each element's array index: 0 for-bit-data, 1 precision, 2 scale
			// and 3 length.
			int i = 0;
			
			m_dependentOnDataTypeElements[i++] = m_forBitData;
			m_dependentOnDataTypeElements[i++] = m_precision;
			m_dependentOnDataTypeElements[i++] = m_scale;
			m_dependentOnDataTypeElements[i++] = m_length;
		}


		public override void load(IInteraction interactor) 
		{
			m_interactor = (IStoredProcedureInteraction) interactor;
			clearControls();    // for optimization, we call here directly for instead of going
                                // thru template pattern methods

			if(m_interactor.queryIsReturnTypeChangeable() && !m_interactor.ProcedureType.Equals("Procedure") && !m_interactor.IsWrapped) 
			{
				// Reached only when the interaction allows a return type change, the procedure
				// type is not exactly the string "Procedure", and the procedure is not wrapped.
				// Otherwise everything is disabled and the four attributes are hidden.
				m_dataType.load(m_interactor);
				enableControls(true, false);
			} 
			else 
			{
				enableControls(false, false);
				toggleDataTypeAttributeVisibility(false);
			}
		}

		public override void clearControls() 
		{
			m_dataType.clearControls();
			
			int i = 1;
			for(int size = m_dependentOnDataTypeElements.Length; i < size; i++)
				if(m_dependentOnDataTypeElements[i] != null)
					m_dependentOnDataTypeElements[i].clearControls();
		}

		public override void enableControls(bool enable, bool readOnlyModel) 
		{
			if(readOnlyModel) 
			{
				m_dataType.enableControls(false, true);
				// A procedure type of exactly "Procedure", compared case-sensitively, disables the
				// whole group box whatever enable says. This read-only branch takes the type from
				// the parent page's interaction rather than the one stored by load.
				m_groupBox.Enabled = !(m_parentPage.StoredProcedureInteraction.ProcedureType.Equals("Procedure"));
			} 
			else 
			{
				m_dataType.enableControls(enable, false);
				m_groupBox.Enabled = !(m_interactor.ProcedureType.Equals("Procedure"));
			}
		
			
			// The four attributes get the same flags, so the read-only and enable settings reach
			// them too.
			int i = 0;
			for(int size = m_dependentOnDataTypeElements.Length; i < size; i++)
				if(m_dependentOnDataTypeElements[i] != null)
					m_dependentOnDataTypeElements[i].enableControls(enable, readOnlyModel);
		}



		~ReturnTypeGroupBox()
		{
			m_interactor = null;
		}


		private void  onReturnTypeDataTypeChanged(System.Object source, System.EventArgs event_Renamed) 
		{

			// Other event types carry no type information, so only a DatatypeChangeEvent reloads
			// the attributes; a data change is reported in every case.
			if (event_Renamed is DatatypeChangeEvent)
			{
				ITypeInformationInteraction interactor = ((DatatypeChangeEvent)event_Renamed).TypeInformationProcedure;
		
				int i = 0;
				for (int size = m_dependentOnDataTypeElements.Length; i < size; i++)
					if (m_dependentOnDataTypeElements[i] != null)
						m_dependentOnDataTypeElements[i].load(interactor);
			}

			onDataChange ();
		}


		private void  onForBitDataChanged(System.Object source, System.EventArgs event_Renamed)
		{
		}
		

		/// <summary>
		/// Hides or shows only the four attributes; the data type chooser stays as it is.
		/// </summary>
		private void toggleDataTypeAttributeVisibility(bool visible) 
		{
			m_length.toggleVisibility(visible);
			m_precision.toggleVisibility(visible);
			m_scale.toggleVisibility(visible);
			m_forBitData.toggleVisibility(visible);
		}
	}
}
