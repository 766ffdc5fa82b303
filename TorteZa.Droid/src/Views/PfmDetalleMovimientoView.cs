/*
 * Shows the detail screen of a movement inside the main content frame, built on
 * BaseMenuOperarFragment. The operations menu is filled from the view model's Operations list
 * through GetOperarMenuItems. The fragment subscribes to PropertyChanged only between resume and
 * pause, with a handler that has no body.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics.Drawables;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.ComponentModel;
using System.Collections.Generic;
using TorteZa.Core.ViewModels;
using TorteZa.Core.Models;
using MvvmCross.Platforms.Android.Binding.Views;
using AndroidX.Core.Content;
using AndroidX.AppCompat.Widget;
using TorteZa.Core.ViewModels.PFM;
using Com.Google.Android.Flexbox;
using TorteZa.Core.Services;
using TorteZa.Droid.CustomViews;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views." + nameof(PfmDetalleMovimientoView))]
    public class PfmDetalleMovimientoView : BaseMenuOperarFragment<PfmDetalleMovimientoViewModel>
    {
        private View view;

        protected override int FragmentId => Resource.Layout.pfm_detalle_movimiento_layout;

        /// <summary>
        /// Read each time the base class calls it, so it returns whatever Operations holds at that
        /// moment, and a null list is passed on as is.
        /// </summary>
        protected override List<Enlace> GetOperarMenuItems() => ViewModel.Operations;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        public override void OnPause()
        {
            base.OnPause();
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }

        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

        }
    }
}
