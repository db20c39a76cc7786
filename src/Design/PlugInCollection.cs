using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solvonex.Design
{
	/// <summary>
	/// Solvonex's ancestor class for the pages of collections: the items listed, Add and Remove, and the page
	/// from CreateClassPlugIn (with the pages below it) editing the selected item. The items and the collection take
	/// the edits on Download.
	/// </summary>
	[ToolboxItem(false), DesignerCategory("code")]
	public abstract class PlugInCollection : PlugInStandard
	{
		private readonly ListBox m_ItemsListBox = new ListBox();
		private readonly Button m_AddButton = new Button();
		private readonly Button m_RemoveButton = new Button();
		/// <summary>
		/// The working copy of the items; Add and Remove change only this list, and the collection
		/// is rewritten only in Download.
		/// </summary>
		private readonly ArrayList m_Items = new ArrayList();
		/// <summary>
		/// Keyed by the item itself, so entries equal by Equals and GetHashCode share one set of
		/// pages and one area.
		/// </summary>
		private readonly Hashtable m_Pages = new Hashtable();
		private readonly Hashtable m_Areas = new Hashtable();
		private Control m_Area;

		protected PlugInCollection()
		{
			m_ItemsListBox.Name = "ItemsListBox";
			m_ItemsListBox.Location = new Point(0, 0);
			m_ItemsListBox.Size = new Size(120, 200);
			m_ItemsListBox.SelectedIndexChanged += new EventHandler(ItemsListBox_SelectedIndexChanged);
			m_AddButton.Name = "AddButton";
			m_AddButton.Text = "Add";
			m_AddButton.Location = new Point(0, 208);
			m_AddButton.Size = new Size(58, 23);
			m_AddButton.Click += new EventHandler(AddButton_Click);
			m_RemoveButton.Name = "RemoveButton";
			m_RemoveButton.Text = "Remove";
			m_RemoveButton.Location = new Point(62, 208);
			m_RemoveButton.Size = new Size(58, 23);
			m_RemoveButton.Click += new EventHandler(RemoveButton_Click);
			Controls.Add(m_ItemsListBox);
			Controls.Add(m_AddButton);
			Controls.Add(m_RemoveButton);
		}

		/// <summary>
		/// The page that edits one item
		/// </summary>
		protected abstract PlugInStandard CreateClassPlugIn();

		private IList Collection
		{
			get { return (IList)Value; }
		}

		public override void Upload()
		{
			// A page with no Value, built only to measure: the page grows to fit an item area
			// before any item is shown, then the area is disposed.
			using (Control area = CreateArea(CreateClassPlugIn().CreatePages()))
			{
				Width = Math.Max(Width, area.Right);
				// Example: an area bottom of 180 and an Add button bottom of 231 give a Height of
				// at least 231.
				Height = Math.Max(Height, Math.Max(area.Bottom, m_AddButton.Bottom));
			}
			m_Items.Clear();
			m_Items.AddRange(Collection);
			// An empty collection gives -1, which shows no item area and disables Remove.
			FillList(m_Items.Count > 0 ? 0 : -1);
		}

		/// <summary>
		/// Writes the pages of each item shown into the item, then gives the collection the list
		/// </summary>
		public override void Download()
		{
			// Only items shown at least once have pages; the others kept their values, so there is
			// nothing to write.
			foreach (object item in m_Items)
			{
				if (m_Pages.Contains(item))
				{
					foreach (PlugInStandard page in (ArrayList)m_Pages[item])
					{
						page.Download();
					}
				}
			}
			// Clearing and re-adding in list order applies adds, removes and order in one pass.
			Collection.Clear();
			foreach (object item in m_Items)
			{
				Collection.Add(item);
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Areas not on the page are not in Controls, so base.Dispose would not reach them.
				foreach (Control area in m_Areas.Values)
				{
					area.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void FillList(int selected)
		{
			m_ItemsListBox.Items.Clear();
			for (int i = 0; i < m_Items.Count; i++)
			{
				// Example caption: "0 - PointerGaugeLinear"; the index keeps items of the same
				// type apart.
				m_ItemsListBox.Items.Add(i.ToString() + " - " + m_Items[i].GetType().Name);
			}
			// The handler ignores -1, so the call below is what clears the area for an empty list;
			// for other indices Show also runs from the handler and only re-adds the same area.
			m_ItemsListBox.SelectedIndex = selected;
			Show(selected);
		}

		/// <summary>
		/// The item page and the pages below it, on tabs when there are several, beside the list
		/// </summary>
		private static Control CreateArea(ArrayList pages)
		{
			// A single page is shown bare; several go on tabs.
			Control area = pages.Count == 1 ? (Control)pages[0] : UITypeEditorBase.CreateTabs(pages);
			area.Location = new Point(128, 0);
			return area;
		}

		/// <summary>
		/// Shows the pages of the item, made and uploaded the first time it is shown; they keep their inputs until
		/// Download, so that moving between items writes nothing
		/// </summary>
		private void Show(int index)
		{
			// The area leaves the page but stays in m_Areas, so its inputs survive until Download.
			Controls.Remove(m_Area);
			object item = index >= 0 && index < m_Items.Count ? m_Items[index] : null;
			m_RemoveButton.Enabled = item != null;
			if (item == null)
			{
				m_Area = null;
				return;
			}
			if (!m_Areas.Contains(item))
			{
				PlugInStandard page = CreateClassPlugIn();
				// Value is set before CreatePages so that SetSubPlugInsValue runs and the
				// sub-pages get their parts of the item.
				page.Value = item;
				ArrayList pages = page.CreatePages();
				foreach (PlugInStandard each in pages)
				{
					each.Upload();
				}
				m_Pages[item] = pages;
				m_Areas[item] = CreateArea(pages);
			}
			m_Area = (Control)m_Areas[item];
			Controls.Add(m_Area);
		}

		private void ItemsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_ItemsListBox.SelectedIndex >= 0)
			{
				Show(m_ItemsListBox.SelectedIndex);
			}
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			// The new item's type is the return type of the collection's this[int]; that type
			// needs a public parameterless constructor.
			Type itemType = Collection.GetType().GetProperty("Item", new Type[] { typeof(int) }).PropertyType;
			m_Items.Add(Activator.CreateInstance(itemType));
			FillList(m_Items.Count - 1);
		}

		private void RemoveButton_Click(object sender, EventArgs e)
		{
			int index = m_ItemsListBox.SelectedIndex;
			if (index < 0)
			{
				return;
			}
			m_Items.RemoveAt(index);
			// Example: removing index 2 of 3 selects index 1; removing the only item selects -1.
			FillList(Math.Min(index, m_Items.Count - 1));
		}
	}
}
