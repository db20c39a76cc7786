/*
 * Supplies UITypeEditorBase with a DisplayDoubleEditorPlugIn page and its "Display Double Editor"
 * title.
 */
using System;

namespace Solvonex.Design {

	public class DisplayDoubleUITypeEditor : UITypeEditorBase {

		protected override PlugInStandard CreatePlugIn(){
			return new DisplayDoubleEditorPlugIn();
		}


		protected override string Title{
			get{return "Display Double Editor";}
		}

	}
}
