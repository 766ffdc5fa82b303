/*
 * Declares an MvvmCross fragment for TarjetasFiltrosViewModel, presented in MainViewModel's
 * content frame, that only names its layout.
 */
using TorteZa.Core.ViewModels;
using Android.OS;
using Android.Runtime;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Represents the view for filters card operations list.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.TarjetasFiltrosView")]
    public class TarjetasFiltrosView : BaseFragment<TarjetasFiltrosViewModel>
    {
        /// <summary>
        /// Unlike the other views here, it does not hide the activity toolbar or attach handlers,
        /// so the toolbar keeps whatever visibility it already has.
        /// </summary>
        protected override int FragmentId => Resource.Layout.fragment_tarjetasfiltros;
    }
}
