/*
 * MvvmCross presentation hint with an Animated flag that defaults to true and a ForceRefresh flag
 * that starts false.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.Presenters;

	public class RootViewPresentationHint : MvvmCross.ViewModels.MvxPresentationHint
	{
		public bool Animated { get; set; }

		public RootViewPresentationHint(bool animated = true) : base(null)
		{
			Animated = animated;
		}

		public bool ForceRefresh { get; set; }
	}
