/*
 * Connects the pointer collection to the designer: the UITypeEditor named on
 * PointerGaugeAngularCollection creates a PlugInCollection page, and that page's CreateClassPlugIn
 * override supplies a PointerGaugeAngularEditorPlugIn as its class page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Solvonex;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Design;
using Solvonex.Design.Components;
using Solvonex.Special;

namespace Solvonex.Design
{
  #region PointerGaugeAngularCollectionEditorPlugIn
  #region PointerGaugeAngularCollectionEditorPlugIn
  [DesignerCategory("code"), ToolboxItem(false)]
  public class PointerGaugeAngularCollectionEditorPlugIn : PlugInCollection
  {
    #region Methods
    #region CreateClassPlugIn
    /// <summary>
    /// Returns a new page instance on every call; nothing is cached.
    /// </summary>
    protected override PlugInStandard CreateClassPlugIn()
    {
      return new PointerGaugeAngularEditorPlugIn();
    }
    #endregion
    #endregion
  }
  #endregion
  #endregion

  #region PointerGaugeAngularCollectionUITypeEditor
  #region PointerGaugeAngularCollectionUITypeEditor
  public class PointerGaugeAngularCollectionUITypeEditor : UITypeEditorBase
  {
    #region CreatePlugIn
    protected override PlugInStandard CreatePlugIn()
    {
      return new PointerGaugeAngularCollectionEditorPlugIn();
    }
    #endregion

    #region Title
    protected override String Title
    {
      get
      {
        // Fixed title text handed to the base editor.
        return "Pointer Collection Editor";
      }
    }
    #endregion
  }
  #endregion
  #endregion
}
