/*
 * Shows the notification-channel settings screen as a fragment in MainViewModel's content_frame.
 * All of its layout work is left to the base class through FragmentId.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.OS;
using Android.Views;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class NotificacionesConfigurarCanalView : BaseFragment<NotificacionesConfigurarCanalViewModel>
    {        
        protected override int FragmentId => Resource.Layout.notificaciones_configurar_canal_view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // Only delegates to the base class, which inflates the layout named by FragmentId.
            return base.OnCreateView(inflater, container, savedInstanceState);
        }
    }
}
