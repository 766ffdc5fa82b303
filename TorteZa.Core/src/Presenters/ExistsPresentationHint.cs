/*
 * MvvmCross presentation hint that names a view model type and carries a writable Count that
 * starts at zero; the generic subclass takes the type from its type argument, which must implement
 * IMvxViewModel.
 */
using System;
using MvvmCross.ViewModels;

namespace TorteZa.Core.Presenters;

	public class ExistsPresentationHint : MvvmCross.ViewModels.MvxPresentationHint
	{
		public ExistsPresentationHint(Type type)
			: base(null)
		{
			ViewModelType = type;
			Count = 0;
		}
		public Type ViewModelType { get; private set; }
		public int Count { get; set; }
	}

	public class ExistsPresentationHint<TViewModel>
		: ExistsPresentationHint
		where TViewModel : IMvxViewModel
	{
		public ExistsPresentationHint()
			: base(typeof(TViewModel))
		{ }
	}
