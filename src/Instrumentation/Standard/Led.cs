/*
 * On/off indicator control that holds a ValueBoolean and an IndicatorLed, both registered as
 * sub-objects. It paints by passing the current boolean to the indicator. Changes to the value are
 * relayed as the control's own ValueBeforeChange and ValueChanged events, with the control as
 * sender. A license is validated in the constructor and released on dispose or finalization. By
 * default SetDefaults gives a flat-bezel circular lime led, and DefaultSize is 32 by 32 pixels.
 */
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Solvonex.Classes;
using Solvonex.Types;
using Solvonex.Design;
using Solvonex.Delegates;
using Solvonex;

namespace Solvonex.Instrumentation.Standard
    {
    /// <summary>
    /// Bool status display
    /// </summary>
	[Description("Led"), ToolboxBitmap(typeof(ToolboxBitmaps.Access), "Led.bmp")]
	[DefaultProperty("Name")]
    [DesignerCategory("code")]
	[LicenseProviderAttribute(typeof(SolvonexLicenseProviderStd))]
	[DefaultEvent("ValueChanged")]
    [Designer(typeof(Solvonex.Design.LedDesigner))]
	[Editor(typeof(LedUITypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class Led : ControlBase
		{
		#region variables

        /// <summary>
        /// Held from construction until Dispose. It is set to null once released, so a repeated
        /// Dispose skips it.
        /// </summary>
        License m_License = null;
		ValueBoolean				m_Value					= null;
		IndicatorLed		        m_Indicator		    	= null;
		#endregion variables

		#region constructors ad destructors
		/// <summary>
		/// Init led
		/// </summary>
		public Led()
			{
			// LicenseManager.Validate throws a LicenseException when no valid license is granted,
			// so DoCreate is not reached without one.
			m_License = LicenseManager.Validate(typeof(Led), this);
			DoCreate();
			}
		~Led()
			{
            Dispose(false);
			}
        /// <summary>
        /// Dispose of led and its license
        /// </summary>
        /// <param name="disposing">if true, managed objects should be disposed at this time</param>
        protected override void Dispose(bool disposing)
            {
            // Runs on both the finalizer path and explicit disposal, so the license is released
            // either way.
            if (m_License != null)
                {
                m_License.Dispose();
                m_License = null;
                }

            base.Dispose(disposing);
            }
		protected override void CreateObjects()
			{
			m_Value		= new ValueBoolean();
			AddSubClass(Value);

			m_Indicator = new IndicatorLed();
			AddSubClass(Indicator);

            // These handlers are attached once, to the instance created here. The Value setter
            // copies into this same instance, so the subscriptions stay in place.
            Value.Changing += new ValueBooleanEventHandler(OnValueBeforeChange);
            Value.Changed += new ValueBooleanEventHandler(OnValueChanged);
			}
		/// <summary>
		/// Set defaults
		/// </summary>
		protected override void SetDefaults()
			{
            base.SetDefaults();

            Indicator.Bezel.Style       = BevelStyle.Flat;
            Indicator.Bezel.Color       = Color.Empty;
            Indicator.Bezel.Thickness   = 4;

            Indicator.Style             = ShapeBasic.Circle;
            Indicator.Style3D           = IndicatorStyleLED3D.Hemisphere;

            Indicator.Text              = "";
            Indicator.TextColorActive   = Color.Black;
            Indicator.TextColorInactive = Color.White;

            Indicator.ColorInactiveAuto = true;
            Indicator.ColorActive       = Color.Lime;
            // The inactive color is derived from the same lime that is used for ColorActive.
            Indicator.ColorInactive     = PaintArgs.ToOffColor(Color.Lime);
            }
		/// <summary>
		/// Do base size
		/// </summary>
		protected override Size DefaultSize
			{
			get { return new Size(32, 32); }
			}
		protected override void PropertyChangedHook(object sender, string propertyName)
			{
			base.PropertyChangedHook (sender, propertyName);
			}
		#endregion constructors and destructors

		#region event declarations
        /// <summary>
        /// Declare event delegate
        /// </summary>
        [Category("Solvonex")]
        public event ValueBooleanEventHandler ValueChanged;
        /// <summary>
        /// Declare event delegate
        /// </summary>
        [Category("Solvonex")]
        public event ValueBooleanEventHandler ValueBeforeChange;
		#endregion

		#region properties
        bool ShouldSerializeValue()
            {
            // Designer serialization finds ShouldSerializeValue and ResetValue by name. Both defer
            // to the sub-object's own state.
            return ((ISubClassBase)Value).ShouldSerialize();
            }
        void ResetValue()
            {
            ((ISubClassBase)Value).ResetToDefault();
            }
        [Description("Value Properties"), Category("Solvonex"),  DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public ValueBoolean Value
            {
            get { return m_Value; }

            set
                {
                // Copies only the boolean into the existing object rather than replacing it. This
                // keeps the event subscriptions and the sub-class registration intact. A null
                // argument throws here.
                m_Value.AsBoolean = value.AsBoolean;
                }
            }
        bool ShouldSerializeIndicator()
            {
            return ((ISubClassBase)Indicator).ShouldSerialize();
            }
        void ResetIndicator()
            {
            ((ISubClassBase)Indicator).ResetToDefault();
            }
		/// <summary>
		/// Indicator settings
		/// </summary>
        [Category("Solvonex"), Description("Indicator Properties"), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public IndicatorLed Indicator
			{
			get { return m_Indicator; }
			}
		#endregion properties

		#region events handling functions
		private void OnValueChanged(object sender, ValueBooleanEventArgs e)
			{
			// Re-raised with the control as sender, and only when at least one handler is
			// attached.
			if (ValueChanged != null)
				{
				ValueChanged(this, e);
				}
			}
		private void OnValueBeforeChange(object sender, ValueBooleanEventArgs e)
			{
			if (ValueBeforeChange != null)
				{
				ValueBeforeChange(this, e);
				}	
			}
		#endregion

		#region drawing functions
        /// <summary>
        /// The indicator draws itself lit or unlit from the current boolean.
        /// </summary>
        protected override void DoPaint(PaintArgs p)
			{
            ((IIndicatorLed)Indicator).Draw(p, Value.AsBoolean);
			}
		#endregion drawing functions
		}
	}
