// Stand-in for MvvmCross's MvxAndroidViewPresenter: shows the view of a view model as its presentation
// attribute says. The views are the activities and fragments of the view assemblies, each standing
// for the view model type of its ViewModel property; an activity without an attribute is shown as
// an activity, a dialog fragment without one as a dialog. An activity starts through an intent; a
// fragment replaces the content of its container in the host activity, tagged with its type's name,
// which is also its back stack entry's name (where another activity is on top, the host starts
// first and the fragment shows once the host has resumed); a dialog fragment shows over the top
// activity.
// Closing a view model finishes its activity, pops (or removes) its fragment or dismisses its dialog.
using System.Reflection;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Fragment.App;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;
using Fragment = AndroidX.Fragment.App.Fragment;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.Presenters;
using MvvmCross.Presenters.Attributes;
using MvvmCross.Presenters.Hints;
using MvvmCross.ViewModels;

namespace MvvmCross.Platforms.Android.Presenters
{
    /// <summary>
    /// Views are looked up in a map built here from the given assemblies and keyed by view model
    /// type, where MvvmCross resolves them through its views container. Besides that map, the open
    /// dialogs and one pending fragment request are the only state kept between calls.
    /// </summary>
    public class MvxAndroidViewPresenter : IMvxViewPresenter
    {
        readonly Dictionary<Type, (Type view, MvxBasePresentationAttribute attribute)> views = new();
        readonly List<(IMvxViewModel viewModel, DialogFragment dialog)> dialogs = new();
        MvxViewModelRequest pendingRequest;

        public MvxAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies)
        {
            AndroidViewAssemblies = androidViewAssemblies;
            foreach (var assembly in androidViewAssemblies)
            {
                Type[] types;
                try
                {
                    types = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    types = e.Types.Where(t => t != null).ToArray();
                }
                foreach (var type in types.Where(t => !t.IsAbstract && !t.IsGenericTypeDefinition))
                {
                    var isActivity = typeof(Activity).IsAssignableFrom(type);
                    if (!isActivity && !typeof(Fragment).IsAssignableFrom(type))
                        continue;
                    var viewModelType = MvxViewModelHandoff.ViewModelTypeOf(type);
                    if (viewModelType == null)
                        continue;
                    var attribute = type.GetCustomAttributes<MvxBasePresentationAttribute>(false).FirstOrDefault()
                        ?? (isActivity ? new MvxActivityPresentationAttribute()
                            : typeof(DialogFragment).IsAssignableFrom(type) ? new MvxDialogFragmentPresentationAttribute() : null);
                    if (attribute == null)
                        continue;
                    attribute.ViewType = type;
                    attribute.ViewModelType ??= viewModelType;
                    views[attribute.ViewModelType] = (type, attribute);
                }
            }
        }

        protected IEnumerable<Assembly> AndroidViewAssemblies { get; }

        /// <summary>
        /// Falls back to ActivityThread.Current when no IMvxAndroidCurrentTopActivity is
        /// registered. MvvmCross resolves that service with no fallback, so a missing registration
        /// throws there.
        /// </summary>
        protected virtual Activity CurrentActivity =>
            Mvx.IoCProvider.CanResolve(typeof(IMvxAndroidCurrentTopActivity)) ? Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity : ActivityThread.Current;

        protected virtual FragmentManager CurrentFragmentManager => (CurrentActivity as FragmentActivity)?.SupportFragmentManager;

        protected virtual Context ApplicationContext => global::Android.App.Application.Context;

        /// <summary>The view and attribute that stand for a view model type.</summary>
        protected (Type view, MvxBasePresentationAttribute attribute) ViewFor(Type viewModelType) =>
            views.TryGetValue(viewModelType, out var entry) ? entry : throw new KeyNotFoundException($"No view found for {viewModelType.Name}");

        public virtual Task<bool> Show(MvxViewModelRequest request)
        {
            var (view, attribute) = ViewFor(request.ViewModelType);
            return attribute switch
            {
                MvxDialogFragmentPresentationAttribute dialog => ShowDialogFragment(view, dialog, request),
                MvxFragmentPresentationAttribute fragment => ShowFragmentInHost(view, fragment, request),
                MvxActivityPresentationAttribute activity => ShowActivity(view, activity, request),
                _ => Task.FromResult(false),
            };
        }

        protected virtual Task<bool> ShowActivity(Type view, MvxActivityPresentationAttribute attribute, MvxViewModelRequest request)
        {
            var from = (Context)CurrentActivity ?? ApplicationContext;
            var intent = new Intent(from, view);
            // The view model reaches the activity as a key into MvxViewModelHandoff's static
            // table. MvvmCross instead builds the intent through its view model request
            // translator.
            intent.PutExtra(MvxViewModelHandoff.ExtraKey, MvxViewModelHandoff.Put(request.ViewModelInstance));
            if (CurrentActivity == null)
                intent.AddFlags(ActivityFlags.NewTask);
            from.StartActivity(intent);
            return Task.FromResult(true);
        }

        Task<bool> ShowFragmentInHost(Type view, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            if (attribute.ActivityHostViewModelType != null && CurrentActivity?.GetType() != ViewFor(attribute.ActivityHostViewModelType).view)
            {
                // Only one request waits for a host, so a second fragment request made before the
                // host resumes replaces the first.
                pendingRequest = request;
                ShowHostActivity(attribute);
                return Task.FromResult(true);
            }
            return ShowFragment(view, attribute, request);
        }

        /// <summary>
        /// An activity has resumed (MvvmCross hears it from the activity's lifetime): the fragment
        /// request that waited for its host is shown now.
        /// </summary>
        public virtual void OnActivityResumed(Activity activity)
        {
            var request = Interlocked.Exchange(ref pendingRequest, null);
            if (request != null)
                Show(request);
        }

        /// <summary>Starts the activity of the attribute's host view model, with a view model of its own.</summary>
        protected virtual void ShowHostActivity(MvxFragmentPresentationAttribute attribute)
        {
            var (host, hostAttribute) = ViewFor(attribute.ActivityHostViewModelType);
            var viewModel = Mvx.IoCProvider.Resolve<IMvxViewModelLoader>().LoadViewModel(attribute.ActivityHostViewModelType);
            ShowActivity(host, hostAttribute as MvxActivityPresentationAttribute ?? new MvxActivityPresentationAttribute(), new MvxViewModelRequest(viewModel));
        }

        protected virtual Task<bool> ShowFragment(Type view, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            var manager = CurrentFragmentManager ?? throw new InvalidOperationException($"No fragment host on top to show {view.Name} in");
            var tag = attribute.Tag ?? view.FullName;
            if (!string.IsNullOrEmpty(attribute.PopBackStackImmediateName))
                manager.PopBackStackImmediate(attribute.PopBackStackImmediateName, attribute.PopBackStackImmediateFlag == MvxPopBackStack.Inclusive ? FragmentManager.PopBackStackInclusive : 0);
            if (attribute.PopBackStack == MvxPopBackStack.PopToTop)
                manager.PopBackStackImmediate(null, FragmentManager.PopBackStackInclusive);
            var fragment = CreateFragment(view, request);
            var transaction = manager.BeginTransaction();
            transaction.Replace(attribute.FragmentContentId, fragment, tag);
            if (attribute.AddToBackStack)
                transaction.AddToBackStack(tag);
            transaction.Commit();
            return Task.FromResult(true);
        }

        protected virtual Task<bool> ShowDialogFragment(Type view, MvxDialogFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            var manager = CurrentFragmentManager ?? throw new InvalidOperationException($"No fragment host on top to show {view.Name} over");
            var dialog = (DialogFragment)CreateFragment(view, request);
            dialog.Cancelable = attribute.Cancelable;
            dialogs.Add((request.ViewModelInstance, dialog));
            dialog.Show(manager, attribute.Tag ?? view.FullName);
            return Task.FromResult(true);
        }

        Fragment CreateFragment(Type view, MvxViewModelRequest request)
        {
            var fragment = (Fragment)Activator.CreateInstance(view);
            if (fragment is IMvxAndroidView androidView)
                androidView.ViewModel = request.ViewModelInstance;
            else
                (fragment.Arguments ??= new Bundle()).PutString(MvxViewModelHandoff.ExtraKey, MvxViewModelHandoff.Put(request.ViewModelInstance));
            return fragment;
        }

        /// <summary>
        /// Handles only close hints. MvvmCross first runs any handler registered for the hint's
        /// type with AddPresentationHintHandler.
        /// </summary>
        public virtual async Task<bool> ChangePresentation(MvxPresentationHint hint)
        {
            if (hint is MvxClosePresentationHint close)
                return await Close(close.ViewModelToClose);
            return false;
        }

        /// <summary>Closes the view of a view model: its dialog, fragment or activity.</summary>
        public virtual Task<bool> Close(IMvxViewModel viewModel)
        {
            var dialog = dialogs.FirstOrDefault(d => ReferenceEquals(d.viewModel, viewModel));
            if (dialog.dialog != null)
            {
                dialogs.Remove(dialog);
                dialog.dialog.Dismiss();
                return Task.FromResult(true);
            }
            foreach (var activity in ActivityThread.Activities.Reverse())
            {
                if (activity is IMvxAndroidView activityView && ReferenceEquals(activityView.ViewModel, viewModel))
                {
                    activity.Finish();
                    return Task.FromResult(true);
                }
                var manager = (activity as FragmentActivity)?.SupportFragmentManager;
                var fragment = manager?.Fragments.LastOrDefault(f => f is IMvxAndroidView v && ReferenceEquals(v.ViewModel, viewModel));
                if (fragment == null)
                    continue;
                if (manager.BackStackEntryCount > 0 && manager.GetBackStackEntryAt(manager.BackStackEntryCount - 1).Name == fragment.Tag)
                    manager.PopBackStackImmediate();
                else
                    manager.BeginTransaction().Remove(fragment).Commit();
                return Task.FromResult(true);
            }
            return Task.FromResult(false);
        }
    }
}
