/*
 * Shows the notifications settings list as a fragment in MainViewModel's content_frame. The base
 * class inflates the layout named by FragmentId. The lifecycle overrides here only call their base
 * versions.
 */
using Android.OS;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Binding.BindingContext;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarListadoView : BaseFragment<NotificacionesConfigurarListadoViewModel>
    {
        private View view;
        private MvxFluentBindingDescriptionSet<NotificacionesConfigurarListadoView, NotificacionesConfigurarListadoViewModel> set;

        protected override int FragmentId => Resource.Layout.notificaciones_configurar_listado_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The inflated root comes from the base class and is also kept in the view field
            // before it is returned.
            this.view = base.OnCreateView(inflater, container, savedInstanceState);
            return this.view;
        }
        public override void OnResume()
        {
            base.OnResume();
        }
        public override void OnPause()
        {            
            base.OnPause();
        }
    }
}
