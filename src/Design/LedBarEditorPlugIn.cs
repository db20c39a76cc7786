/*
 * Edit page for a LedBar. Upload copies the bar's auto-size flag, back color and rotation into the
 * page's controls, and Download writes them back to the bar. CreatePlugIns adds six child pages
 * for the bar's value, segments, color sections, scale range, outline and border.
 * SetSubPlugInsValue then hands each page the matching LedBar member by position. The constructor
 * fills the rotation list before Upload can select an entry in it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Security.Permissions;
using Solvonex;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Design
    {
    /// <summary>
    /// Editor plug-in for the led bar.
    /// </summary>
    [ToolboxItem(false)]
    [DesignerCategory("Form")]
	public class LedBarEditorPlugIn : PlugInStandard
		{
		#region WF Designer generated code
        System.Windows.Forms.CheckBox AutoSizeCheckBox;
        Solvonex.Special.FocusLabel label6;
        System.Windows.Forms.ComboBox RotationComboBox;
        Solvonex.Special.FocusLabel label1;
        Solvonex.Design.Components.ColorPicker BackColorPicker;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// Init LedBarEditorPlugIn
        /// </summary>
        public LedBarEditorPlugIn()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            // Must come after InitializeComponent, because that call creates the RotationComboBox
            // that Setup fills.
            Setup();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
        #region Component Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.AutoSizeCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.RotationComboBox = new System.Windows.Forms.ComboBox();
            this.BackColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.SuspendLayout();
            // 
            // AutoSizeCheckBox
            // 
            this.AutoSizeCheckBox.Location = new System.Drawing.Point(72, 0);
            this.AutoSizeCheckBox.Name = "AutoSizeCheckBox";
            this.AutoSizeCheckBox.TabIndex = 0;
            this.AutoSizeCheckBox.Text = "Auto Size";
            // 
            // label6
            // 
            this.label6.LoadingBegin();
            this.label6.FocusControl = this.RotationComboBox;
            this.label6.Location = new System.Drawing.Point(259, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 18);
            this.label6.Text = "Rotation";
            this.label6.LoadingEnd();
            // 
            // RotationComboBox
            // 
            this.RotationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RotationComboBox.ItemHeight = 13;
            this.RotationComboBox.Location = new System.Drawing.Point(304, 64);
            this.RotationComboBox.Name = "RotationComboBox";
            this.RotationComboBox.Size = new System.Drawing.Size(121, 21);
            this.RotationComboBox.TabIndex = 2;
            // 
            // BackColorPicker
            // 
            this.BackColorPicker.Color = System.Drawing.Color.Empty;
            this.BackColorPicker.Location = new System.Drawing.Point(72, 64);
            this.BackColorPicker.Name = "BackColorPicker";
            this.BackColorPicker.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.LoadingBegin();
            this.label1.FocusControl = this.BackColorPicker;
            this.label1.Location = new System.Drawing.Point(15, 65);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 18);
            this.label1.Text = "Back Color";
            this.label1.LoadingEnd();
            // 
            // LedBarEditorPlugIn
            // 
            this.Controls.Add(this.BackColorPicker);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.RotationComboBox);
            this.Controls.Add(this.AutoSizeCheckBox);
            this.Name = "LedBarEditorPlugIn";
            this.Size = new System.Drawing.Size(432, 96);
            this.ResumeLayout(false);

        }
		#endregion

		#endregion
		/// <summary>
		/// Value must hold a LedBar; otherwise the as-cast gives null and the first property read
		/// throws. The rotation enum is cast straight to an index, so the combo's item order must
		/// match RotationQuad's numeric values.
		/// </summary>
		public override void Upload()
			{
            LedBar bar = this.Value as LedBar;

            AutoSizeCheckBox.Checked        = bar.AutoSize;
            BackColorPicker.Color           = bar.BackColor;
            RotationComboBox.SelectedIndex  = (int)bar.Rotation;
			}
		public override void Download()
			{
            LedBar bar = this.Value as LedBar;

            bar.AutoSize    = AutoSizeCheckBox.Checked;
            bar.BackColor   = BackColorPicker.Color;
            bar.Rotation    = (RotationQuad)RotationComboBox.SelectedIndex;
            }
        public void Setup()
            {
            LoadEnums(typeof(RotationQuad), RotationComboBox);
            }
		public override void CreatePlugIns()
			{
			base.CreatePlugIns ();
			PlugIns.Add(new ValueDoubleSimpleEditorPlugIn());
			// Names the page just added, which is always the last entry of PlugIns at this point.
			PlugIns[PlugIns.Count - 1].TabName = "Value";

			PlugIns.Add(new SegmentsLedBarEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Segments";

			PlugIns.Add(new ColorSectionCollectionEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Color Sections";

			PlugIns.Add(new ScaleRangeLinearEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Scale Range";
			
			PlugIns.Add(new OutlineEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Outline";

			PlugIns.Add(new BorderControlEditorPlugIn());
			PlugIns[PlugIns.Count - 1].TabName = "Border";
			}
		public override void SetSubPlugInsValue()
			{
			// Indices 0 to 5 follow the order of the Add calls in CreatePlugIns. Reordering either
			// method on its own hands a page the wrong LedBar member.
			PlugIns[0].Value = (Value as LedBar).Value;
			PlugIns[1].Value = (Value as LedBar).Segments;
			PlugIns[2].Value = (Value as LedBar).ColorSections;
			PlugIns[3].Value = (Value as LedBar).ScaleRange;
			PlugIns[4].Value = (Value as LedBar).Outline;
			PlugIns[5].Value = (Value as LedBar).Border;
			}
		}
	}
