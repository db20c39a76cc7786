/*
 * Shows a double as formatted text in a bordered display control that can size itself. The
 * constructor validates a licence and calls DoCreate. CreateObjects builds the ValueDouble,
 * TextFormatDoubleAll and TextLayoutFull sub-objects and registers them with AddSubClass, and
 * SetDefaults gives them their starting values. Changes on the ValueDouble are re-raised as
 * ValueBeforeChange and ValueChanged. Painting formats the number through TextFormatting and draws
 * it with TextLayout.
 */
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

using Solvonex.Classes;
using Solvonex.Delegates;
using Solvonex.Design;

namespace Solvonex.Instrumentation.Standard {
	/// <summary>
	/// DisplayDoubleDesigner removes the resize handles on the auto-sized axis while AutoSize is
	/// on. DisplayDoubleUITypeEditor supplies the tabbed property pages.
	/// </summary>
	[
	ToolboxBitmapAttribute(typeof(ToolboxBitmaps.Access),"DisplayDouble.bmp"),
	DesignerAttribute(typeof(DisplayDoubleDesigner)),
	LicenseProvider(typeof(SolvonexLicenseProviderStd)),
	DesignerCategory("code"),
	DefaultProperty("Name"),
	DefaultEvent("ValueChanged"),
	Description("DisplayDouble"),
	Editor(typeof(DisplayDoubleUITypeEditor),typeof(UITypeEditor))
	]
	public class DisplayDouble:ControlBase{

		private System.ComponentModel.License			m_License;
		private ValueDouble								m_Value;
		private TextFormatDoubleAll						m_TextFormatting;
		private TextLayoutFull							m_TextLayout;

		public DisplayDouble():base(){
			// LicenseManager.Validate throws when no valid licence is granted, so construction
			// stops before DoCreate runs. The returned licence is kept so that Dispose can release
			// it.
			m_License=LicenseManager.Validate(typeof(DisplayDouble),this);
			DoCreate();

		}

		~DisplayDouble(){
			this.Dispose(false);
		}

		protected override void Dispose(bool disposing){

			if(m_License!=null){
				m_License.Dispose();
				m_License=null;
			}
			
			base.Dispose(disposing);
		}


		protected override void CreateObjects() {
			
			m_Value=new ValueDouble();
			AddSubClass(m_Value);

			m_TextFormatting=new TextFormatDoubleAll();
			AddSubClass(m_TextFormatting);

			m_TextLayout=new TextLayoutFull();
			AddSubClass(m_TextLayout);
			
			Value.Changing+=new ValueDoubleEventHandler(OnValueBeforeChange);
			Value.Changed+=new ValueDoubleEventHandler(OnValueChanged);

		}



		protected override void SetDefaults(){

			base.SetDefaults();

			this.BackColor=Color.Black;
			this.ForeColor=System.Drawing.Color.Aqua;
			Border.Style=Types.BorderStyleControl.Simple3D;

			//TextLayout Defaults
			TextLayout.Trimming=StringTrimming.None;
			TextLayout.LineLimit=false;
			TextLayout.MeasureTrailingSpaces=false;
			TextLayout.NoWrap=false;
			TextLayout.NoClip=false;
			TextLayout.AlignmentHorizontal.Style=StringAlignment.Center;
			TextLayout.AlignmentHorizontal.Margin=0.5;
			TextLayout.AlignmentVertical.Style=StringAlignment.Center;
			TextLayout.AlignmentVertical.Margin=0.5;

			//TextFormat Defaults
			TextFormatting.DateTimeFormat="hh:mm:ss";
			TextFormatting.Style=Types.TextFormatDoubleStyle.Normal;
			TextFormatting.Precision=3;
			TextFormatting.PrecisionStyle=Types.PrecisionStyle.DecimalPlaces;
			TextFormatting.UnitsText="";

		}


		protected override Size DefaultSize{

			get{
				return new Size(100,20);
			}
			
		}

		/// <summary>
		/// Measures a single letter in the control's font and disposes the Graphics. It returns
		/// only a height: the measured line height truncated, plus 4 pixels. For example, 13.6
		/// becomes 17.
		/// </summary>
		protected override Size CalculateAutoSize(int innerWidth,int innerHeight){

			Graphics g=this.CreateGraphics();
			SizeF strSize=g.MeasureString("A",this.Font,0,StringFormat.GenericTypographic);
			g.Dispose();

			return new Size(0,(int)strSize.Height+4);

		}


		protected override void PropertyChangedHook(object sender,string propertyName){

			// Only a Font change on the control itself triggers re-sizing; changes reported by
			// sub-objects go straight on to the base hook.
			if(sender==this && propertyName=="Font"){
				DoAutoSize();
			}

			base.PropertyChangedHook(sender,propertyName);

		}



		#region ValueChanged Event
		private ValueDoubleEventHandler ValueChangedEvent;
		[Category("Solvonex")]
		public event ValueDoubleEventHandler ValueChanged {

			// Synchronized locks the instance, so adding or removing handlers from several threads
			// at once cannot lose a subscription.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{ValueChangedEvent+=value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{ValueChangedEvent-=value;}

		}
		#endregion


		
		#region ValueBeforeChange Event
		private ValueDoubleEventHandler ValueBeforeChangeEvent;
		[Category("Solvonex")]
		public event ValueDoubleEventHandler ValueBeforeChange {

			[MethodImpl(MethodImplOptions.Synchronized)]
			add{ValueBeforeChangeEvent+=value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{ValueBeforeChangeEvent-=value;}

		}
		#endregion
		

		#region Value Vector properties



		/// <summary>
		/// ShouldSerializeValue and ResetValue follow the designer naming pattern and leave both
		/// decisions to the sub-object. Content visibility makes the designer write out the inner
		/// properties.
		/// </summary>
		private bool ShouldSerializeValue(){
			return m_Value.ShouldSerialize();
		}
		private void ResetValue(){
			m_Value.ResetToDefault();			
		}

		[
		Description(""),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Solvonex")
		]
		public ValueDouble Value{

			get{
				return m_Value;
			}

			set{
				// Copies only AsDouble into the existing ValueDouble. This keeps the registered
				// instance and the handlers attached in CreateObjects in place.
				m_Value.AsDouble=value.AsDouble;
			}
		}
		#endregion



		#region TextFormatting Vector Properties
		private bool ShouldSerializeTextFormatting(){
			return m_TextFormatting.ShouldSerialize();
		}
		private void ResetTextFormatting(){
			m_TextFormatting.ResetToDefault();
		}

		[
		Description("Text Format properties"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Solvonex")
		]
		public TextFormatDoubleAll TextFormatting{
			
			get{
				return m_TextFormatting;
			}
		}
		#endregion


		#region TextLayout Property
		private bool ShouldSerializeTextLayout(){
			return m_TextLayout.ShouldSerialize();
		}
		private void ResetTextLayout(){
			m_TextLayout.ResetToDefault();
		}

		[
		Description("Text Alignment properties"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Category("Solvonex")
		]
		public TextLayoutFull TextLayout{
			
			get{
				return m_TextLayout;
			}
		}
		#endregion





		#region Private Methods
		/// <summary>
		/// The event is re-raised with this as sender, so subscribers see the control rather than
		/// the ValueDouble.
		/// </summary>
		void OnValueChanged(object sender, ValueDoubleEventArgs e){

			if(ValueChangedEvent!=null){
				ValueChangedEvent(this,e);
			}


		}

		void OnValueBeforeChange(object sender, ValueDoubleEventArgs e){
			
			if(ValueBeforeChangeEvent!=null){
				ValueBeforeChangeEvent(this,e);
			}


		}
		#endregion



		protected override void DoPaint(PaintArgs p) {

			// The current number is formatted first, then drawn inside the paint rectangle with a
			// brush in the fore colour.
			string txt=TextFormatting.GetText(this.m_Value.AsDouble);
			TextLayout.Draw(p.Graphics, this.Font, p.Brush(this.ForeColor), txt, p.DrawRectangle);

		}


	}
}
