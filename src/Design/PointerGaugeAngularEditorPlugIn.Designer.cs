namespace Solvonex.Design
{
	public partial class PointerGaugeAngularEditorPlugIn
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.label2 = new Solvonex.Special.FocusLabel();
            this.SizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.VisibleCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new Solvonex.Special.FocusLabel();
            this.MarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();

            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).BeginInit();

            this.SuspendLayout();

            this.label2.LoadingBegin();
            this.label2.FocusControl = this.SizeNumericUpDown;
            this.label2.Location = new System.Drawing.Point(47, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 18);
            this.label2.Text = "Size";
            this.label2.LoadingEnd();
            // 
            // SizeNumericUpDown
            // 
            this.SizeNumericUpDown.Location = new System.Drawing.Point(72, 104);
            this.SizeNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.SizeNumericUpDown.Name = "SizeNumericUpDown";
            this.SizeNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.SizeNumericUpDown.TabIndex = 2;
            this.SizeNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ColorPicker
            // 
            this.ColorPicker.Color = System.Drawing.Color.Empty;
            this.ColorPicker.Location = new System.Drawing.Point(72, 72);
            this.ColorPicker.Name = "ColorPicker";
            this.ColorPicker.Size = new System.Drawing.Size(144, 21);
            this.ColorPicker.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.LoadingBegin();
            this.label4.FocusControl = this.ColorPicker;
            this.label4.Location = new System.Drawing.Point(42, 73);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(30, 18);
            this.label4.Text = "Color";
            this.label4.LoadingEnd();
            // 
            // VisibleCheckBox
            // 
            this.VisibleCheckBox.Location = new System.Drawing.Point(72, 8);
            this.VisibleCheckBox.Name = "VisibleCheckBox";
            this.VisibleCheckBox.TabIndex = 0;
            this.VisibleCheckBox.Text = "Visible";

            this.label1.LoadingBegin();
            this.label1.FocusControl = this.MarginNumericUpDown;
            this.label1.Location = new System.Drawing.Point(35, 127);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 18);
            this.label1.Text = "Margin";
            this.label1.LoadingEnd();
            // 
            // MarginNumericUpDown
            // 
            this.MarginNumericUpDown.Location = new System.Drawing.Point(72, 128);
            this.MarginNumericUpDown.Maximum = new decimal(new int[] {
            0,
            0,
            -2147483648,
            0});
            this.MarginNumericUpDown.Name = "MarginNumericUpDown";
            this.MarginNumericUpDown.Size = new System.Drawing.Size(56, 20);
            this.MarginNumericUpDown.TabIndex = 3;
            this.MarginNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;

            this.label6.LoadingBegin();
            this.label6.FocusControl = this.StyleComboBox;
            this.label6.Location = new System.Drawing.Point(44, 40);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 18);
            this.label6.Text = "Style";
            this.label6.LoadingEnd();
            // 
            // StyleComboBox
            // 
            this.StyleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.StyleComboBox.ItemHeight = 13;
            this.StyleComboBox.Location = new System.Drawing.Point(72, 40);
            this.StyleComboBox.Name = "StyleComboBox";
            this.StyleComboBox.Size = new System.Drawing.Size(121, 21);
            this.StyleComboBox.TabIndex = 8;
            // 
            // PointerGaugeAngularEditorPlugIn
            // 
            this.Controls.Add(this.label6);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.SizeNumericUpDown);
            this.Controls.Add(this.MarginNumericUpDown);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.VisibleCheckBox);
            this.Controls.Add(this.ColorPicker);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Name = "PointerGaugeAngularEditorPlugIn";
            this.Size = new System.Drawing.Size(384, 160);

            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).EndInit();
            
            this.ResumeLayout(false);
		}
		private Solvonex.Special.FocusLabel label2;
		private Solvonex.Special.FocusLabel label4;
		private System.Windows.Forms.CheckBox VisibleCheckBox;
		private Solvonex.Special.FocusLabel label1;
		private System.Windows.Forms.NumericUpDown MarginNumericUpDown;
		private System.Windows.Forms.NumericUpDown SizeNumericUpDown;
		private Solvonex.Design.Components.ColorPicker ColorPicker;
		private Solvonex.Special.FocusLabel label6;
		private System.Windows.Forms.ComboBox StyleComboBox;
		#endregion
	}
}
