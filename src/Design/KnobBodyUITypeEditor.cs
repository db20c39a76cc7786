/*
 * Property-grid editor for KnobBody values that supplies a new KnobBodyEditorPlugIn as its panel
 * and gives the title Body Editor.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Solvonex.Classes;

namespace Solvonex.Design
{
	public class KnobBodyUITypeEditor : UITypeEditorBase
	{
		#region Methods

        #region CreatePlugIn

        protected override PlugInStandard CreatePlugIn()
        {
            return new KnobBodyEditorPlugIn();
        }

        #endregion

		#endregion

		#region Properties

		protected override String Title
		{
			get { return "Body Editor"; }
		}
		
		#endregion
	}
}
