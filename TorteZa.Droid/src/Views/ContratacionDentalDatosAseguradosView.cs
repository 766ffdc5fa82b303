/*
 * Fragment for the insured people of a dental insurance, shown in content_frame_main of the
 * MainViewModel activity and added to the back stack.
 */
using Android.Runtime;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The insured people of a dental insurance.
    /// </summary>
    [MvxFragmentPresentation(
        typeof(MainViewModel),
        Resource.Id.content_frame_main,
        true)]
    [Register("torteza.droid.views.ContratacionDentalDatosAseguradosView")]
    public class ContratacionDentalDatosAseguradosView : BaseFragment<ContratacionDentalDatosAseguradosViewModel>
    {
        /// <summary>
        /// Layout resource handed to the base fragment.
        /// </summary>
        protected override int FragmentId => Resource.Layout.contratacion_dental_datos_asegurados_fragment;
    }
}
