/*
 * Edits the angle settings of a discreet angular scale range: AngleMin and AngleSpan in number
 * boxes and Reverse in a check box. Unlike the angular page it has no Min or Span fields. Upload
 * fills the three controls from Value, and Download copies them back.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;

namespace Solvonex.Design
{
	/// <summary>
	/// The page of a ScaleRangeDiscreetAngular
	/// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
	public class ScaleRangeDiscreetAngularEditorPlugIn : PlugInStandard
	{
		private FocusLabel label1;
		private FocusLabel label2;
		private PlugInTextBox AngleMinTextBox;
		private PlugInTextBox AngleSpanTextBox;
		private CheckBox ReverseCheckBox;

		public ScaleRangeDiscreetAngularEditorPlugIn()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new Solvonex.Special.FocusLabel();
			this.label2 = new Solvonex.Special.FocusLabel();
			this.AngleMinTextBox = new Solvonex.Special.PlugInTextBox();
			this.AngleSpanTextBox = new Solvonex.Special.PlugInTextBox();
			this.ReverseCheckBox = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.AngleMinTextBox;
			this.label1.Location = new System.Drawing.Point(24, 17);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 18);
			this.label1.Text = "Angle Min";
			this.label1.LoadingEnd();
			// 
			// AngleMinTextBox
			// 
			this.AngleMinTextBox.Location = new System.Drawing.Point(88, 16);
			this.AngleMinTextBox.Name = "AngleMinTextBox";
			this.AngleMinTextBox.Size = new System.Drawing.Size(64, 20);
			this.AngleMinTextBox.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.LoadingBegin();
			this.label2.FocusControl = this.AngleSpanTextBox;
			this.label2.Location = new System.Drawing.Point(20, 41);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 18);
			this.label2.Text = "Angle Span";
			this.label2.LoadingEnd();
			// 
			// AngleSpanTextBox
			// 
			this.AngleSpanTextBox.Location = new System.Drawing.Point(88, 40);
			this.AngleSpanTextBox.Name = "AngleSpanTextBox";
			this.AngleSpanTextBox.Size = new System.Drawing.Size(64, 20);
			this.AngleSpanTextBox.TabIndex = 1;
			// 
			// ReverseCheckBox
			// 
			this.ReverseCheckBox.Location = new System.Drawing.Point(88, 64);
			this.ReverseCheckBox.Name = "ReverseCheckBox";
			this.ReverseCheckBox.TabIndex = 2;
			this.ReverseCheckBox.Text = "Reverse";
			// 
			// ScaleRangeDiscreetAngularEditorPlugIn
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.AngleMinTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.AngleSpanTextBox);
			this.Controls.Add(this.ReverseCheckBox);
			this.Name = "ScaleRangeDiscreetAngularEditorPlugIn";
			this.Size = new System.Drawing.Size(432, 120);
			this.ResumeLayout(false);
		}
		#endregion

		public override void Upload()
		{
			// A Value of another type makes range null, so the reads below throw.
			ScaleRangeDiscreetAngular range = Value as ScaleRangeDiscreetAngular;

			AngleMinTextBox.AsDouble = range.AngleMin;
			AngleSpanTextBox.AsDouble = range.AngleSpan;
			ReverseCheckBox.Checked = range.Reverse;
		}

		public override void Download()
		{
			ScaleRangeDiscreetAngular range = Value as ScaleRangeDiscreetAngular;

			range.AngleMin = AngleMinTextBox.AsDouble;
			range.AngleSpan = AngleSpanTextBox.AsDouble;
			range.Reverse = ReverseCheckBox.Checked;
		}
	}
}
