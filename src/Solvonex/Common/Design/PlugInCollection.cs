using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solvonex.Design
{
	/// <summary>
	/// Solvonex's ancestor class for the pages of collections: the items listed, Add and Remove, and the page
	/// from CreateClassPlugIn editing the selected item. The collection takes the list on Download.
	/// </summary>
	[ToolboxItem(false), DesignerCategory("code")]
	public abstract class PlugInCollection : PlugInStandard
	{
		private readonly ListBox m_ItemsListBox = new ListBox();
		private readonly Button m_AddButton = new Button();
		private readonly Button m_RemoveButton = new Button();
		private readonly ArrayList m_Items = new ArrayList();
		private PlugInStandard m_ClassPlugIn;
		private object m_Shown;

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
			if (m_ClassPlugIn == null)
			{
				m_ClassPlugIn = CreateClassPlugIn();
				m_ClassPlugIn.Location = new Point(128, 0);
				Controls.Add(m_ClassPlugIn);
				Width = Math.Max(Width, m_ClassPlugIn.Right);
				Height = Math.Max(Height, Math.Max(m_ClassPlugIn.Bottom, m_AddButton.Bottom));
			}
			m_Items.Clear();
			m_Items.AddRange(Collection);
			m_Shown = null;
			FillList(m_Items.Count > 0 ? 0 : -1);
		}

		public override void Download()
		{
			Keep();
			Collection.Clear();
			foreach (object item in m_Items)
			{
				Collection.Add(item);
			}
		}

		private void FillList(int selected)
		{
			m_ItemsListBox.Items.Clear();
			for (int i = 0; i < m_Items.Count; i++)
			{
				m_ItemsListBox.Items.Add(i.ToString() + " - " + m_Items[i].GetType().Name);
			}
			m_ItemsListBox.SelectedIndex = selected;
			Show(selected);
		}

		/// <summary>
		/// Writes the item page into the item it shows
		/// </summary>
		private void Keep()
		{
			if (m_Shown != null && m_ClassPlugIn != null)
			{
				m_ClassPlugIn.Download();
			}
		}

		private void Show(int index)
		{
			m_Shown = index >= 0 && index < m_Items.Count ? m_Items[index] : null;
			m_ClassPlugIn.Visible = m_Shown != null;
			m_RemoveButton.Enabled = m_Shown != null;
			if (m_Shown != null)
			{
				m_ClassPlugIn.Value = m_Shown;
				m_ClassPlugIn.Upload();
			}
		}

		private void ItemsListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_ClassPlugIn == null || m_ItemsListBox.SelectedIndex < 0 || m_Items[m_ItemsListBox.SelectedIndex] == m_Shown)
			{
				return;
			}
			Keep();
			Show(m_ItemsListBox.SelectedIndex);
		}

		private void AddButton_Click(object sender, EventArgs e)
		{
			Keep();
			Type itemType = Collection.GetType().GetProperty("Item", new Type[] { typeof(int) }).PropertyType;
			m_Items.Add(Activator.CreateInstance(itemType));
			m_Shown = null;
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
			m_Shown = null;
			FillList(Math.Min(index, m_Items.Count - 1));
		}
	}
}
