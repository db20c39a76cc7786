/*
 * Provides a panel for editing a UIControlSwitchRotary's mouse wheel, keyboard, focus rectangle
 * and mouse-control-style settings. The constructor builds the child controls and then fills the
 * style combo box from MouseControlStyleSwitchRotary. Upload copies the object's current values
 * from the inherited Value into the widgets, and Download writes the widget states back. Download
 * writes whatever the widgets hold, so without an earlier Upload it writes their initial states.
 */
#region Using

using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Types;

#endregion Using

namespace Solvonex.Design
{
    #region UIControlSwitchRotaryEditorPlugIn

    [ToolboxItem(false), DesignerCategory("Form")]
    public class UIControlSwitchRotaryEditorPlugIn : PlugInStandard
    {
        CheckBox KeyboardEnabledCheckBox;
        /// <summary>
        /// Its FocusControl is set to the style combo box, the field it labels.
        /// </summary>
        global::Solvonex.Special.FocusLabel label2;
        ComboBox MouseControlStyleComboBox;
        CheckBox MouseWheelEnabledCheckBox;
        CheckBox FocusRectangleShowCheckBox;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region UIControlSwitchRotaryEditorPlugIn()

        public UIControlSwitchRotaryEditorPlugIn()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Setup must follow InitializeComponent because it fills MouseControlStyleComboBox,
            // which exists only after that call.
            Setup();
        }

        #endregion UIControlSwitchRotaryEditorPlugIn()

        #region Dispose( bool disposing )

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on an explicit dispose; the base call runs
            // in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            base.Dispose(disposing);
        }

        #endregion Dispose( bool disposing )

        #region InitializeComponent()

        private void InitializeComponent()
        {
            this.KeyboardEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.MouseControlStyleComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.MouseWheelEnabledCheckBox = new System.Windows.Forms.CheckBox();
            this.FocusRectangleShowCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // KeyboardEnabledCheckBox
            // 
            this.KeyboardEnabledCheckBox.Location = new System.Drawing.Point(168, 72);
            this.KeyboardEnabledCheckBox.Name = "KeyboardEnabledCheckBox";
            this.KeyboardEnabledCheckBox.Size = new System.Drawing.Size(120, 24);
            this.KeyboardEnabledCheckBox.TabIndex = 1;
            this.KeyboardEnabledCheckBox.Text = "Keyboard Enabled";
            // 
            // MouseControlStyleComboBox
            // 
            this.MouseControlStyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MouseControlStyleComboBox.Location = new System.Drawing.Point(168, 32);
            this.MouseControlStyleComboBox.MaxDropDownItems = 20;
            this.MouseControlStyleComboBox.Name = "MouseControlStyleComboBox";
            this.MouseControlStyleComboBox.Size = new System.Drawing.Size(144, 21);
            this.MouseControlStyleComboBox.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.MouseControlStyleComboBox;
            this.label2.Location = new System.Drawing.Point(66, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(102, 18);
            this.label2.Text = "Mouse Control Style";
            this.label2.LoadingEnd();
            // 
            // MouseWheelEnabledCheckBox
            // 
            this.MouseWheelEnabledCheckBox.Location = new System.Drawing.Point(168, 96);
            this.MouseWheelEnabledCheckBox.Name = "MouseWheelEnabledCheckBox";
            this.MouseWheelEnabledCheckBox.Size = new System.Drawing.Size(144, 24);
            this.MouseWheelEnabledCheckBox.TabIndex = 2;
            this.MouseWheelEnabledCheckBox.Text = "Mouse Wheel Enabled";
            // 
            // FocusRectangleShowCheckBox
            // 
            this.FocusRectangleShowCheckBox.Location = new System.Drawing.Point(168, 120);
            this.FocusRectangleShowCheckBox.Name = "FocusRectangleShowCheckBox";
            this.FocusRectangleShowCheckBox.Size = new System.Drawing.Size(144, 24);
            this.FocusRectangleShowCheckBox.TabIndex = 3;
            this.FocusRectangleShowCheckBox.Text = "Focus Rectangle Show";
            // 
            // UIControlSwitchRotaryEditorPlugIn
            // 
            this.Controls.Add(this.FocusRectangleShowCheckBox);
            this.Controls.Add(this.MouseWheelEnabledCheckBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.MouseControlStyleComboBox);
            this.Controls.Add(this.KeyboardEnabledCheckBox);
            this.Name = "UIControlSwitchRotaryEditorPlugIn";
            this.Size = new System.Drawing.Size(472, 200);
            this.ResumeLayout(false);
        }

        #endregion InitializeComponent()

        #region Upload()

        public override void Upload()
        {
            UIControlSwitchRotary p = Value as UIControlSwitchRotary;

            MouseWheelEnabledCheckBox.Checked = p.MouseWheelEnabled;
            KeyboardEnabledCheckBox.Checked = p.KeyboardEnabled;
            FocusRectangleShowCheckBox.Checked = p.FocusRectangleShow;
            // The enum value is used directly as the list index, so this relies on the combo box
            // holding one item per member in value order: ClickToGoto at 0, DragToDestination at
            // 1.
            MouseControlStyleComboBox.SelectedIndex = (int)p.MouseControlStyle;
        }

        #endregion Upload()

        #region Download()

        public override void Download()
        {
            UIControlSwitchRotary p = Value as UIControlSwitchRotary;

            p.MouseWheelEnabled = MouseWheelEnabledCheckBox.Checked;
            p.KeyboardEnabled = KeyboardEnabledCheckBox.Checked;
            p.FocusRectangleShow = FocusRectangleShowCheckBox.Checked;
            // Reverses the mapping in Upload: selected index 1 becomes DragToDestination.
            p.MouseControlStyle = (MouseControlStyleSwitchRotary)MouseControlStyleComboBox.SelectedIndex;
        }

        #endregion Download()

        #region Setup()

        private void Setup()
        {
            // Fills the combo box with the rotary style members that Upload and Download index
            // into.
            LoadEnums(typeof(MouseControlStyleSwitchRotary), MouseControlStyleComboBox);
        }

        #endregion Setup()
    }

    #endregion UIControlSwitchRotaryEditorPlugIn
}
