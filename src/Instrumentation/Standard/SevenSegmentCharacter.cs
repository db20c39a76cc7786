using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Solvonex.Special;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard
    {
    /// <summary>
    /// This class provides a seven segment character
    /// </summary>
    [DefaultEvent("Click"),
    DefaultProperty("Name"),    
    DesignerCategory("code"),
    ToolboxBitmap(typeof(ToolboxBitmaps.Access), "SevenSegmentCharacter.bmp"),
    Description("SevenSegmentCharacter"),
    Designer(typeof(SevenSegmentCharacterDesigner)),
    Editor(typeof(SevenSegmentCharacterUITypeEditor), typeof(UITypeEditor)),
    LicenseProvider(typeof(SolvonexLicenseProviderStd))]
    public class SevenSegmentCharacter : ControlBase
        {
        private Solvonex.Classes.Segment7 m_Segment;
        private Solvonex.Types.Segment7Character m_Value;
        private Solvonex.Classes.Outline m_Outline;
        private System.ComponentModel.License m_License = null;

        /// <summary>
        /// Constructor
        /// </summary>
        public SevenSegmentCharacter()
            {
            // LicenseManager.Validate throws when no valid license exists, so this runs before
            // DoCreate and nothing is built for an unlicensed instance.
            m_License = LicenseManager.Validate(typeof(SevenSegmentCharacter), this);
            DoCreate();
            }

        /// <summary>
        /// Destructor
        /// </summary>
        ~SevenSegmentCharacter()
            {
            // The finalizer passes false, so only the license is released here and the base is
            // told managed objects are not being disposed.
            Dispose(false);
            }

        /// <summary>
        /// Dispose of this object.
        /// </summary>
        /// <param name="disposing">Called from the class itself</param>
        protected override void Dispose(bool disposing)
            {
            // Clearing the field after disposing makes any further Dispose call skip the license.
            if (m_License != null)
                {
                m_License.Dispose();
                m_License = null;
                }
            // Now call base to perform remaining dispose
            base.Dispose(disposing);
            }//Dispose

        #region Create/Intialization Methods
        /// <summary>
        /// Sets up any sub classes that are in this control
        /// </summary>
        protected override void CreateObjects()
            {
            // SetDefaults reads Segment and Outline, so both must be created and registered before
            // defaults are applied.
            m_Segment = new Solvonex.Classes.Segment7();
            AddSubClass(this.Segment);
            m_Outline = new Solvonex.Classes.Outline();
            AddSubClass(this.Outline);
            }//CreateObjects


        /// <summary>
        /// Set properties of sub classes to default values
        /// </summary>
        protected override void SetDefaults()
            {
            // IMPORTANT!!
            base.SetDefaults();

            // Set through the property rather than the field so the default is recorded and the
            // change triggers an auto size.
            this.Value = Segment7Character.ZeroNoDP;

            // Setup defaults for sub classes
            Border.Style = BorderStyleControl.SmoothLineThree;
            Border.ThicknessDesired = 3;

            Outline.Thickness = 3;
            Outline.Color = Color.Black;

            // With ColorOffAuto on, the off color follows the on color; ColorOff is still seeded
            // from Lime so both agree from the start.
            Segment.ColorOffAuto = true;
            Segment.ColorOn = Color.Lime;
            Segment.ColorOff = Solvonex.Classes.PaintArgs.ToOffColor(Color.Lime);
            Segment.Size = 1;
            Segment.Separation = 1;
            Segment.ShowOffSegments = true;
            }//SetDefaults
        
        #endregion  

        /// <summary>
        /// Returns the default size for a new control
        /// </summary>
        /// <returns></returns>
        protected override Size DefaultSize
            {get { return new Size(22, 30); }}//DefaultSize

        /// <summary>
        /// Allow special offset to be added to size calculations - like when outlines and/or bevels exist
        /// </summary>        
        protected override int SpecialOffset
            {get { return this.Outline.Thickness; }}//SpecialOffset
        
        /// <summary>
        /// Controls need to be able to return a suitable client size given an inner width.
        /// </summary>
        protected override Size CalculateAutoSize(int innerWidth, int innerHeight)
            {
            // The size depends only on the segment settings and the current character; the inner
            // width and height passed in are ignored.
            return ((ISegment7)this.Segment).GetRequiredSize(Value);
            }

        /// <summary>
        /// A sub class has had a property changed...
        /// </summary>
        /// <param name="sender">Object that was changed</param>
        /// <param name="propertyName">Property that was changed</param>
        protected override void PropertyChangedHook(object sender, string propertyName)
            {            
            // Check for main object
            if (sender == this && propertyName == "Value")
                DoAutoSize();
            
            // Check for sub classes next
            if (sender == Segment && propertyName == "Separation")
                DoAutoSize();
            // Only Value, Separation and Size change the character's footprint, so only they
            // trigger an auto size; everything else goes to the base.
            if (sender == Segment && propertyName == "Size")
                DoAutoSize();
            

            // Call base method
            base.PropertyChangedHook(sender, propertyName);
            }//PropertyChangedHook

        #region ISerialize Methods
        
        // ------------ Outline -------------
        
        /// <summary>
        /// Show ShouldSerialize for Outline - called by property grid
        /// </summary>
        private bool ShouldSerializeOutline()
            {
            // Outline is serialized as content, so the decision is left to the sub class's own
            // changed state.
            return ((ISubClassBase)Outline).ShouldSerialize();
            }//ShouldSerializeOutline
        /// <summary>
        /// reset to default value -  or ResetPropertyName() - called by property grid
        /// </summary>        
        private void ResetOutline()
            {
            ((ISubClassBase)Outline).ResetToDefault();
            }//Outline        

        // ------------ Segment -------------
        
        /// <summary>
        /// Show ShouldSerialize for Segment - called by property grid
        /// </summary>
        private bool ShouldSerializeSegment()
            {
            return ((ISubClassBase)Segment).ShouldSerialize();
            }//ShouldSerializeSegment
        /// <summary>
        /// reset to default value -  or ResetPropertyName() - called by property grid
        /// </summary>        
        private void ResetSegment()
            {
            ((ISubClassBase)Segment).ResetToDefault();
            }//Segment
       
        // ------------ Value --------------
        
        /// <summary>
        /// Force serialize property - called by property grid
        /// </summary>
        private bool ShouldSerializeValue()
            {
            // The string must match the property name exactly, or the default recorded by the
            // setter is not found.
            return PropertyShouldSerialize("Value");
            }//ShouldSerializeValue

        /// <summary>
        /// Force reset property - called by property grid
        /// </summary>
        private void ResetValue()
            {
            PropertyReset("Value");
            }//ResetValue        
        
        #endregion        

        #region Properties

        /// <summary>
        /// Access to outline properties
        /// </summary>
        [Category("Solvonex"),
        Description("Outline properties"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Solvonex.Classes.Outline Outline
            { get { return m_Outline; } }

        /// <summary>
        /// Access to seven segment properties
        /// </summary>
        [Category("Solvonex"),
        Description("Seven Segment properties"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Solvonex.Classes.Segment7 Segment
            { get { return m_Segment; } }             

        /// <summary>
        /// Access to Character Value
        /// </summary>
        [Category("Solvonex"),
        Description("Specifies the seven segment character to display.")]
        public Solvonex.Types.Segment7Character Value
            {
            get { return m_Value; }
            set
                {
                // Check for change in value                    
                PropertyUpdateDefault("Value", value);
                // PropertyUpdateDefault runs before this check, so it sees every assignment,
                // including repeats; the change notification fires only on a real change.
                if (Value != value)
                    {
                    // Store new value
                    m_Value = value;

                    // Do any operations required when setting this property
                    DoPropertyChange(this, "Value");
                    }
                }
            }
        #endregion

        #region Painting Methods
        /// <summary>
        /// Paints the Seven Segment and its border
        /// </summary>
        /// <param name="p"></param>
        protected override void DoPaint(Solvonex.Classes.PaintArgs p)
            {
            //This must be called to setup Anti-Aliasing            
            p.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            ((IOutline)this.Outline).Draw(p);
            ((ISegment7)this.Segment).Draw(p, Value);                        
            }//DoPaint
        #endregion
        }//SevenSegmentCharacter
    }
