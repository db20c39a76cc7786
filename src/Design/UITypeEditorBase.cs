using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Solvonex.Design
{
	/// <summary>
	/// Solvonex's ancestor class for the editors: a modal dialog with the editor's page and a tab for each of its
	/// sub-pages and theirs; OK writes every page back into the value, Cancel leaves the value as it was.
	/// </summary>
	public abstract class UITypeEditorBase : UITypeEditor
	{
		protected abstract PlugInStandard CreatePlugIn();

		protected abstract string Title { get; }

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			PlugInStandard plugIn = CreatePlugIn();
			// Value is set before the pages are made and filled, since each Upload reads it.
			plugIn.Value = value;
			ArrayList pages = plugIn.CreatePages();
			foreach (PlugInStandard page in pages)
			{
				page.Upload();
			}

			using (Form form = CreateForm(pages))
			{
				// Inside a designer the editor service parents the dialog. Without a provider or
				// service, a plain modal dialog is used.
				IWindowsFormsEditorService service = provider == null ? null : (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
				DialogResult result = service != null ? service.ShowDialog(form) : form.ShowDialog();
				if (result != DialogResult.OK)
				{
					// Cancel runs no Download, so the value is left exactly as it was.
					return value;
				}

				IComponentChangeService changes = provider == null ? null : (IComponentChangeService)provider.GetService(typeof(IComponentChangeService));
				// The component that changes is the instance owning the property, or the value
				// itself when there is no context.
				IComponent component = (context != null ? context.Instance : value) as IComponent;
				if (changes != null && component != null)
				{
					// Changing is raised before any page writes and Changed after, so the designer
					// can record the state for undo.
					changes.OnComponentChanging(component, null);
				}

				foreach (PlugInStandard page in pages)
				{
					page.Download();
				}

				if (changes != null && component != null)
				{
					changes.OnComponentChanged(component, null, null, null);
				}
				if (context != null)
				{
					context.OnComponentChanged();
				}
			}
			// The same object is returned, because the pages write into it in place.
			return value;
		}

		/// <summary>
		/// The dialog: a tab for the page (named for the editor) and for each of the pages below it, above OK and Cancel
		/// </summary>
		private Form CreateForm(ArrayList pages)
		{
			Form form = new Form();
			form.Text = Title;
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.MaximizeBox = false;
			form.MinimizeBox = false;
			form.ShowInTaskbar = false;
			form.StartPosition = FormStartPosition.CenterParent;

			TabControl tabs = CreateTabs(pages);
			tabs.Location = new Point(8, 8);

			Button ok = new Button();
			ok.Name = "OKButton";
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			// Buttons are 75 wide by default. OK spans Right-160..Right-85 and Cancel
			// Right-75..Right, leaving a 10 pixel gap.
			ok.Location = new Point(tabs.Right - 160, tabs.Bottom + 8);
			Button cancel = new Button();
			cancel.Name = "CancelButton";
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(tabs.Right - 75, tabs.Bottom + 8);

			form.Controls.Add(tabs);
			form.Controls.Add(ok);
			form.Controls.Add(cancel);
			form.AcceptButton = ok;
			form.CancelButton = cancel;
			form.ClientSize = new Size(tabs.Right + 8, ok.Bottom + 8);
			return form;
		}

		/// <summary>
		/// A tab for each page, large enough for the largest; a page without a tab name of its own is "General"
		/// </summary>
		internal static TabControl CreateTabs(ArrayList pages)
		{
			TabControl tabs = new TabControl();
			tabs.Name = "PlugInTabs";
			int width = 0;
			int height = 0;
			foreach (PlugInStandard page in pages)
			{
				// The tab control is sized to the widest and the tallest page, not to their sum.
				width = Math.Max(width, page.Width);
				height = Math.Max(height, page.Height);
				TabPage tab = new TabPage(page.TabName == "" ? "General" : page.TabName);
				page.Location = new Point(4, 4);
				tab.Controls.Add(page);
				tabs.TabPages.Add(tab);
			}
			// The extra 16 and 34 leave room for the tab border and header. A 400x120 page gives
			// 416x154.
			tabs.Size = new Size(width + 16, height + 34);
			return tabs;
		}
	}
}
