/*
 * Top-level panel for editing a Knob. Upload and Download move AutoSize, Font, ForeColor,
 * BackColor and Rotation between the knob and the controls. CreatePlugIns adds seven child panels,
 * one per tab, for the knob's value, pointer, scale display, scale range, body, UI control and
 * border. SetSubPlugInsValue then hands each child the matching sub-object by list position, so
 * the order of the Add calls and the indexes used there must stay in step.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Solvonex.Instrumentation.Standard;
using Solvonex.Special;
using Solvonex.Design.Components;
using Solvonex.Types;

namespace Solvonex.Design
{
    /**
    * <summary>The KnobEditorPlugIn is the Editor Form that is opened when the Knob object needs editing.</summary>
    * */
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
    public class KnobEditorPlugIn : PlugInStandard
    {
        #region Components

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private CheckBox AutoSizeCheckBox;
        private FontButton FontButton;
        private FocusLabel label6;
        private ComboBox RotationComboBox;
        private FocusLabel label1;
        private FocusLabel label2;
        private Components.ColorPicker BackColorPicker;
        private Components.ColorPicker ForeColorPicker;

        #endregion

        #region Constructors

        public KnobEditorPlugIn()
        {
            this.InitializeComponent();

            this.Setup();
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.FontButton = new Solvonex.Special.FontButton();
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.ForeColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label2 = new Solvonex.Special.FocusLabel();
            this.SuspendLayout();
            // 
            // FontButton
            // 
            this.FontButton.Location = new System.Drawing.Point(304, 56);
            this.FontButton.Name = "FontButton";
            this.FontButton.TabIndex = 3;
            this.FontButton.Text = "Font";
            // 
            // AutoSizeCheckBox
            // 
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(72, 8);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.RotationComboBox;
            this.label6.Location = new System.Drawing.Point(259, 88);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 18);
            this.label6.Text = "Rotation";
            this.label6.LoadingEnd();
            // 
            // RotationComboBox
            // 
            this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RotationComboBox.Location = new System.Drawing.Point(304, 88);
            this.RotationComboBox.Name = "RotationComboBox";
            this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
            this.RotationComboBox.TabIndex = 4;
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(72, 88);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new System.Drawing.Point(15, 89);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            // 
            // ForeColorPicker
            // 
            this.ForeColorPicker.Color = System.Drawing.Color.Empty;
            this.ForeColorPicker.Location = new System.Drawing.Point(72, 64);
            this.ForeColorPicker.Name = "ForeColorPicker";
            this.ForeColorPicker.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.LoadingBegin();
            this.label2.FocusControl = this.ForeColorPicker;
            this.label2.Location = new System.Drawing.Point(15, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 21);
            this.label2.Text = "Fore Color";
            this.label2.LoadingEnd();
            // 
            // KnobEditorPlugIn
            // 
            this.Controls.Add(this.ForeColorPicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Controls.Add(this.FontButton);
            this.Controls.Add(this.label6);
            this.Name = "KnobEditorPlugIn";
            this.Size = new System.Drawing.Size(432, 120);
            this.ResumeLayout(false);

        }
        #endregion

        #region Methods

        #region Upload

        public override void Upload()
        {
            Knob knob = this.Value as Knob;

            this.AutoSizeCheckBox.Checked = knob.AutoSize;
            this.FontButton.Font = knob.Font;
            this.ForeColorPicker.Color = knob.ForeColor;
            this.BackColorPicker.Color = knob.BackColor;
            // Rotation is stored by index, so the item order from LoadEnums must follow
            // RotationQuad's numeric values for the round trip through Download to return the same
            // value.
            this.RotationComboBox.SelectedIndex = (Int32)knob.Rotation;
        }

        #endregion
        #region Download

        public override void Download()
        {
            Knob knob = this.Value as Knob;

            knob.AutoSize = this.AutoSizeCheckBox.Checked;
            knob.Font = this.FontButton.Font;
            knob.ForeColor = this.ForeColorPicker.Color;
            knob.BackColor = this.BackColorPicker.Color;
            knob.Rotation = (RotationQuad)this.RotationComboBox.SelectedIndex;
        }

        #endregion

        #region Setup

        public void Setup()
        {
            // This runs from the constructor after InitializeComponent, because the combo box must
            // exist before LoadEnums fills it.
            this.LoadEnums(typeof(Solvonex.Types.RotationQuad), this.RotationComboBox);
        }

        #endregion

        #region CreatePlugIns

        public override void CreatePlugIns()
        {
            // The base is called first, then each child is added and named; Count - 1 always
            // points at the panel just added.
            base.CreatePlugIns();

            this.PlugIns.Add(new ValueDoubleSimpleEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Value";

            this.PlugIns.Add(new PointerKnobEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Pointer";

            this.PlugIns.Add(new ScaleDisplayAngularEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Scale Display";

            this.PlugIns.Add(new ScaleRangeAngularEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Scale Range";

            this.PlugIns.Add(new KnobBodyEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Body";

            this.PlugIns.Add(new UIControlKnobEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "UI Control";

            this.PlugIns.Add(new BorderControlEditorPlugIn());
            this.PlugIns[this.PlugIns.Count - 1].TabName = "Border";
        }

        #endregion
        #region SetSubPlugInsValue

        public override void SetSubPlugInsValue()
        {
            // Index 0 is the Value panel added first in CreatePlugIns and index 6 is the Border
            // panel added last, so moving a tab means updating both methods.
            this.PlugIns[0].Value = (this.Value as Knob).Value;
            this.PlugIns[1].Value = (this.Value as Knob).Pointer;
            this.PlugIns[2].Value = (this.Value as Knob).ScaleDisplay;
            this.PlugIns[3].Value = (this.Value as Knob).ScaleRange;
            this.PlugIns[4].Value = (this.Value as Knob).Body;
            this.PlugIns[5].Value = (this.Value as Knob).UIControl;
            this.PlugIns[6].Value = (this.Value as Knob).Border;
        }

        #endregion

        #endregion
    }
}
