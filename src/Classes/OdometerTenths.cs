/*
 * Adds a Count setting on top of the odometer-digit base and attaches OdometerTenthsUITypeEditor,
 * so the designer edits it through OdometerTenthsEditorPlugIn, which reads and writes Count along
 * with the inherited colors and back style. Construction runs DoCreate, and the CreateObjects and
 * SetDefaults overrides only defer to the base.
 */
using System.ComponentModel;
using System.Drawing.Design;
using Solvonex.Types;
using Solvonex.Classes;
using Solvonex.Design;

namespace Solvonex.Classes
{
  #region OdometerTenths
  #region OdometerTenths
  [DefaultProperty(""), Editor(typeof(OdometerTenthsUITypeEditor), typeof(UITypeEditor))]
  public sealed class OdometerTenths : OdometerDigit
  {
    #region Variables
    private int m_Count;
    #endregion


    #region Public Methods
    #region Constructor
    public OdometerTenths()
    {
      DoCreate();
    }
    #endregion
    #region CreateObjects
    protected override void CreateObjects()
    {
      base.CreateObjects();
    }
    #endregion
    #region SetDefaults
    protected override void SetDefaults()
    {
      base.SetDefaults();
    }
    #endregion
    #endregion

    #region Public Properties
    #region ShouldSerializeCount
    private bool ShouldSerializeCount()
    {
      return PropertyShouldSerialize("Count");
    }
    #endregion
    #region ResetCount
    private void ResetCount()
    {
      PropertyReset("Count");
    }
    #endregion
    #region Count
    /// <exclude/>
    [RefreshProperties(RefreshProperties.All), Description("")]
    public int Count
    {
      get
      {
        return m_Count;
      }
      set
      {
        // PropertyUpdateDefault runs on every assignment, even when the value is unchanged, while
        // DoPropertyChange fires only on a real change, so assigning the same Count twice notifies
        // once.
        PropertyUpdateDefault("Count", value);

        if (Count != value)
        {
          m_Count = value;
          DoPropertyChange(this, "Count");
        }
      }
    }
    #endregion
    #endregion
  }
  #endregion
  #endregion
}
