/*
 * Base for MvvmCross dialog fragments. Subclasses name a layout through FragmentId, and
 * OnCreateView inflates it with bindings into a retained dialog with no title. The generic
 * subclass exposes the view model as its concrete type.
 */
using Android.Runtime;
using AndroidX.RecyclerView.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.Common;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views.Fragments;

namespace TorteZa.Droid.Views
{
    public abstract class BaseDialogFragment : MvxDialogFragment
    {

        protected abstract int FragmentId { get; }

        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            base.OnCreateView(inflater, container, savedInstanceState);

            this.RetainInstance = true;
            // Window features must be requested before the dialog's content is set, which happens
            // after OnCreateView returns the view.
            this.Dialog.Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);

            Android.Views.View view = this.BindingInflate(FragmentId, null);
            view?.ViewTreeObserver?.AddOnWindowFocusChangeListener(new WindowFocusChangeListenerCustom(this.Activity));
            return view;
        }
    }

    public abstract class BaseDialogFragment<TViewModel> : BaseDialogFragment
        where TViewModel : IBaseViewModel
    {
        public new TViewModel ViewModel
        {
            // This is an explicit cast, so a view model of another type throws
            // InvalidCastException here.
            get { return (TViewModel)base.ViewModel; }
            set { base.ViewModel = value; }
        }
    }
}
