/*
 * Presents the view_dashboard_tarjeta_detalle layout in the dashboard container with a back-stack
 * entry; its only own member is that layout id.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(
         typeof(MainViewModel),
         Resource.Id.mainLayoutDashboard,
         addToBackStack: true)]
    public class TarjetaDetailView : BaseFragment<TarjetaDetailViewModel>
	{
		protected override int FragmentId => Resource.Layout.view_dashboard_tarjeta_detalle;
	}
}
