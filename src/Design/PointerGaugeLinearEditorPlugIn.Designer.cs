namespace Solvonex.Design
{
	public partial class PointerGaugeLinearEditorPlugIn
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
            this.ColorPicker = new Solvonex.Design.Components.ColorPicker();
            this.label4 = new Solvonex.Special.FocusLabel();
            this.VisibleCheckBox = new System.Windows.Forms.CheckBox();
            this.MarginNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label7 = new Solvonex.Special.FocusLabel();
            this.label6 = new Solvonex.Special.FocusLabel();
            this.StyleComboBox = new System.Windows.Forms.ComboBox();
            this.SizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label3 = new Solvonex.Special.FocusLabel();

            ((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).BeginInit();

            this.SuspendLayout();
           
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
            this.label4.Location = new System.Drawing.Point(40, 72);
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
            // 
            // label7
            // 
            this.label7.LoadingBegin();
            this.label7.FocusControl = this.MarginNumericUpDown;
            this.label7.Location = new System.Drawing.Point(32, 128);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 18);
            this.label7.Text = "Margin";
            this.label7.LoadingEnd();

            // 
            // label6
            // 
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
            this.StyleComboBox.TabIndex = 4;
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
            // label3
            // 
            this.label3.LoadingBegin();
            this.label3.FocusControl = this.SizeNumericUpDown;
            this.label3.Location = new System.Drawing.Point(48, 104);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 18);
            this.label3.Text = "Size";
            this.label3.LoadingEnd();

            // 
            // PointerGaugeLinearEditorPlugIn
            // 
            this.Controls.Add(this.SizeNumericUpDown);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.MarginNumericUpDown);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.StyleComboBox);
            this.Controls.Add(this.VisibleCheckBox);
            this.Controls.Add(this.ColorPicker);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label7);
            this.Name = "PointerGaugeLinearEditorPlugIn";
            this.Size = new System.Drawing.Size(312, 192);
           
            ((System.ComponentModel.ISupportInitialize)(this.MarginNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SizeNumericUpDown)).EndInit();
             
            this.ResumeLayout(false);
		}
		private Solvonex.Special.FocusLabel label4;
		private System.Windows.Forms.CheckBox VisibleCheckBox;
		private System.Windows.Forms.NumericUpDown MarginNumericUpDown;
		private Solvonex.Special.FocusLabel label7;
		private Solvonex.Special.FocusLabel label6;
		private System.Windows.Forms.ComboBox StyleComboBox;
		private System.Windows.Forms.NumericUpDown SizeNumericUpDown;
		private Solvonex.Special.FocusLabel label3;
		private Solvonex.Design.Components.ColorPicker ColorPicker;
		#endregion
	}
}
