using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using Solvonex.Instrumentation.Standard;

namespace Solvonex.Instrumentation.Example
{
	/// <summary>
	/// The Windows Forms designer's part and no more: a form with each control, a property grid showing the control
	/// last clicked (its "..." buttons open the sub-object editors), and under it the verb link "Editor (Custom)",
	/// which opens that control's own editor through its designer's verb. The licence comes from the runtime licence
	/// context.
	/// </summary>
	public static class Program
	{
		/// <summary>
		/// The controls on the form, one line each
		/// </summary>
		private static readonly Func<Control>[] Create =
		{
			() => new Odometer(),
			() => new ModeComboBox(),
			() => new Standard.Label(),
			() => new Led(),
			() => new LedBar(),
			() => new LedSpiral(),
			() => new SwitchLed(),
			() => new DisplayDouble(),
			() => new DisplayInteger(),
			() => new DisplayString(),
			() => new EditDouble(),
			() => new EditInteger(),
			() => new EditString(),
			() => new Knob(),
			() => new GaugeAngular(),
			() => new GaugeLinear(),
			() => new SevenSegmentAnalog(),
			() => new SevenSegmentBinary(),
			() => new SevenSegmentCharacter(),
			() => new SevenSegmentClock(),
			() => new SevenSegmentHexadecimal(),
			() => new SevenSegmentInteger(),
			() => new SwitchRotary(),
			() => new SwitchSlider(),
			() => new SwitchToggle(),
			() => new SwitchPanel(),
			() => new Slider(),
			() => new Thermometer(),
		};

		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Form form;
			try
			{
				form = CreateForm();
			}
			catch (LicenseException e)
			{
				Console.Error.WriteLine(e.Message);
				MessageBox.Show(e.Message, "Solvonex Instrumentation Example", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			Application.Run(form);
		}

		private static Form CreateForm()
		{
			Form form = new Form();
			form.Text = "Solvonex Instrumentation Example";
			form.ClientSize = new Size(1100, 860);
			PropertyGrid grid = new PropertyGrid();
			grid.Dock = DockStyle.Fill;
			// the designer's place for the selected control's verbs, under its property grid
			LinkLabel verb = new LinkLabel();
			verb.Text = "Editor (Custom)";
			verb.Dock = DockStyle.Bottom;
			verb.LinkClicked += delegate
			{
				if (grid.SelectedObject != null)
				{
					EditorCustom((Control)grid.SelectedObject);
					grid.Refresh();
				}
			};
			Panel right = new Panel();
			right.Dock = DockStyle.Right;
			right.Width = 320;
			right.Controls.Add(grid);
			right.Controls.Add(verb);
			FlowLayoutPanel panel = new FlowLayoutPanel();
			panel.Dock = DockStyle.Fill;
			foreach (Func<Control> create in Create)
			{
				Control control = create();
				control.Margin = new Padding(12);
				control.MouseDown += delegate
				{
					grid.SelectedObject = control;
				};
				panel.Controls.Add(control);
			}
			form.Controls.Add(panel);
			form.Controls.Add(right);
			return form;
		}

		/// <summary>
		/// What the form designer's verb link does: the designer the control's [Designer] attribute names,
		/// initialised on the control (sited meanwhile, as a designer needs), runs its verb "Editor (Custom)"
		/// </summary>
		private static void EditorCustom(Control control)
		{
			IDesigner designer = TypeDescriptor.CreateDesigner(control, typeof(IDesigner));
			if (designer == null)
			{
				return;
			}
			control.Site = new Site(control);
			try
			{
				designer.Initialize(control);
				foreach (DesignerVerb verb in designer.Verbs)
				{
					if (verb.Text == "Editor (Custom)")
					{
						verb.Invoke();
					}
				}
			}
			finally
			{
				designer.Dispose();
				control.Site = null;
			}
		}

		/// <summary>
		/// The site of a control being designed; its name is the control's text, which the designer shows
		/// </summary>
		private sealed class Site : ISite
		{
			private readonly Control m_Control;
			private readonly string m_Name;

			public Site(Control control)
			{
				m_Control = control;
				m_Name = control.Text;
			}

			public IComponent Component { get { return m_Control; } }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get { return m_Name; } set { } }
			public object GetService(Type serviceType) { return null; }
		}
	}
}
