using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace GalroLin.Lib.Behaviors
{
	/// <summary>
	/// Gives a text box the keyboard of an input scope; Search by default.
	/// </summary>
	public class InputScopeBehavior : Behavior<TextBox>
	{
		public InputScopeBehavior()
		{
			NameValue = InputScopeNameValue.Search;
		}

		public InputScopeNameValue NameValue { get; set; }

		protected override void OnAttached()
		{
			base.OnAttached();
			var scope = new InputScope();
			scope.Names.Add(new InputScopeName { NameValue = NameValue });
			AssociatedObject.InputScope = scope;
		}
	}
}
