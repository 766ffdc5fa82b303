/*
 * Shows the insurance contracting steps screen in the main content frame, with the activity
 * toolbar hidden from resume to stop. It also supplies the template selector that picks a row
 * layout for each step in its recycler list. SelectItemViewType turns a step view model into a
 * type code from 0 to 4, and GetItemLayoutId turns that code into a layout, so the two methods
 * must agree on the numbering.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.DroidX.RecyclerView;
using Android.Views;
using Android.OS;
using Android.Content;

using TorteZa.Droid;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class ContratacionesSegurosView : BaseFragment<ContratacionesSegurosViewModel>
    {
        Android.Views.View view;
        AndroidX.AppCompat.Widget.Toolbar toolbar;

        protected override int FragmentId => Resource.Layout.ContratacionesSegurosView;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            this.toolbar = this.Activity.FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            var listadoFamilias = view.FindViewById<MvxRecyclerView>(Resource.Id.listadoSegurosRecyclerView);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();

            // Hidden on each resume and shown again in OnStop, so coming back from another screen
            // hides it again.
            this.toolbar.Visibility = ViewStates.Gone;
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public override void OnStop()
        {
            base.OnStop();

            this.toolbar.Visibility = ViewStates.Visible;
        }
    }

    public class ContratacionSegurosTemplateSelector : MvxTemplateSelector<object>
    {
        /// <summary>
        /// Codes 0 to 3 each map to their own layout; 4 and any other value fall through to the
        /// last-step layout.
        /// </summary>
        public override int GetItemLayoutId(int fromViewType)
        {
            if (fromViewType == 0)
            {
                return Resource.Layout.ContratacionSegurosStepsIntroductionItemView;
            }
            else if (fromViewType == 1)
            {
                return Resource.Layout.ContratacionSegurosStepsItemView;
            }
            else if (fromViewType == 2)
            {
                return Resource.Layout.ContratacionSegurosStepsOutsideItemView;
            }
            else if (fromViewType == 3)
            {
                return Resource.Layout.ContratacionSegurosStepsFirmarContratoItemView;
            }
            else
            {
                return Resource.Layout.ContratacionSegurosStepsLastItemView;
            }
        }

        protected override int SelectItemViewType(object forItemObject)
        {
            // Items must be ContratacionSegurosDesplegablePasosStepViewModel; any other object
            // makes this cast throw InvalidCastException.
            var itemVM = (ContratacionSegurosDesplegablePasosStepViewModel)forItemObject;
            if (itemVM.EstiloStep == ContratacionSegurosDesplegablePasosEstiloStep.Introduccion)
            {
                return 0;
            }
            else if (itemVM.EstiloStep == ContratacionSegurosDesplegablePasosEstiloStep.Pendiente && itemVM.Numero != 4)
            {
                return 1;
            }
            else if (itemVM.EstiloStep == ContratacionSegurosDesplegablePasosEstiloStep.Completado && itemVM.Numero != 4)
            {
                return 2;
            }
            else if (itemVM.EstiloStep == ContratacionSegurosDesplegablePasosEstiloStep.Pendiente && itemVM.Numero == 4)
            {
                return 3;
            }
            else
            {
                return 4;
            }
        }
    }
}
