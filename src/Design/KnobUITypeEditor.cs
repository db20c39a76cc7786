using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Solvonex.Classes;

namespace Solvonex.Design
{
	/**
	* <summary>UITypeEditor implements the UITypeEditor interface, which provides the basis for creating a custom user interface that a visual designer can use to edit the value of a specific type of object.</summary>
	* */
	public class KnobUITypeEditor : UITypeEditorBase
	{
		#region Methods

        #region CreatePlugIn

        /// <summary>
        /// Builds a fresh KnobEditorPlugIn on every call, so no panel state survives between edits.
        /// </summary>
        protected override PlugInStandard CreatePlugIn()
        {
            return new KnobEditorPlugIn();
        }

        #endregion

		#endregion

		#region Properties

		/// <summary>
		/// Caption for the whole-knob editor, kept distinct from "Body Editor".
		/// </summary>
		protected override String Title
		{
			get { return "Knob Editor"; }
		}
		
		#endregion
	}
}
