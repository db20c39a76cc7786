/*
 * Supplies the shared UITypeEditorBase with the dialog title and, on every CreatePlugIn call, a
 * new SegmentsLedSpiralEditorPlugIn.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Design
{
	public class SegmentsLedSpiralUITypeEditor : UITypeEditorBase
	{
		protected override PlugInStandard CreatePlugIn()
		{
			return new SegmentsLedSpiralEditorPlugIn();
		}

		protected override string Title
		{
			get
			{
				return "Segments Editor";
			}
		}
	}
}
