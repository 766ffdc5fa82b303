/*
 * Summary fragment shown in the main activity's content frame, with its layout supplied through
 * FragmentId. While resumed it listens to the view model's property changes. Its handler is empty,
 * so those changes cause no action in this class.
 */
using AndroidX.AppCompat.Widget;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using AndroidX.AppCompat.App;
using TorteZa.Core.Helpers;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Helpers;
using MvvmCross.Binding.BindingContext;
using MvvmCross.DroidX.RecyclerView;
using MvvmCross.Plugin.Color.Platforms.Android;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.Platforms.Android.Binding.Views;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.main_content_frame, true)]
    [Register("torteza.droid.views.DomiciliacionesResumenView")]
    public class DomiciliacionesResumenView : BaseFragment<DomiciliacionesResumenViewModel>
    {
        /// <summary>
        /// Android recreates fragments through a public parameterless constructor, so this one must
        /// stay.
        /// </summary>
        public DomiciliacionesResumenView()
        {
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        /// <summary>
        /// Layout resource this fragment hands to its base class.
        /// </summary>
        protected override int FragmentId => Resource.Layout.view_domiciliacion_resumen;

        public override void OnResume()
        {
            base.OnResume();
            // Subscribing here and unsubscribing in OnPause keeps exactly one handler attached per
            // resume. It also stops the view model's event from holding this fragment while it is
            // paused.
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        }
        public override void OnPause()
        {
            base.OnPause();
            // Removes the same handler added in OnResume, after the base pause has run.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
        }
        /// <summary>
        /// The handler does nothing with any property change.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e) { }

    }
}
