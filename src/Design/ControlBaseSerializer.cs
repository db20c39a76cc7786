using System;
using System.CodeDom;
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;

namespace Solvonex.Design
{
	/// <summary>
	/// Writes a Solvonex control as the Windows Forms serializer does, with its property assignments wrapped in
	/// LoadingBegin() and LoadingEnd(), so that the control takes them all before it sizes and draws itself.
	/// </summary>
	public class ControlBaseSerializer : CodeDomSerializer
	{
		private CodeDomSerializer BaseSerializer(IDesignerSerializationManager manager)
		{
			// The standard statements come from the serializer registered for Control.
			return (CodeDomSerializer)manager.GetSerializer(typeof(Control), typeof(CodeDomSerializer));
		}

		public override object Deserialize(IDesignerSerializationManager manager, object codeObject)
		{
			return BaseSerializer(manager).Deserialize(manager, codeObject);
		}

		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			object result = BaseSerializer(manager).Serialize(manager, value);
			CodeStatementCollection statements = result as CodeStatementCollection;
			if (statements == null)
			{
				return result;
			}
			CodeExpression target = SerializeToExpression(manager, value);
			// With no expression naming the control, there is nothing to call LoadingBegin on, so
			// the statements are returned unchanged.
			if (target == null)
			{
				return result;
			}
			// Skip the leading comments and the creation statement, so that LoadingBegin runs
			// after the field holds the new control.
			int first = 0;
			while (first < statements.Count && IsCreation(statements[first], target))
			{
				first++;
			}
			statements.Insert(first, new CodeExpressionStatement(new CodeMethodInvokeExpression(target, "LoadingBegin")));
			// LoadingEnd goes last, after every property assignment.
			statements.Add(new CodeExpressionStatement(new CodeMethodInvokeExpression(target, "LoadingEnd")));
			return statements;
		}

		/// <summary>
		/// True for the statement that creates the control: its assignment of a new object, or a comment before it
		/// </summary>
		private static bool IsCreation(CodeStatement statement, CodeExpression target)
		{
			if (statement is CodeCommentStatement)
			{
				return true;
			}
			CodeAssignStatement assign = statement as CodeAssignStatement;
			return assign != null && !(assign.Left is CodePropertyReferenceExpression) && assign.Right is CodeObjectCreateExpression;
		}
	}
}
