/*
 * Defines attached properties for forms: EnterCommand makes a TextBox run a command, with
 * EnterCommandParameter as its argument, when Enter is pressed, and TakeFocus moves logical focus
 * to an element when set to true. Each property's change callback does the wiring, so nothing
 * happens until a value changes.
 */
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dorvania.Connector.Utilities.Wpf
{
	public static class FormHelpers
	{
		public static DependencyProperty EnterCommandProperty = DependencyProperty.RegisterAttached("EnterCommand", typeof(ICommand), typeof(FormHelpers), new FrameworkPropertyMetadata(null, EnterCommandPropertyChanged));
		public static DependencyProperty EnterCommandParameterProperty = DependencyProperty.RegisterAttached("EnterCommandParameter", typeof(object), typeof(FormHelpers), new FrameworkPropertyMetadata(null));
		public static DependencyProperty TakeFocusProperty = DependencyProperty.RegisterAttached("TakeFocus", typeof(bool), typeof(FormHelpers), new FrameworkPropertyMetadata(false, TakeFocusPropertyChanged));

		/// <summary>
		/// Only TextBox targets are wired. The KeyDown handler is attached on a null-to-command
		/// change and detached on a command-to-null change; swapping one command for another keeps
		/// the single existing subscription.
		/// </summary>
		private static void EnterCommandPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is TextBox textBox)
			{
				if (e.OldValue == null)
				{
					textBox.KeyDown += EnterCommandProperty_KeyDown;
				}
				else if (e.NewValue == null)
				{
					textBox.KeyDown -= EnterCommandProperty_KeyDown;
				}
			}
		}
		
		public static ICommand GetEnterCommand(TextBox textBox)
		{
			return (ICommand)textBox.GetValue(EnterCommandProperty);
		}

		public static void SetEnterCommand(TextBox textBox, ICommand value)
		{
			textBox.SetValue(EnterCommandProperty, value);
		}
		
		/// <summary>
		/// Command and parameter are read at key time, so later changes to either take effect
		/// without rewiring.
		/// </summary>
		private static void EnterCommandProperty_KeyDown(object sender, KeyEventArgs e)
		{
			if (sender is TextBox textBox && e.Key == Key.Enter)
			{
				var command = GetEnterCommand(textBox);
				var parameter = GetEnterCommandParameter(textBox);

				if (command.CanExecute(parameter))
				{
					command.Execute(parameter);
				}
				else
				{
					// An Enter press whose command cannot execute gives audible feedback instead
					// of doing nothing silently.
					SystemSounds.Beep.Play();
				}
			}
		}
		
		public static object GetEnterCommandParameter(TextBox textBox)
		{
			return textBox.GetValue(EnterCommandParameterProperty);
		}

		public static void SetEnterCommandParameter(TextBox textBox, object value)
		{
			textBox.SetValue(EnterCommandParameterProperty, value);
		}
		
		private static void TakeFocusPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			IInputElement element = d as IInputElement;
			// Only a change to true acts; setting false does nothing, and setting true again while
			// already true raises no change, so focus is not retaken.
			if (element != null && e.NewValue is bool && (bool)e.NewValue)
			{
				// Sets logical focus within the element's focus scope, which becomes keyboard
				// focus when that scope is active.
				FocusManager.SetFocusedElement(FocusManager.GetFocusScope(d), element);
			}
		}
		
		public static bool GetTakeFocus(DependencyObject d)
		{
			return (bool) d.GetValue(TakeFocusProperty);
		}
		
		public static void SetTakeFocus(DependencyObject d, bool value)
		{
			d.SetValue(TakeFocusProperty, value);
		}
	}
}
