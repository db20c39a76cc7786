/*
 * Provides design-time support for the Label control. It builds a context menu with a custom
 * editor entry and four commands that place the label beside its FocusControl. It drops keyboard,
 * focus and validation members from the property and event lists, and it locks the size while
 * AutoSize is on. Each align command moves the label through the label's own Align method and then
 * reports the change to the designer.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Windows.Forms;
using System.Windows.Forms.Design;

using Solvonex.Instrumentation.Standard;
using Label = Solvonex.Instrumentation.Standard.Label;

namespace Solvonex.Design
  {
  public class LabelDesigner : ControlDesigner
    {
    /// <summary>
    /// Built on first access to Verbs and reused afterwards, so the Enabled flags set in
    /// OnContextMenu stay on the same verb objects.
    /// </summary>
    private DesignerVerbCollection m_Verbs;
    public override DesignerVerbCollection Verbs
      {
      get
        {
        if( m_Verbs != null )
          return m_Verbs;
        // Order matters here: OnContextMenu addresses the four align verbs as indices 1 to 4,
        // which leaves the editor verb at 0 always enabled.
        DesignerVerb[] verbs = new DesignerVerb[] { new DesignerVerb( "Editor (Custom)", new EventHandler( this.EditorCustom ) ),
                                                    new DesignerVerb( "Align Left",        new EventHandler( this.OnAlignLeft ) ),
                                                    new DesignerVerb( "Align Right",       new EventHandler( this.OnAlignRight ) ),
                                                    new DesignerVerb( "Align Top",         new EventHandler( this.OnAlignTop ) ),
                                                    new DesignerVerb( "Align Bottom",      new EventHandler( this.OnAlignBottom ) ) };
        
        m_Verbs = new DesignerVerbCollection( verbs );
        return m_Verbs;
        }
      }
    private void EditorCustom(object sender, EventArgs e)
      {
      DoEditorCustom();
      }
    protected override void OnContextMenu( int x, int y )
      {
      // The align verbs are enabled only when the label has a FocusControl, because the Align
      // methods return without moving anything when it is null.
      Verbs[ 1 ].Enabled = ( ( Label )Component ).FocusControl == null ? false : true;
      Verbs[ 2 ].Enabled = ( ( Label )Component ).FocusControl == null ? false : true;
      Verbs[ 3 ].Enabled = ( ( Label )Component ).FocusControl == null ? false : true;
      Verbs[ 4 ].Enabled = ( ( Label )Component ).FocusControl == null ? false : true;

      base.OnContextMenu( x, y );
      }
    void OnAlignRight( object sender, EventArgs e )
      {
      ( ( Label )Component ).AlignRight();
      // Reports a change with no member or values, so the designer learns that the label moved
      // after Location was set directly.
      RaiseComponentChanged( null, null, null );
      }
    void OnAlignLeft( object sender, EventArgs e )
      {
      ( ( Label )Component ).AlignLeft();
      RaiseComponentChanged( null, null, null );
      }
    void OnAlignTop( object sender, EventArgs e )
      {
      ( ( Label )Component ).AlignTop();
      RaiseComponentChanged( null, null, null );
      }
    void OnAlignBottom( object sender, EventArgs e )
      {
      ( ( Label )Component ).AlignBottom();
      RaiseComponentChanged( null, null, null );
      }
    protected override void PostFilterProperties( IDictionary properties )
      {
      base.PostFilterProperties( properties );
      // Removing these names hides the properties from the designer's property list after the base
      // designer has filtered it.
      properties.Remove( "BackgroundImage" );
      properties.Remove( "ImeMode" );
      properties.Remove( "RightToLeft" );
      properties.Remove( "TabStop" );
      properties.Remove( "TabIndex" );
      properties.Remove( "CausesValidation" );
      }
    protected override void PostFilterEvents( IDictionary events )
      {
      base.PostFilterEvents( events );
      events.Remove( "BackgroundImageChanged" );
      events.Remove( "ImeModeChanged" );
      events.Remove( "RightToLeftChanged" );
      events.Remove( "TabStopChanged" );
      events.Remove( "TabIndexChanged" );
      // Keyboard, focus-entry and validation events are dropped, along with the change events of
      // the properties removed above.
      events.Remove( "KeyDown" );
      events.Remove( "KeyUp" );
      events.Remove( "KeyPress" );

      events.Remove( "Enter" );
      events.Remove( "Leave" );
      events.Remove( "CausesValidationChanged" );
      events.Remove( "Validating" );
      events.Remove( "Validated" );
      
      }
    public override System.Windows.Forms.Design.SelectionRules SelectionRules
      {
      get
        {
        if( ( ( Label )Component ).AutoSize == true )
          {
          // Clears every sizing bit and keeps the others, such as moving, so no resize handles
          // appear while AutoSize decides the size.
          return ( base.SelectionRules & ( SelectionRules ) ( ~( int )SelectionRules.AllSizeable ) );
          }
        else
          {
          return base.SelectionRules;
          }
        }
      }
    }
  }
