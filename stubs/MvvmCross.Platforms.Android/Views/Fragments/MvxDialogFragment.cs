// Stand-in for MvvmCross's MvxDialogFragment: a dialog fragment bound to its view model, as
// MvxFragment is.
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Views.Fragments
{
    [Register("mvvmcross/platforms/android/views/fragments/MvxDialogFragment", DoNotGenerateAcw = true)]
    public class MvxDialogFragment : AndroidX.Fragment.App.DialogFragment, IMvxFragmentView
    {
        protected MvxDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            BindingContext = new MvxAndroidBindingContext(null, null);
        }

        public MvxDialogFragment()
        {
            BindingContext = new MvxAndroidBindingContext(null, null);
        }

        public IMvxBindingContext BindingContext { get; set; }

        public object DataContext
        {
            get => BindingContext.DataContext;
            set => BindingContext.DataContext = value;
        }

        public virtual IMvxViewModel ViewModel
        {
            get => DataContext as IMvxViewModel;
            set => DataContext = value;
        }

        public virtual string UniqueImmutableCacheTag => Tag;

        public override void OnAttach(Context context)
        {
            base.OnAttach(context);
            if (BindingContext is MvxAndroidBindingContext androidContext && androidContext.Context == null)
            {
                androidContext.Context = context;
                androidContext.LayoutInflaterHolder ??= new MvxSimpleLayoutInflaterHolder(LayoutInflater.From(context));
            }
        }

        /// <summary>Layouts inflate through the fragment's own inflater (its child fragments go to its child manager).</summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            if (BindingContext is MvxAndroidBindingContext androidContext)
                androidContext.LayoutInflaterHolder = new MvxSimpleLayoutInflaterHolder(inflater);
            return base.OnCreateView(inflater, container, savedInstanceState);
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            ViewModel ??= MvxViewModelHandoff.LoadFor(GetType(), Arguments);
            ViewModel?.ViewCreated();
        }

        public override void OnResume()
        {
            base.OnResume();
            // This stub raises ViewAppeared on resume only, whereas MvvmCross's dialog fragment
            // also raises ViewAppearing from OnStart and ViewDisappeared from OnStop, neither of
            // which is overridden here.
            ViewModel?.ViewAppeared();
        }

        public override void OnPause()
        {
            ViewModel?.ViewDisappearing();
            base.OnPause();
        }

        public override void OnDestroy()
        {
            ViewModel?.ViewDestroy(IsRemoving);
            base.OnDestroy();
        }
    }

    public class MvxDialogFragment<TViewModel> : MvxDialogFragment where TViewModel : class, IMvxViewModel
    {
        public MvxDialogFragment()
        {
        }

        protected MvxDialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public new TViewModel ViewModel
        {
            get => (TViewModel)base.ViewModel;
            set => base.ViewModel = value;
        }
    }
}
