using System;
using System.ComponentModel;

namespace Solvonex.Classes
{
	/// <summary>
	/// What a control asks of each of its sub-classes
	/// </summary>
	public interface ISubClassBase
	{
		IControlBase ControlBase { get; set; }
		bool DefaultReadBack { get; set; }
		bool ShouldSerialize();
		void ResetToDefault();
	}

	/// <summary>
	/// Solvonex's ancestor class for all sub-classes: a group of a control's properties, shown as one foldable property.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	[ToolboxItem(false)]
	public abstract class SubClassBase : ISubClassBase
	{
		private IControlBase m_ControlBase;
		private SubClassBase m_Parent;
		private SubClassBaseCollection m_SubClassList;
		private readonly PropertyDefaults m_Defaults;
		private bool m_Creating;
		private bool m_SettingDefaults;
		private bool m_GettingDefault;
		private bool m_DefaultReadBack;
		private bool m_Visible = true;

		protected SubClassBase()
		{
			m_Defaults = new PropertyDefaults(this);
		}

		#region ISubClassBase
		IControlBase ISubClassBase.ControlBase
		{
			get { return ControlBase; }
			set { ControlBase = value; }
		}

		bool ISubClassBase.DefaultReadBack
		{
			get { return DefaultReadBack; }
			set { DefaultReadBack = value; }
		}
		#endregion

		/// <summary>
		/// The control that owns this sub-class
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IControlBase ControlBase
		{
			get { return m_ControlBase; }
			set
			{
				// Nested sub-classes follow, so the whole tree reports to the same control.
				m_ControlBase = value;
				if (m_SubClassList != null)
				{
					foreach (ISubClassBase c in m_SubClassList)
					{
						c.ControlBase = value;
					}
				}
			}
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool DefaultReadBack
		{
			get { return m_DefaultReadBack; }
			set
			{
				m_DefaultReadBack = value;
				if (m_SubClassList != null)
				{
					foreach (ISubClassBase c in m_SubClassList)
					{
						c.DefaultReadBack = value;
					}
				}
			}
		}

		/// <summary>
		/// True while ShouldSerialize reads a property's own stored value rather than the value it shows
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool GettingDefault
		{
			get { return m_GettingDefault; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Creating
		{
			// A nested sub-class counts as creating while its parent or its control is, so it
			// stays silent while they are being built.
			get { return m_Creating || (m_Parent != null && m_Parent.Creating) || (m_ControlBase != null && m_ControlBase.Creating); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool SettingDefaults
		{
			get { return m_SettingDefaults || (m_Parent != null && m_Parent.SettingDefaults) || (m_ControlBase != null && m_ControlBase.SettingDefaults); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool Loading
		{
			get { return m_ControlBase != null && m_ControlBase.Loading; }
		}

		/// <summary>
		/// Whether the sub-class is drawn; a sub-class that offers it re-declares it public
		/// </summary>
		protected bool Visible
		{
			get { return m_Visible; }
			set
			{
				PropertyUpdateDefault("Visible", value);
				if (m_Visible != value)
				{
					m_Visible = value;
					DoPropertyChange(this, "Visible");
				}
			}
		}

		protected void DoCreate()
		{
			// CreateObjects runs before SetDefaults so that defaults can reach the nested
			// sub-classes. Each flag is cleared in finally so a throw cannot leave the sub-class
			// silent.
			m_Creating = true;
			try
			{
				CreateObjects();
			}
			finally
			{
				m_Creating = false;
			}

			m_SettingDefaults = true;
			try
			{
				SetDefaults();
			}
			finally
			{
				m_SettingDefaults = false;
			}
		}

		protected virtual void CreateObjects()
		{
		}

		protected virtual void SetDefaults()
		{
		}

		/// <summary>
		/// Adds a nested sub-class, which then shares this one's control
		/// </summary>
		protected void AddSubClass(ISubClassBase value)
		{
			if (m_SubClassList == null)
			{
				m_SubClassList = new SubClassBaseCollection();
			}
			m_SubClassList.Add(value);
			// Only a SubClassBase gets a parent link, and with it its parent's Creating and
			// SettingDefaults.
			SubClassBase sub = value as SubClassBase;
			if (sub != null)
			{
				sub.m_Parent = this;
			}
			// A sub-class added after the control is set gets it now; one added earlier gets it
			// when ControlBase is set.
			value.ControlBase = m_ControlBase;
		}

		/// <summary>
		/// Hands a property change on to the control, which repaints
		/// </summary>
		protected void DoPropertyChange(object sender, string propertyName)
		{
			// Nothing is reported while building or setting defaults, nor before a control owns
			// this sub-class.
			if (Creating || SettingDefaults)
			{
				return;
			}
			if (m_ControlBase != null)
			{
				m_ControlBase.DoPropertyChange(sender, propertyName);
			}
		}

		protected void PropertyUpdateDefault(string propertyName, object value)
		{
			// A value counts as the default only while setting defaults or creating.
			m_Defaults.Update(propertyName, value, SettingDefaults || Creating);
		}

		protected bool PropertyShouldSerialize(string propertyName)
		{
			// GettingDefault lets a getter with a fallback, such as a font, return its stored
			// value. The comparison then sees what was set rather than what is shown.
			m_GettingDefault = true;
			try
			{
				return m_Defaults.ShouldSerialize(propertyName, m_Defaults.Read(propertyName));
			}
			finally
			{
				m_GettingDefault = false;
			}
		}

		protected void PropertyReset(string propertyName)
		{
			m_Defaults.Reset(propertyName);
		}

		/// <summary>
		/// True when any property, or any nested sub-class, differs from its default
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			foreach (string name in m_Defaults.Names)
			{
				if (PropertyShouldSerialize(name))
				{
					return true;
				}
			}
			if (m_SubClassList != null)
			{
				foreach (ISubClassBase c in m_SubClassList)
				{
					if (c.ShouldSerialize())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Restores every property, and every nested sub-class, to its default
		/// </summary>
		public virtual void ResetToDefault()
		{
			// Iterates over a copy, so a reset that changes the name list does not break the loop.
			foreach (string name in new System.Collections.ArrayList(m_Defaults.Names))
			{
				PropertyReset(name);
			}
			if (m_SubClassList != null)
			{
				foreach (ISubClassBase c in m_SubClassList)
				{
					c.ResetToDefault();
				}
			}
		}

		public override string ToString()
		{
			// An empty text leaves nothing beside the folded property in the grid.
			return "";
		}
	}
}
