/*
 * Life insurance covers screen, presented in content_frame of MainViewModel's host and added to
 * the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The covers of a life insurance.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratacionSegurosVidaAppCoberturasView")]
    public class ContratacionSegurosVidaAppCoberturasView : BaseFragment<ContratacionSegurosVidaAppCoberturasViewModel>
    {
        /// <summary>
        /// Layout resource that BaseFragment receives for the covers screen.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_coberturas;
    }
}
