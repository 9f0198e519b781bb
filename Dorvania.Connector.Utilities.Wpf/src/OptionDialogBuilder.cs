/*
 * Builds an option dialog fluently: each With call edits one shared view model and returns the
 * builder, and Show presents a modal OptionDialogView on the application's dispatcher thread and
 * returns the chosen option's value, or the default result if the dialog is not confirmed.
 */
using System.Threading;
using System.Windows;
using System.Windows.Threading;
using Dorvania.Connector.Utilities.Wpf.Dialogs;

namespace Dorvania.Connector.Utilities.Wpf
{
	public class OptionDialogBuilder<T> : IOptionDialogBuilder<T>
	{
		private readonly Window _owner;
		private readonly OptionDialogViewModel _viewModel = new OptionDialogViewModel();
		/// <summary>
		/// Stays default(T) unless WithDefaultResult sets it; returned when the dialog is not
		/// accepted.
		/// </summary>
		private T _defaultResult;
		
		public OptionDialogBuilder(Window owner)
		{
			_owner = owner;
		}
		
		public T Show()
		{
			Dispatcher dispatcher = Application.Current.Dispatcher;

			// Already on the dispatcher thread, so the dialog is shown directly.
			if (dispatcher.Thread == Thread.CurrentThread)
			{
				return ShowImpl();
			}

			// Present the dialog on the dispatcher thread.
			return dispatcher.Invoke(ShowImpl);
		}

		/// <summary>
		/// Every call builds a new view over the same view model, so a second Show presents the
		/// same options again.
		/// </summary>
		private T ShowImpl()
		{
			var view = new OptionDialogView
			{
				DataContext = _viewModel,
				Owner = _owner
			};
			
			// Only an explicit true from ShowDialog counts as a choice; false or null returns the
			// default result.
			return view.ShowDialog() == true
				? (T) _viewModel.Result
				: _defaultResult;
		}

		public IOptionDialogBuilder<T> WithTitle(string title)
		{
			return With(x => x.Title = title);
		}

		public IOptionDialogBuilder<T> WithMessage(string message)
		{
			return With(x => x.Message = message);
		}
		
		public IOptionDialogBuilder<T> WithMessageDetail(string detail)
		{
			return With(x => x.MessageDetail = detail);
		}
		
		public IOptionDialogBuilder<T> WithDefaultResult(T value)
		{
			return With(_ => _defaultResult = value);
		}
		
		public IOptionDialogBuilder<T> WithOption(string text, T value)
		{
			return With(x => x.Options.Add(new OptionDialogOption(text, value)));
		}
		
		/// <summary>
		/// Clears the previous default option so only the last one added stays marked.
		/// </summary>
		public IOptionDialogBuilder<T> WithDefaultOption(string text, T value)
		{
			return With(x =>
			{
				var option = new OptionDialogOption(text, value);
				option.IsDefault = true;

				if (x.DefaultOption != null)
				{
					x.DefaultOption.IsDefault = false;
				}
				
				x.Options.Add(option);
			});
		}

		private IOptionDialogBuilder<T> With(System.Action<OptionDialogViewModel> action)
		{
			action(_viewModel);
			return this;
		}
	}
}
