/*
 * Editor page for one ModeComboBoxItem, with one text box for Text and one for Value. Upload fills
 * the boxes from the item, and Download writes them back. The number is read and written through
 * the box's AsDouble property, so the box handles the conversion between text and double.
 */
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Design;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using Solvonex.Special;

using Solvonex.Instrumentation;
using Solvonex.Classes;

namespace Solvonex.Design
{
    [DesignerCategory("Form"), ToolboxItem(false)]
    public class ModeComboBoxItemEditorPlugIn : PlugInStandard
    {
        private System.ComponentModel.Container components = null;
        private Solvonex.Special.FocusLabel label2;
        private Solvonex.Special.FocusLabel label1;
        private Solvonex.Special.PlugInTextBox ValueTextBox;
        private Solvonex.Special.PlugInTextBox TextTextBox;

        public ModeComboBoxItemEditorPlugIn()
            : base()
        {
            InitializeComponent();
            Setup();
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
            ValueTextBox = new Solvonex.Special.PlugInTextBox();
            label2 = new Solvonex.Special.FocusLabel();
            TextTextBox = new Solvonex.Special.PlugInTextBox();
            label1 = new Solvonex.Special.FocusLabel();
            SuspendLayout();
            // 
            // ValueTextBox
            // 
            ValueTextBox.LoadingBegin();
            ValueTextBox.Location = new System.Drawing.Point(80, 72);
            ValueTextBox.Name = "ValueTextBox";
            ValueTextBox.Size = new System.Drawing.Size(128, 20);
            ValueTextBox.TabIndex = 1;
            ValueTextBox.LoadingEnd();
            // 
            // label2
            // 
            label2.LoadingBegin();
            label2.FocusControl = ValueTextBox;
            label2.Location = new System.Drawing.Point(48, 72);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(32, 18);
            label2.Text = "Value";
            label2.LoadingEnd();
            // 
            // TextTextBox
            // 
            TextTextBox.LoadingBegin();
            TextTextBox.Location = new System.Drawing.Point(80, 48);
            TextTextBox.Name = "TextTextBox";
            TextTextBox.Size = new System.Drawing.Size(128, 20);
            TextTextBox.TabIndex = 0;
            TextTextBox.LoadingEnd();
            // 
            // label1
            // 
            label1.LoadingBegin();
            label1.FocusControl = TextTextBox;
            label1.Location = new System.Drawing.Point(55, 48);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(25, 18);
            label1.Text = "Text";
            label1.LoadingEnd();
            // 
            // ModeComboBoxItemEditorPlugIn
            // 
            Controls.Add(label1);
            Controls.Add(TextTextBox);
            Controls.Add(ValueTextBox);
            Controls.Add(label2);
            Name = "ModeComboBoxItemEditorPlugIn";
            Size = new System.Drawing.Size(400, 136);
            Tag = "1";
            ResumeLayout(false);
        }

        #endregion

        public override void Upload()
        {
            ModeComboBoxItem m = Value as ModeComboBoxItem;
            TextTextBox.AsString = m.Text;
            ValueTextBox.AsDouble = m.Value;			
		}

		public override void Download() 
		{
			// Text is written before Value. Each setter raises its own change notification, and
			// only when its value differs from the current one.
			ModeComboBoxItem m = Value as ModeComboBoxItem;
            m.Text = TextTextBox.AsString;
            m.Value = ValueTextBox.AsDouble;			
		}

        private void Setup()
        {            
        }      
    }
}
