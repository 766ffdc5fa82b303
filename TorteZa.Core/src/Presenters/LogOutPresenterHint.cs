/*
 * MvvmCross presentation hint naming a view model type, which can be replaced later, plus a
 * CheckIfLogged flag that starts false; the generic form takes the type from its type argument,
 * which must implement IBaseViewModel.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Core.Presenters;

	public class LogOutPresenterHint : MvvmCross.ViewModels.MvxPresentationHint
	{
		public Type ViewModelType { get; set; }
		public LogOutPresenterHint(Type type)
			: base(null)
		{
			ViewModelType = type;
		}

		public bool CheckIfLogged { get; set; }
	}

	public class LogOutPresenterHint<TViewModel>
		: LogOutPresenterHint
		where TViewModel : IBaseViewModel
	{
		public LogOutPresenterHint()
			: base(typeof(TViewModel))
		{ }
	}
