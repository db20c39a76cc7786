/*
 * Displays a double on seven-segment digits, with an optional leading sign cell, a fixed digit
 * count and a decimal point placed by Precision. The number lives in a ValueDouble sub-object
 * created in CreateObjects, whose Changing and Changed events are raised again with this control
 * as sender. Each property setter passes its value to PropertyUpdateDefault and reports real
 * changes through DoPropertyChange. PropertyChangedHook then recomputes the auto size when a
 * change alters the layout. DoPaint formats the absolute value, pads it to DigitCount and draws it
 * cell by cell, putting '<' or '>' in every cell when the number does not fit.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;

namespace Solvonex.Instrumentation.Standard
{
	[ToolboxBitmap( typeof( ToolboxBitmaps.Access ), "SevenSegmentAnalog.bmp" )]
	[LicenseProvider( typeof( SolvonexLicenseProviderStd ) )]
	[Editor( typeof( Solvonex.Design.SevenSegmentAnalogUITypeEditor ), typeof( System.Drawing.Design.UITypeEditor ) )]
	[Designer( typeof( Solvonex.Design.SevenSegmentAnalogDesigner ) )]
	[DesignerCategory( "code" )]
	[DefaultEvent( "ValueChanged" )]
	[DefaultProperty ( "Name" )]
	[Description( "SevenSegmentAnalog" )]
	public class SevenSegmentAnalog : Solvonex.Classes.SevenSegmentBase
	{
		private License m_License;

		private Solvonex.Classes.ValueDouble m_Value;

		private Types.LeadingStyle m_DigitLeadingStyle;
		private int m_DigitCount;
		private bool m_ShowSign;

		private int m_Precision;

		#region Construction & Disposition

		public SevenSegmentAnalog()
		{
			// The license is checked before DoCreate runs, so validation failure stops
			// construction before any object is created.
			m_License = LicenseManager.Validate( typeof ( SevenSegmentAnalog ), this );

			DoCreate();
		}

		~SevenSegmentAnalog()
		{
			Dispose(false);
		}

		protected override void Dispose( bool disposing )
		{
			// The license is nulled after disposal, so a second Dispose call, such as the one from
			// the finalizer, skips it.
			if( m_License != null )
			{
				m_License.Dispose();
				m_License = null;
			}

			base.Dispose( disposing );
		}

		protected override void CreateObjects()
		{
			base.CreateObjects();
			
			// The Value setter never replaces this instance, so the Changing and Changed handlers
			// attached below stay in place for the control's lifetime.
			m_Value = new Solvonex.Classes.ValueDouble();
			AddSubClass( Value );
			
			m_Value.Changing += new Solvonex.Delegates.ValueDoubleEventHandler(OnValueBeforeChange);
			m_Value.Changed += new Solvonex.Delegates.ValueDoubleEventHandler(OnValueChanged);
		}

		protected override void SetDefaults()
		{
			base.SetDefaults ();

			DigitCount = 5;
			DigitLeadingStyle = Types.LeadingStyle.Space;
			ShowSign = true;
			Precision = 1;

			this.Outline.Thickness = 3;
			this.Outline.Color = Color.Black;

			Segment.ColorOffAuto = true;
			Segment.ColorOn = Color.Lime;
			Segment.ColorOff = Classes.PaintArgs.ToOffColor( Color.Lime );
			Segment.Size = 1;

			Segment.Separation = 1;
			Segment.ShowOffSegments = true;
		}

		protected override Size DefaultSize
		{
			get
			{
				return new Size( 108, 31 );
			}
		}

		/// <summary>
		/// The width is count cells, each as wide as a drawn zero plus DigitSpacing plus one, minus
		/// the trailing spacing. With a zero 10 wide, spacing 2, five digits and a sign, that is
		/// (10+2+1)*6-2 = 76. The inner sizes passed in are not used.
		/// </summary>
		protected override Size CalculateAutoSize( int innerWidth, int innerHeight )
		{
			int count;
			if( ShowSign )
			{
				count = DigitCount + 1;
			}
			else
			{
				count = DigitCount;
			}
			Size charSize = ( ( Solvonex.Classes.ISegment7 )Segment ).GetRequiredSize( Types.Segment7Character.Zero );
			return new Size( (charSize.Width + DigitSpacing + 1) * count - DigitSpacing,
				charSize.Height + 1 );
		}

		protected override void PropertyChangedHook( object sender, string propertyName )
		{
			// Only changes that alter the cell count, the spacing or the segment size trigger
			// auto-sizing; every change still reaches the base hook.
			if (sender==this && propertyName=="DigitCount")
			{
				DoAutoSize();
			}
			if (sender==this && propertyName=="DigitSpacing")
			{
				DoAutoSize();
			}
			if (sender==this && propertyName=="ShowSign")
			{
				DoAutoSize();
			}
			if (sender==this.Segment && propertyName=="Size")
			{
				DoAutoSize();
			}
			base.PropertyChangedHook (sender, propertyName);
		}

		#endregion

		#region Events

		[Category("Solvonex")]
		public event Solvonex.Delegates.ValueDoubleEventHandler ValueChanged;

		[Category("Solvonex")]
		public event Solvonex.Delegates.ValueDoubleEventHandler ValueBeforeChange;

		#endregion

		#region Public Interface

		/// <summary>
		/// ShouldSerializeValue and ResetValue follow the ShouldSerializeX and ResetX naming that
		/// designer serialization finds by reflection, and they pass the work to the sub-object.
		/// </summary>
		bool ShouldSerializeValue()
		{
			return ( ( Solvonex.Classes.ISubClassBase ) Value ).ShouldSerialize();
		}

		void ResetValue()
		{
			( ( Solvonex.Classes.ISubClassBase ) Value ).ResetToDefault();
		}

		[Category("Solvonex"), Description(""), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Solvonex.Classes.ValueDouble Value
		{
			get
			{
				return m_Value;
			}
			set
			{
				// Copies only the number into the existing object, so the event subscriptions made
				// in CreateObjects keep working.
				m_Value.AsDouble = value.AsDouble;
			}
		}

		bool ShouldSerializeDigitLeadingStyle()
		{
			return PropertyShouldSerialize( "DigitLeadingStyle" );
		}

		void ResetDigitLeadingStyle()
		{
			PropertyReset( "DigitLeadingStyle" );
		}

		[Category("Solvonex"), Description( "Specifies the style of the leading digit character. The leading character can be a space or zero." ), RefreshProperties( RefreshProperties.Repaint )]
		public Types.LeadingStyle DigitLeadingStyle
		{
			get
			{
				return m_DigitLeadingStyle;
			}
			set
			{
				PropertyUpdateDefault( "DigitLeadingStyle", value );
				if( DigitLeadingStyle != value )
				{
					m_DigitLeadingStyle = value;
					DoPropertyChange( this, "DigitLeadingStyle" );
				}
			}
		}

		bool ShouldSerializeDigitCount()
		{
			return PropertyShouldSerialize( "DigitCount" );
		}

		void ResetDigitCount()
		{
			PropertyReset( "DigitCount" );
		}

		[Category("Solvonex"), Description( "Specifies the number of digits to display." ), RefreshProperties( RefreshProperties.Repaint )]
		public int DigitCount
		{
			get
			{
				return m_DigitCount;
			}
			set
			{
				// PropertyUpdateDefault receives the raw value before validation, so it sees even
				// an out-of-range number.
				PropertyUpdateDefault( "DigitCount", value );
				// Outside loading, a count below 1 goes to ThrowStreamingSafeException. While
				// loading, or if that call returns, the value is clamped, so 0 and -3 both become
				// 1.
				if( value < 1 && Loading == false )
				{
					ThrowStreamingSafeException( "DigitCount value must be 1 or greater." );
				}
				if( value < 1 )
				{
					value = 1;
				}
				if( DigitCount != value )
				{
					m_DigitCount = value;
					DoPropertyChange( this, "DigitCount" );
				}
			}
		}

		bool ShouldSerializeShowSign()
		{
			return PropertyShouldSerialize( "ShowSign" );
		}

		void ResetShowSign()
		{
			PropertyReset( "ShowSign" );
		}

		[Category("Solvonex"), Description("Specifies if the value's positive or negative sign will be shown."), RefreshProperties( RefreshProperties.Repaint )]
		public bool ShowSign
		{
			get
			{
				return m_ShowSign;
			}
			set
			{
				PropertyUpdateDefault( "ShowSign", value );
				if (ShowSign!=value)
				{
					m_ShowSign = value;
					DoPropertyChange( this, "ShowSign" );
				}
			}
		}

		bool ShouldSerializePrecision()
		{
			return PropertyShouldSerialize( "Precision" );
		}

		void ResetPrecision()
		{
			PropertyReset( "Precision" );
		}

		[Category("Solvonex"), Description(""), RefreshProperties( RefreshProperties.Repaint )]
		public int Precision
		{
			get
			{
				return m_Precision;
			}
			set
			{
				PropertyUpdateDefault( "Precision", value );
				// A negative precision is handled the same way as a low DigitCount, but it is
				// clamped to 0.
				if( value < 0 && Loading == false )
				{
					ThrowStreamingSafeException( "Precsion value must be positive." );
				}
				if( value < 0 )
				{
					value = 0;
				}
				if (Precision!=value)
				{
					m_Precision = value;
					DoPropertyChange( this, "Precision" );
				}
			}
		}

		#endregion

		#region Event Firers
		
		private void OnValueChanged( object sender, Classes.ValueDoubleEventArgs e )
		{
			// Raises the event again with this control, not the ValueDouble, as sender; nothing
			// happens when no handler is attached.
			if (ValueChanged != null) ValueChanged( this, e );
		}

		private void OnValueBeforeChange( object sender, Classes.ValueDoubleEventArgs e )
		{
			if (ValueBeforeChange != null) ValueBeforeChange( this, e );
		}

		#endregion
		#region Painting Functions

		protected override void DoPaint(Classes.PaintArgs p)
		{
			//Needed for proper outline
			p.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			( ( Solvonex.Classes.IOutline )Outline ).Draw( p );

			string displayedString;
			int count;
			// The sign takes one extra cell, so five digits with ShowSign make six cells.
			if( ShowSign )
			{
				count = DigitCount + 1;
			}
			else
			{
				count = DigitCount;
			}

			bool overflow;
			overflow = Convert.ToString( Math.Abs(Value.AsDouble), CultureInfo.InvariantCulture ).Length > DigitCount;

			// After the spacing is taken out, the cells share the width evenly. With width 100,
			// six cells and spacing 2, digitWidth is (100-10)/6 = 15 and leftOffset is
			// (100-102+2)/2 = 0, which splits any leftover pixels to centre the row.
			int digitWidth = ( ( int )p.Width - DigitSpacing * ( count - 1 ) ) / count;
			int leftOffset = ( ( int )p.Width - count * ( digitWidth + DigitSpacing ) + DigitSpacing ) / 2;

			// Formats the absolute value with Precision fixed decimals in invariant culture, so
			// the separator is always '.', then drops the separator. For example, 12.34 with
			// Precision 1 gives "12.3" and then "123".
			displayedString = String.Format( CultureInfo.InvariantCulture, @"{0:f" + Convert.ToString( Precision, CultureInfo.InvariantCulture ) + "}", Math.Abs(Value.AsDouble) );
			displayedString = displayedString.Replace( '.'.ToString(), "" );
			// Pads on the left to DigitCount with spaces or zeros, so with five digits "123"
			// becomes "  123" or "00123".
			while( displayedString.Length < DigitCount )
			{
				if( DigitLeadingStyle == Types.LeadingStyle.Space )
				{
					displayedString = ' ' + displayedString;
				}
				else
				{
					displayedString = '0' + displayedString;
				}
			}

			// Overflow is judged on the padded digit string. For example, 123456.7 at Precision 1
			// gives seven digits, more than five, so every cell shows '>' (or '<' when negative)
			// and no point is drawn.
			overflow = displayedString.Length > DigitCount;

			// p is reused as a moving cell: its width is set to one digit and its left edge to the
			// centred start.
			p.Color = Segment.ColorOn;
			p.Width = digitWidth;
			p.Left = leftOffset;
			// A negative value gets '-' and any other value, zero included, gets '+'; without
			// ShowSign a negative value shows only its digits.
			if( ShowSign )
			{
				if( Value.AsDouble < 0.0d )
				{
					( ( Solvonex.Classes.ISegment7 )Segment ).Draw( p, Segment.ConvertChar( '-' ) );
				}
				else
				{
					( ( Solvonex.Classes.ISegment7 )Segment ).Draw( p, Segment.ConvertChar( '+' ) );
				}
				p.OffsetX( digitWidth + DigitSpacing );
			}
			// Only the first DigitCount characters are drawn, and after the loop p sits one cell
			// past the last digit.
			for( int i = 0; i < DigitCount; i ++ )
			{
				if( overflow )
				{
					if( Value.AsDouble < 0.0d )
					{
						( ( Solvonex.Classes.ISegment7 )Segment ).Draw( p, Segment.ConvertChar( '<' ) );
					}
					else
					{
						( ( Solvonex.Classes.ISegment7 )Segment ).Draw( p, Segment.ConvertChar( '>' ) );
					}
				}
				else
				{
					( ( Solvonex.Classes.ISegment7 )Segment ).Draw( p, Segment.ConvertChar( displayedString[ i ] ) );
				}
				p.OffsetX( digitWidth + DigitSpacing );
			}
			if( Precision > 0 )
			{
				if( overflow == false )
				{
					// The point is drawn one pixel narrower than its required width, not a full
					// cell wide.
					p.Width = ( ( Solvonex.Classes.ISegment7 )Segment ).GetRequiredSize( Segment.ConvertChar('.') ).Width - 1;
					// Steps back Precision cells to the start of the first fractional digit, then
					// back by half the point width and half the spacing, so the point lands in the
					// gap before that digit. For 12.3 it sits between the 2 and the 3.
					p.OffsetX( -( digitWidth + DigitSpacing ) * Precision );
					p.OffsetX( -( int )( p.Width / 2.0d + DigitSpacing / 2.0d ) );
					( ( Solvonex.Classes.ISegment7 )Segment ).Draw( p, Segment.ConvertChar( '.' ) );
				}
			}
		}

		#endregion
	}
}
