using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace Solvonex.Classes {
	/// <summary>
	/// Solvonex's ancestor class for all edit controls
	/// </summary>
	/// <remarks>
	/// <para>Solvonex groups most of the edit controls properties together by using "Sub-Class" and presenting it in the properties editor with the Category=Solvonex</para>
	/// <para>For complex properties which contain other "sub" properties, these properties are presented as foldable bars with the arrow on the left used to show/hide the sub properties.</para>
	/// </remarks>
	[
	System.ComponentModel.Design.Serialization.DesignerSerializer(typeof(Solvonex.Design.ControlBaseSerializer),typeof(CodeDomSerializer)),
	Description("Solvonex's ancestor class for all edit controls."),
	ToolboxItem(false),
	DesignerCategory("code")
	]
	public abstract class ComboBoxBase:System.Windows.Forms.ComboBox,IControlBase {

		private bool									m_Loading;				//Indicate whether the object is currently loading its properties
		private bool									m_Creating;				//Indicate whether the object is currently creating its sub classes
		private bool									m_SettingDefaults;		//Indicate whether the object is currently setting its not required properties to defaults.
		private bool									m_UserGenerated;		//Indicate whether an event was invoked programmatically or by the user using the mouse
		private	SubClassBaseCollection					m_SubClassList;			//Sub class list
		private	bool									m_DefaultReadBack;		//Default Read Back property

		/// <summary>
		/// Reading always gives false and setting has no effect, because DoAutoSize does nothing in
		/// this class.
		/// </summary>
		bool IControlBase.FreezeAutoSize			{get{return false;}set{}}
		bool IControlBase.DefaultReadBack			{get{return DefaultReadBack;}set{DefaultReadBack=value;}}

		void IControlBase.SetComponentDefaults(){}
		void IControlBase.ForceDesignerChange(){ForceDesignerChange();}
		void IControlBase.DoAutoSize(){DoAutoSize();}
		void IControlBase.DoAutoSizeSpecialOffset(int specialOffset){DoAutoSizeSpecialOffset(specialOffset);}
		void IControlBase.DoPropertyChange(object sender,string propertyName){DoPropertyChange(sender,propertyName);}

		protected void DoCreate(){

			// Property changes are muted while the flags are set. The finally blocks clear the
			// flags even when a step throws, so later changes are not left muted.
			m_Creating=true;
			// Only the field is set here, because no sub-class exists yet to be told.
			m_DefaultReadBack=false;

			try{
				CreateObjects();
			}finally{
				m_Creating=false;
			}

            // Defaults are set only after CreateObjects, so the sub-classes they set already
            // exist.
            m_SettingDefaults=true;

            try{
                SetDefaults();
            }finally{
                m_SettingDefaults=false;
            }

		}


		protected override Size DefaultSize{

			get{
				return new Size(100, 20);
			}
			
		}

		#region private void ResetSize()
		/// <summary>
		/// Restores the 100 x 20 of DefaultSize.
		/// </summary>
		private void ResetSize(){

			this.Size=DefaultSize;

		}
		#endregion



		#region Size
		[RefreshProperties(RefreshProperties.All)]
		public new System.Drawing.Size Size{
		  
			get{
				return base.Size;
			}

			set{
				
					base.Size=value;

			}
		}
		#endregion


		[RefreshProperties(RefreshProperties.All)]
		public new System.Drawing.Font Font{
			get{
				return base.Font;
			}

			set{

				// Only a real change of font reaches DoPropertyChange, and through it
				// PropertyChangedHook.
				if(!GPFunctions.Equals(base.Font,value)){
					base.Font=value;
					DoPropertyChange(this,"Font");
				}

			}
		}



		#region ForeColor
		/// <summary>
		/// Overridden to catch when this is changed
		/// </summary>
		public new System.Drawing.Color ForeColor{

			get{
				return base.ForeColor;
			}

			set{

				// Unlike Font, a new ForeColor raises no DoPropertyChange, so PropertyChangedHook
				// is not called for it.
				if(base.ForeColor!=value){
					base.ForeColor=value;
				}

			}
		}
		#endregion




		#region BackColor
		/// <summary>
		/// Overridden to catch when this is changed
		/// </summary>
		public new System.Drawing.Color BackColor{

			get{
				return base.BackColor;
			}

			set{

				// A new BackColor raises no DoPropertyChange either.
				if(base.BackColor!=value){
					base.BackColor=value;
				}

			}
		}
		#endregion




		/// <summary>
		/// internal method to add a new sub-class to this object
		/// </summary>
		/// <param name="value"></param>
		protected void AddSubClass(ISubClassBase value){

			// The list is created on the first call. The sub-class is given its control only after
			// it joins the list.
			if(m_SubClassList==null){
				m_SubClassList=new SubClassBaseCollection();
			}

			m_SubClassList.Add(value);

			value.ControlBase=this;

		}

		

		#region private bool DefaultReadBack
		private bool DefaultReadBack{

			get{
				return m_DefaultReadBack;
			}

			set{
 
				m_DefaultReadBack=value;
				// The flag is passed on to every sub-class added so far.
				if(m_SubClassList!=null){
            
					foreach(ISubClassBase c in m_SubClassList){
						c.DefaultReadBack=value;
					}

				}

			}

		}
		#endregion



		#region DoPropertyChange
		/// <summary>
		/// Invokes the virtual PropertyChangedHook method. Is called by the various sub-classes when their property changes
		/// </summary>
		protected void DoPropertyChange(object sender,string propertyName){

			// While the control is creating or setting defaults, property changes reach no hook.
			if(Creating){
				return;
			}

			if(SettingDefaults){
				return;
			}

			PropertyChangedHook(sender,propertyName);
		}
		#endregion




		#region PropertyChangedHook
		/// <summary>
		/// Virtual method to perform commands when properties change
		/// </summary>
		protected virtual void PropertyChangedHook(object sender,string propertyName){
		}
		#endregion




		#region void DoAutoSize()
		protected void DoAutoSize(){

		}
		#endregion



		#region void DoAutoSizeSpecialOffset
		protected void DoAutoSizeSpecialOffset(int specialOffset){
			
		}
		#endregion




		#region ForceDesignerChange
		protected void ForceDesignerChange(){

			// GetService gives null when the control has no site, such as outside the designer,
			// and then nothing is reported.
			IComponentChangeService designerChangeService=(IComponentChangeService)this.GetService(typeof(IComponentChangeService));

			if(designerChangeService!=null){
				designerChangeService.OnComponentChanged(this,null,null,null);
			}

		}
		#endregion



		#region EventSource
		[Browsable(false)]
		public Solvonex.Types.EventSource EventSource{
			get{

				if(this.m_UserGenerated){
					return Solvonex.Types.EventSource.User;
				}

				return Solvonex.Types.EventSource.Programmatically;

			}
		}
		#endregion



		#region CreateObjects
		/// <summary>
		/// Virtual Method, Allows inherited classes to create their sub classes
		/// </summary>
		protected virtual void CreateObjects(){
		}
		#endregion




		#region Loaded
		/// <summary>
		/// Virtual method, Allows inherited classes to provide additional setup once all sub-class properties have been loaded and LoadingEnd method has been called. 
		/// </summary>
		protected virtual void Loaded(){
		}
		#endregion


		#region SetDefaults
		/// <summary>
		/// virtual method: Allows inheriting control to setup all default sub properties
		/// </summary>
		protected virtual void SetDefaults(){
		}
		#endregion


		#region Loading
		/// <summary>
		/// Indicates whether this instance is currently loading properties.
		/// </summary>
		[Browsable(false)]
		public bool Loading{
			get{return m_Loading;}
		}
		#endregion




		#region Creating
		/// <summary>
		/// Indicates whether this control is currently creating sub-classes
		/// </summary>
		[Browsable(false)]
		public bool Creating{
			get{return m_Creating;}
		}
		#endregion


		#region SettingDefaults
		/// <summary>
		/// Indicates whether this control is currently setting up default sub-classes
		/// </summary>
		[Browsable(false)]
		public bool SettingDefaults{
			get{return m_SettingDefaults;}
		}
		#endregion


		#region Designing
		/// <summary>
		/// Indicates whether this control is in design mode
		/// </summary>
		[Browsable(false)]
		public bool Designing{
			get{return DesignMode;}
		}
		#endregion


		#region UserGenerated
		/// <summary>
		/// Indicates whether an event was invoked programmatically or by the user using the mouse
		/// </summary>
		[Browsable(false)]
		public bool UserGenerated{
			get{return m_UserGenerated;}
		}
		#endregion






		#region LoadingBegin
		/// <summary>
		/// This is required for loading value in the InitilizeComponent method
		/// </summary>
		public void LoadingBegin(){

			m_Loading=true;

		}
		#endregion 



		#region LoadingEnd
		/// <summary>
		/// This is required for loading value in the InitilizeComponent method
		/// </summary>
		public void LoadingEnd(){

			// The flag is cleared before Loaded runs, so Loaded sees Loading as false.
			m_Loading=false;
			
			Loaded();

		}
		#endregion


        protected virtual void InternalOnKeyDown(KeyEventArgs e) { }
        protected virtual void InternalOnKeyUp(KeyEventArgs e) { }
        protected virtual void InternalOnKeyPress(KeyPressEventArgs e) { }
        protected virtual void InternalOnSelectionChangeCommitted(EventArgs e) { }
        protected virtual void InternalOnSelectedIndexChanged(EventArgs e) { }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // The KeyDown event is raised before the flag is set, so its handlers read EventSource
            // as Programmatically. Only InternalOnKeyDown sees User. The same holds for KeyUp and
            // KeyPress.
            base.OnKeyDown(e);
            try
            {
                m_UserGenerated = true;
                InternalOnKeyDown(e);
            }
            finally
            {
                m_UserGenerated = false;
            }
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            try
            {
                m_UserGenerated = true;
                InternalOnKeyUp(e);
            }
            finally
            {
                m_UserGenerated = false;
            }
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            try
            {
                m_UserGenerated = true;
                InternalOnKeyPress(e);
            }
            finally
            {
                m_UserGenerated = false;
            }
        }

        protected override void OnSelectionChangeCommitted(EventArgs e)
        {
            try
            {
                // Here the flag is set before the base call, so handlers of
                // SelectionChangeCommitted read EventSource as User.
                m_UserGenerated = true;
                base.OnSelectionChangeCommitted(e);
                InternalOnSelectionChangeCommitted(e);
            }
            finally
            {
                m_UserGenerated = false;
            }
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // This sets no flag of its own. It reads as User only when raised inside one of the
            // flagged calls above.
            base.OnSelectedIndexChanged(e);
            InternalOnSelectedIndexChanged(e);
        }



		#region Constructor
		protected ComboBoxBase(){

		}
		#endregion



        bool IControlBase.Focus()
        {
            return base.Focus();
        }

        System.Windows.Forms.Control IControlBase.Parent
        {
            get { return base.Parent; }
        }


	}
}
