using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;

namespace Solvonex.Design
{
	/// <summary>
	/// Solvonex's ancestor class for the controls' designers: adds the verb "Editor (Custom)", which opens the
	/// control's own editor (the Editor attribute of its class) on it, as a double-click does.
	/// </summary>
	public class ControlDesigner : System.Windows.Forms.Design.ControlDesigner
	{
		private DesignerVerbCollection m_Verbs;

		public override DesignerVerbCollection Verbs
		{
			get
			{
				// The verb list is built once and reused on later reads.
				if (m_Verbs == null)
				{
					m_Verbs = new DesignerVerbCollection();
					m_Verbs.Add(new DesignerVerb("Editor (Custom)", new EventHandler(OnEditorCustom)));
				}
				return m_Verbs;
			}
		}

		private void OnEditorCustom(object sender, EventArgs e)
		{
			DoEditorCustom();
		}

		/// <summary>
		/// A double-click opens the same editor as the verb, in place of the base default action.
		/// </summary>
		public override void DoDefaultAction()
		{
			DoEditorCustom();
		}

		/// <summary>
		/// Opens the component's own editor on it
		/// </summary>
		public void DoEditorCustom()
		{
			// Without an editor registered for the component's type, nothing happens.
			UITypeEditor editor = (UITypeEditor)TypeDescriptor.GetEditor(Component, typeof(UITypeEditor));
			if (editor == null)
			{
				return;
			}
			EditorContext context = new EditorContext(this);
			// The context is passed both as descriptor context and as service provider, so the
			// editor reaches the designer's services.
			editor.EditValue(context, context, Component);
		}

		private sealed class EditorContext : ITypeDescriptorContext, IServiceProvider
		{
			private readonly ControlDesigner m_Designer;

			public EditorContext(ControlDesigner designer)
			{
				m_Designer = designer;
			}

			public IContainer Container { get { return m_Designer.Component.Site == null ? null : m_Designer.Component.Site.Container; } }
			public object Instance { get { return m_Designer.Component; } }
			public PropertyDescriptor PropertyDescriptor { get { return null; } }

			public object GetService(Type serviceType)
			{
				return m_Designer.GetService(serviceType);
			}

			/// <summary>
			/// Every change is allowed, and no change notification is raised.
			/// </summary>
			public bool OnComponentChanging()
			{
				return true;
			}

			public void OnComponentChanged()
			{
			}
		}
	}
}
