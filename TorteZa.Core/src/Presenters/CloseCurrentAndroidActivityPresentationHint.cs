/*
 * Parameterless MvvmCross presentation hint that carries no data and passes a null bundle.
 */
namespace TorteZa.Core.Presenters;

	public class CloseCurrentAndroidActivityPresentationHint : MvvmCross.ViewModels.MvxPresentationHint
	{
		public CloseCurrentAndroidActivityPresentationHint()
			: base(null)
		{ }
	}
