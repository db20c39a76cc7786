using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Solvonex.Design
{
	/// <summary>
	/// Solvonex's ancestor class for the editor pages: a page shows the object in Value (Upload) and writes
	/// itself back into it (Download); a page creates its sub-pages (CreatePlugIns), one tab each, and hands each its
	/// part of the value (SetSubPlugInsValue).
	/// </summary>
	[ToolboxItem(false), DesignerCategory("Form")]
	public class PlugInStandard : UserControl
	{
		private object m_Value;
		private string m_TabName = "";
		private readonly PlugInList m_PlugIns = new PlugInList();

		public PlugInStandard()
		{
			Size = new System.Drawing.Size(440, 260);
		}

		/// <summary>
		/// The object the page edits
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object Value
		{
			get { return m_Value; }
			set { m_Value = value; }
		}

		/// <summary>
		/// The caption of the page's tab
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string TabName
		{
			get { return m_TabName; }
			set { m_TabName = value; }
		}

		/// <summary>
		/// The sub-pages, each shown on a tab of its own
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public PlugInList PlugIns
		{
			get { return m_PlugIns; }
		}

		/// <summary>
		/// Fills the page's inputs from Value
		/// </summary>
		public virtual void Upload()
		{
		}

		/// <summary>
		/// Writes the page's inputs into Value
		/// </summary>
		public virtual void Download()
		{
		}

		/// <summary>
		/// Each call appends to PlugIns, so it must run once per page; CreatePages calls it.
		/// </summary>
		public virtual void CreatePlugIns()
		{
		}

		/// <summary>
		/// Runs only when Value is set; overrides index PlugIns in the order CreatePlugIns added
		/// them.
		/// </summary>
		public virtual void SetSubPlugInsValue()
		{
		}

		/// <summary>
		/// The page and, after each page, the sub-pages its CreatePlugIns adds, each handed its part of the value
		/// (SetSubPlugInsValue) when the page has one
		/// </summary>
		internal ArrayList CreatePages()
		{
			ArrayList pages = new ArrayList();
			// The page comes first, then each sub-page's own tree, so the tab order follows the
			// nesting.
			pages.Add(this);
			CreatePlugIns();
			// A page made only for measuring has no Value, and overrides that read from Value
			// would fail on null.
			if (Value != null)
			{
				SetSubPlugInsValue();
			}
			foreach (PlugInStandard sub in PlugIns)
			{
				pages.AddRange(sub.CreatePages());
			}
			return pages;
		}

		/// <summary>
		/// Fills the combo with the names of the enum's values, so that SelectedIndex is the value as an int
		/// </summary>
		public void LoadEnums(Type enumType, ComboBox comboBox)
		{
			comboBox.Items.Clear();
			int count = 0;
			foreach (object value in Enum.GetValues(enumType))
			{
				// count is the highest value plus 1. Example: values 0, 1 and 3 give 4 entries,
				// the gap at 2 showing "2", so SelectedIndex still equals the value. Negative
				// values get no entry.
				count = Math.Max(count, Convert.ToInt32(value) + 1);
			}
			for (int i = 0; i < count; i++)
			{
				// Enum.GetName gives null for a number the enum does not define.
				comboBox.Items.Add(Enum.GetName(enumType, i) ?? i.ToString());
			}
		}

		/// <summary>
		/// The sub-pages of a page
		/// </summary>
		public class PlugInList : CollectionBase
		{
			public PlugInStandard this[int index]
			{
				get { return (PlugInStandard)List[index]; }
			}

			public int Add(PlugInStandard value)
			{
				return List.Add(value);
			}
		}
	}
}
