/*
 * Edits a ScaleDiscreetItemCollection as plain text: Upload puts each item's Text on its own line
 * in collection order, and Download rebuilds the collection from those lines.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Solvonex.Classes;
using Solvonex.Special;

namespace Solvonex.Design
{
	/// <summary>
	/// The page of a ScaleDiscreetItemCollection: the positions' labels, one a line, first to last
	/// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
	public class ScaleDiscreetItemCollectionEditorPlugIn : PlugInStandard
	{
		private FocusLabel label1;
		private EditMultiLine ItemsEditMultiLine;

		public ScaleDiscreetItemCollectionEditorPlugIn()
		{
			InitializeComponent();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.label1 = new Solvonex.Special.FocusLabel();
			this.ItemsEditMultiLine = new Solvonex.Special.EditMultiLine();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.LoadingBegin();
			this.label1.FocusControl = this.ItemsEditMultiLine;
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 18);
			this.label1.Text = "Positions, one label a line, first to last";
			this.label1.LoadingEnd();
			// 
			// ItemsEditMultiLine
			// 
			this.ItemsEditMultiLine.Location = new System.Drawing.Point(8, 28);
			this.ItemsEditMultiLine.Name = "ItemsEditMultiLine";
			this.ItemsEditMultiLine.Size = new System.Drawing.Size(240, 100);
			this.ItemsEditMultiLine.TabIndex = 0;
			// 
			// ScaleDiscreetItemCollectionEditorPlugIn
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.ItemsEditMultiLine);
			this.Name = "ScaleDiscreetItemCollectionEditorPlugIn";
			this.Size = new System.Drawing.Size(432, 136);
			this.ResumeLayout(false);
		}
		#endregion

		public override void Upload()
		{
			ScaleDiscreetItemCollection items = Value as ScaleDiscreetItemCollection;

			string[] lines = new string[items.Count];
			for (int i = 0; i < items.Count; i++)
			{
				lines[i] = items[i].Text;
			}
			ItemsEditMultiLine.Lines = lines;
		}

		public override void Download()
		{
			ScaleDiscreetItemCollection items = Value as ScaleDiscreetItemCollection;

			// Clearing makes the lines replace the items. Each line, empty ones included, goes to
			// Add in order, so three lines give three items.
			items.Clear();
			foreach (string line in ItemsEditMultiLine.Lines)
			{
				items.Add(line);
			}
		}
	}
}
