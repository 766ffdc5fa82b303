/*
 * Android fragment for the life-insurance configuration step. It turns the amount input's
 * background red while the view model reports an amount message, and back to the normal background
 * when that message is empty. The input is looked up once when the view is created. The
 * property-change handler is attached in OnResume and detached in OnPause, so the colour only
 * follows the view model while the fragment is in the foreground.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using TorteZa.Droid.Views;
using Java.Lang;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Core;
using MvvmCross.IoC;
using MvvmCross.Platforms.Android.Binding.Target;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.ViewModels;
using System.ComponentModel;

namespace TorteZa.Droid.Views
{
	[Register("torteza.droid.views.ContratacionSegurosVidaAppConfigurarView")]
	[MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
	public class ContratacionSegurosVidaAppConfigurarView : BaseFragment<ContratacionSegurosVidaAppConfigurarViewModel>
	{
		/// <summary>
		/// Kept so the handler can restyle it. It is set in OnCreateView, which runs before
		/// OnResume attaches the handler.
		/// </summary>
		private CustomEditText cetImporte;
		protected override int FragmentId => Resource.Layout.view_contratacion_segurosvida_app_configurar;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
            var view = base.OnCreateView(inflater, container, savedInstanceState);
			cetImporte = view.FindViewById<CustomEditText>(Resource.Id.cetImporte);
			return view;
		}

		public override void OnResume()
		{
			base.OnResume();
			ViewModel.PropertyChanged += ViewModel_PropertyChanged;
		}

		private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if(e.PropertyName == nameof(ViewModel.MensajeImporte))
			{
				// Only the exact empty string counts as no message. Any other value, null
				// included, selects the red background.
				if(ViewModel.MensajeImporte != "")
				{
					cetImporte.SetBackgroundResource(Resource.Drawable.edittextbg_red);
				}
				else
				{
					cetImporte.SetBackgroundResource(Resource.Drawable.edittextbg);
				}
			}
		}

        public override void OnPause()
        {
			// Detaching before base.OnPause stops a paused fragment from reacting to view model
			// changes. It also keeps the next OnResume from adding a second subscription on top of
			// this one.
			ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            base.OnPause();
            
        }
    }
}
