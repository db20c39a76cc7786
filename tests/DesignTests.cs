using System;
using System.CodeDom;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Solvonex.Classes;
using Solvonex.Design;
using Solvonex.Instrumentation.Standard;
using Solvonex.Types;
using Xunit;

namespace Solvonex.Tests
{
	public class DesignTests
	{
		/// <summary>
		/// Dark pixels in the digit cell i (counted from the right) of a five-digit odometer
		/// </summary>
		private static int Ink(Bitmap b, int i)
		{
			// w is the width of one of five cells, and two pixels are left out at each edge; at
			// width 150, cell 0 covers x from 122 to 147 and cell 1 covers x from 92 to 117, and a
			// pixel counts as ink when its brightness is below 0.4.
			int count = 0, w = b.Width / 5;
			for (int x = b.Width - (i + 1) * w + 2; x < b.Width - i * w - 2; x++)
				for (int y = 2; y < b.Height - 2; y++)
					if (b.GetPixel(x, y).GetBrightness() < 0.4f) count++;
			return count;
		}

		[Fact]
		public void OdometerShowsItsValueInItsDigitsAndTenthsAndFollowsANewValue()
		{
			using (TestLicense.For(typeof(Odometer)))
			{
				Odometer o = new Odometer();
				o.Size = new Size(150, 30);
				// Flat backs with black on white make the dark pixels come from digit strokes, so
				// Ink measures the digits.
				o.Digits.BackStyle = OdometerBackStyle.Flat;
				o.Tenths.BackStyle = OdometerBackStyle.Flat;
				o.Tenths.BackColor1 = Color.White;
				o.Tenths.ForeColor = Color.Black;
				o.Digits.ForeColor = Color.Black;

				// From the right, cell 0 holds the tenth 1, cell 1 holds 8 and cell 2 holds 1, so
				// cell 1 must outweigh cell 2 while the two ones match to within 10 pixels.
				o.Value.AsDouble = 18.1; // digits 0 0 1 8 | 1
				Bitmap b = TestUi.Paint(o);
				Assert.True(Ink(b, 1) > Ink(b, 2) + 10);
				Assert.True(Math.Abs(Ink(b, 0) - Ink(b, 2)) < 10);

				// Now cell 2 holds 8 against the 1 in cell 1, and the tenth 8 in cell 0 also
				// outweighs that 1.
				o.Value.AsDouble = 81.8; // digits 0 0 8 1 | 8
				b = TestUi.Paint(o);
				Assert.True(Ink(b, 2) > Ink(b, 1) + 10);
				Assert.True(Ink(b, 0) > Ink(b, 1) + 10);

				o.Value.AsDouble = -1.8; // sign - 0 0 1 | 8
				b = TestUi.Paint(o);
				// Cell 4 shows the minus sign, which has some ink but at least 10 pixels less than
				// the zero in cell 3.
				Assert.InRange(Ink(b, 4), 1, Ink(b, 3) - 10);
				Assert.True(Ink(b, 0) > Ink(b, 1) + 10);
			}
		}

		/// <summary>
		/// HookedOdometer counts each PropertyChangedHook call and still calls the base, so the
		/// control goes on reacting to the change.
		/// </summary>
		private sealed class HookedOdometer : Odometer
		{
			public int Hooks;
			protected override void PropertyChangedHook(object sender, string propertyName)
			{
				Hooks++;
				base.PropertyChangedHook(sender, propertyName);
			}
		}

		[Fact]
		public void SubClassChangeReachesTheControlsHookButNotWhileItCreatesOrSetsDefaults()
		{
			using (TestLicense.For(typeof(Odometer)))
			{
				HookedOdometer o = new HookedOdometer();
				// Building the control and setting its defaults must reach the hook zero times.
				Assert.Equal(0, o.Hooks);
				int width = o.Width;

				// A single Count change reaches the hook once, and the control resizes to about
				// twice its width, with two pixels allowed either way.
				o.Digits.Count = 10;
				Assert.Equal(1, o.Hooks);
				Assert.InRange(o.Width, width * 2 - 2, width * 2 + 2);
			}
		}

		private static ModeComboBox NewModeComboBox()
		{
			ModeComboBox m = new ModeComboBox();
			// Each item pairs a value with its text; the values 1 to 3 follow list order, so in
			// the checks below index and value differ by one.
			m.Items.Add(new ModeComboBoxItem(1, "Low"));
			m.Items.Add(new ModeComboBoxItem(2, "Mid"));
			m.Items.Add(new ModeComboBoxItem(3, "High"));
			return m;
		}

		[Fact]
		public void ModeComboBoxListsItsItemsAndChoosingOneSetsItsValue()
		{
			using (TestLicense.For(typeof(ModeComboBox)))
			{
				ModeComboBox m = NewModeComboBox();
				// Cast to ComboBox, the base list holds the items' texts in the same order.
				Assert.Equal(new object[] { "Low", "Mid", "High" }, new System.Collections.ArrayList(((ComboBox)m).Items).ToArray());

				// Value 2 selects index 1, the item whose value is 2.
				m.Value.AsDouble = 2;
				Assert.Equal(1, m.SelectedIndex);

				double seen = 0;
				m.ValueChanged += delegate(object s, ValueDoubleEventArgs e) { seen = e.ValueNew; };
				// Choosing index 2 in the list sets Value to 3 and passes 3 to ValueChanged.
				m.SelectedIndex = 2;
				Assert.Equal(3, m.Value.AsDouble);
				Assert.Equal(3, seen);

				// DefaultReadBack, set through the control's interface, reaches its sub-classes and reads back
				((IControlBase)m).DefaultReadBack = true;
				Assert.True(((IControlBase)m).DefaultReadBack);
				Assert.True(m.Value.DefaultReadBack);
			}
		}

		[Fact]
		public void CollectionPageAddsAndRemovesItemsAndOkWritesThemBack()
		{
			using (TestLicense.For(typeof(ModeComboBox)))
			{
				ModeComboBox m = NewModeComboBox();
				// Low is removed first, which leaves Mid and High; the added item, edited to Max
				// and 9, then comes third, and true closes the dialog with OK.
				TestUi.Edit(new ModeComboBoxItemCollectionUITypeEditor(), m.Items, f =>
				{
					TestUi.Find<ListBox>(f, "ItemsListBox").SelectedIndex = 0;
					TestUi.Press(TestUi.Find<Button>(f, "RemoveButton"));
					TestUi.Press(TestUi.Find<Button>(f, "AddButton"));
					TestUi.Find<TextBox>(f, "TextTextBox").Text = "Max";
					TestUi.Find<TextBox>(f, "ValueTextBox").Text = "9";
				}, true);

				Assert.Equal(3, m.Items.Count);
				Assert.Equal("Mid", m.Items[0].Text);
				Assert.Equal("Max", m.Items[2].Text);
				Assert.Equal(9, m.Items[2].Value);
				// The base list is rebuilt with the new texts as well.
				Assert.Equal("Max", ((ComboBox)m).Items[2]);
			}
		}

		/// <summary>
		/// The site a form designer gives a control, with the editor service that shows the editor's dialog
		/// </summary>
		private sealed class Site : ISite, IWindowsFormsEditorService
		{
			/// <summary>
			/// Act must be set before the verb is invoked, because ShowDialog calls it on the
			/// editor's form.
			/// </summary>
			public Action<Form> Act;
			public IComponent Component { get; set; }
			public IContainer Container { get { return null; } }
			public bool DesignMode { get { return true; } }
			public string Name { get; set; }
			/// <summary>
			/// Only the editor service is provided; every other service request gets null.
			/// </summary>
			public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
			/// <summary>
			/// CreateControl builds the form's child controls before Act searches them, and the
			/// fixed OK result makes the editor write its settings back.
			/// </summary>
			public DialogResult ShowDialog(Form dialog) { dialog.CreateControl(); Act(dialog); return DialogResult.OK; }
			public void DropDownControl(Control control) { }
			public void CloseDropDown() { }
		}

		[Fact]
		public void DesignerVerbOpensTheControlsEditorWithItsTabsAndOkWritesThemBack()
		{
			using (TestLicense.For(typeof(Odometer)))
			{
				Odometer o = new Odometer();
				Site site = new Site { Component = o, Name = "odometer1" };
				o.Site = site;
				// The designer is found from the control's attributes, and Initialize must run
				// before Verbs is read.
				IDesigner designer = TypeDescriptor.CreateDesigner(o, typeof(IDesigner));
				designer.Initialize(o);
				Assert.IsType<OdometerDesigner>(designer);
				Assert.Equal("Editor (Custom)", designer.Verbs[0].Text);

				string[] tabs = null;
				site.Act = f =>
				{
					TabControl t = TestUi.Find<TabControl>(f, "PlugInTabs");
					tabs = new string[t.TabPages.Count];
					for (int i = 0; i < tabs.Length; i++) tabs[i] = t.TabPages[i].Text;
					TestUi.Find<TextBox>(f, "AsDoubleTextBox").Text = "12.5";
					// The index cast from Sunken assumes the combo box lists BorderStyleControl in
					// value order.
					TestUi.Find<ComboBox>(f, "StyleComboBox").SelectedIndex = (int)BorderStyleControl.Sunken;
				};
				designer.Verbs[0].Invoke();

				// The editor's tabs must come in this order: General, then one tab for each
				// sub-class.
				Assert.Equal(new[] { "General", "Value", "Digits", "Tenths", "Border" }, tabs);
				Assert.Equal(12.5, o.Value.AsDouble);
				Assert.Equal(BorderStyleControl.Sunken, o.Border.Style);
			}
		}
		/// <summary>
		/// A serialization manager whose Control serializer writes the control's creation and one assignment
		/// </summary>
		private sealed class Manager : CodeDomSerializer, IDesignerSerializationManager
		{
			/// <summary>
			/// Context hands out one lasting stack, which the serializer base can use to keep the
			/// expressions it records.
			/// </summary>
			private readonly ContextStack m_Context = new ContextStack();
			private static readonly CodeExpression Target = new CodeFieldReferenceExpression(new CodeThisReferenceExpression(), "mode1");
			public override object Serialize(IDesignerSerializationManager manager, object value)
			{
				// SetExpression records this.mode1 as the expression for the control, so later
				// statements can refer to it.
				SetExpression(manager, value, Target);
				// The three statements are the control's creation and its Location and Name
				// assignments.
				return new CodeStatementCollection(new CodeStatement[] {
					new CodeAssignStatement(Target, new CodeObjectCreateExpression(typeof(ModeComboBox))),
					new CodeAssignStatement(new CodePropertyReferenceExpression(Target, "Location"), new CodeObjectCreateExpression(typeof(Point), new CodePrimitiveExpression(3), new CodePrimitiveExpression(3))),
					new CodeAssignStatement(new CodePropertyReferenceExpression(Target, "Name"), new CodePrimitiveExpression("mode1")) });
			}
			public ContextStack Context { get { return m_Context; } }
			public PropertyDescriptorCollection Properties { get { return PropertyDescriptorCollection.Empty; } }
			public event ResolveNameEventHandler ResolveName { add { } remove { } }
			public event EventHandler SerializationComplete { add { } remove { } }
			public void AddSerializationProvider(IDesignerSerializationProvider provider) { }
			public object CreateInstance(Type type, System.Collections.ICollection arguments, string name, bool addToContainer) { return null; }
			public object GetInstance(string name) { return null; }
			public string GetName(object value) { return "mode1"; }
			/// <summary>
			/// Only a request for the Control serializer gets this object; any other type gets
			/// null.
			/// </summary>
			public object GetSerializer(Type objectType, Type serializerType) { return objectType == typeof(Control) ? this : null; }
			public Type GetType(string typeName) { return Type.GetType(typeName); }
			public void RemoveSerializationProvider(IDesignerSerializationProvider provider) { }
			public void ReportError(object errorInformation) { }
			public void SetName(object instance, string name) { }
			public object GetService(Type serviceType) { return null; }
		}

		[Fact]
		public void SerializerWrapsTheControlsAssignmentsInLoadingBeginAndLoadingEnd()
		{
			using (TestLicense.For(typeof(ModeComboBox)))
			{
				// ControlBaseSerializer serializes a new ModeComboBox through this manager and
				// returns the statements as a collection.
				CodeStatementCollection code = (CodeStatementCollection)new ControlBaseSerializer().Serialize(new Manager(), new ModeComboBox());
				string[] lines = new string[code.Count];
				for (int i = 0; i < code.Count; i++)
				{
					CodeExpressionStatement call = code[i] as CodeExpressionStatement;
					// A statement that calls a method is listed by the method's name, and any
					// other statement by its type name.
					lines[i] = call == null ? code[i].GetType().Name : ((CodeMethodInvokeExpression)call.Expression).Method.MethodName;
				}
				// The creation stays outside; LoadingBegin comes before the Location and Name
				// assignments and LoadingEnd after them.
				Assert.Equal(new[] { "CodeAssignStatement", "LoadingBegin", "CodeAssignStatement", "CodeAssignStatement", "LoadingEnd" }, lines);
			}
		}
	}
}
