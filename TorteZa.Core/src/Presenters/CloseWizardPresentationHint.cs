/*
 * MvvmCross presentation hint whose Animated flag is fixed at construction (default true), plus
 * optional strings naming a destination view model type, its argument type and those arguments
 * serialized as JSON.
 */
using MvvmCross.ViewModels;

namespace TorteZa.Core.Presenters;

	public class CloseWizardPresentationHint : MvvmCross.ViewModels.MvxPresentationHint
	{
		public CloseWizardPresentationHint(bool animated = true)
			: base(null)
		{
			Animated = animated;
		}

		public bool Animated { get; private set; }

		public string DestinationViewModelTypeName { get; set; }
		public string DestinationViewModelArgsTypeName { get; set; }
		public string DestinationViewModelArgsJson { get; set; }
	}
