/*
 * Main editor page for a ModeComboBox, showing fore and back color pickers and a font button.
 * Upload copies those three settings from the edited control onto the page, and Download writes
 * them back. The page also registers two sub pages, one for Value and one for Items.
 * SetSubPlugInsValue hands each sub page its part of the control.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using Solvonex.Special;
using Solvonex.Design.Components;

using Solvonex.Instrumentation;
using Solvonex.Instrumentation.Standard;
using Solvonex.Classes;

namespace Solvonex.Design
{
    [DesignerCategory("Form"), ToolboxItem(false)]
    public class ModeComboBoxEditorPlugIn : PlugInStandard
    {
        private System.ComponentModel.Container components = null;
        private Solvonex.Special.FocusLabel label4;
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Special.FontButton FontButton;
        private Solvonex.Design.Components.ColorPicker ForeColorPicker;
        private Solvonex.Design.Components.ColorPicker BackColorPicker;

        public ModeComboBoxEditorPlugIn()
            : base()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            FontButton = new Solvonex.Special.FontButton();
            label4 = new Solvonex.Special.FocusLabel();
            ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
            label1 = new Solvonex.Special.FocusLabel();
            BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            SuspendLayout();
            // 
            // FontButton
            // 
            FontButton.Location = new System.Drawing.Point(264, 16);
            FontButton.Name = "FontButton";
            FontButton.TabIndex = 2;
            FontButton.Text = "Font";
            // 
            // label4
            // 
            label4.LoadingBegin();
            label4.FocusControl = ForeColorPicker;
            label4.Location = new System.Drawing.Point(9, 17);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(55, 18);
            label4.Text = "Fore Color";
            label4.LoadingEnd();
            // 
            // ForeColorPicker
            // 
            ForeColorPicker.Color = Color.Empty;
            ForeColorPicker.Location = new System.Drawing.Point(64, 16);
            ForeColorPicker.Name = "ForeColorPicker";
            ForeColorPicker.TabIndex = 0;
            // 
            // label1
            // 
            label1.LoadingBegin();
            label1.FocusControl = BackColorPicker;
            label1.Location = new System.Drawing.Point(7, 41);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(57, 18);
            label1.Text = "Back Color";
            label1.LoadingEnd();
            // 
            // BackColorPicker
            // 
            BackColorPicker.Color = Color.Empty;
            BackColorPicker.Location = new System.Drawing.Point(64, 40);
            BackColorPicker.Name = "BackColorPicker";
            BackColorPicker.TabIndex = 1;
            // 
            // ModeComboBoxEditorPlugIn
            // 
            Controls.Add(ForeColorPicker);
            Controls.Add(label1);
            Controls.Add(BackColorPicker);
            Controls.Add(FontButton);
            Controls.Add(label4);
            Name = "ModeComboBoxEditorPlugIn";
            Size = new System.Drawing.Size(416, 88);
            ResumeLayout(false);
        }

        #endregion

        public override void Upload()
        {
            // Value must hold a ModeComboBox, since the as cast gives null for anything else.
            ModeComboBox m = Value as ModeComboBox;			
			BackColorPicker.Color = m.BackColor;
			ForeColorPicker.Color = m.ForeColor;
			FontButton.Font = m.Font;
		}

		public override void Download() 
		{
			ModeComboBox m = Value as ModeComboBox;	
			m.BackColor = BackColorPicker.Color;
			m.ForeColor = ForeColorPicker.Color;
			m.Font = FontButton.Font;				
		}

        /// <summary>
        /// The order of the two Add calls fixes the indexes that SetSubPlugInsValue uses: 0 is the
        /// Value page and 1 the Items page. Each TabName is set on the entry just added.
        /// </summary>
        public override void CreatePlugIns()
        {
            base.CreatePlugIns();
            PlugIns.Add(new ValueDoubleEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Value";
            PlugIns.Add(new ModeComboBoxItemCollectionEditorPlugIn());
            PlugIns[PlugIns.Count - 1].TabName = "Items";
        }

        public override void SetSubPlugInsValue()
        {
            PlugIns[0].Value = (Value as ModeComboBox).Value;
            PlugIns[1].Value = (Value as ModeComboBox).Items;
        }
    }
}
