using Android.OS;
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Pension plan search screen: a recycler list of the plans found.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.BuscadorPlanesView")]
    public class BuscadorPlanesView : BaseFragment<BuscadorPlanesViewModel>
    {
        private MvxRecyclerView rvResultadosBuscador;

        protected override int FragmentId => Resource.Layout.buscador_planes_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            this.rvResultadosBuscador = view.FindViewById<MvxRecyclerView>(Resource.Id.rv_resultados_buscador);
            // The result rows bind against this view model through the fragment's binding context.
            rvResultadosBuscador.Adapter = new BuscadorPlanesMvxRecyclerAdapter(this.Context, (IMvxAndroidBindingContext)this.BindingContext);
            return view;
        }
    }
}
