/*
 * MvvmCross Android presenter that extends the default fragment and dialog handling with
 * back-stack logic of its own. Before each fragment is shown, earlier copies of the same view are
 * popped and the request's view model is recorded as CurrentViewModel. ChangePresentation first
 * dismisses open dialog fragments, then handles the close hint and a set of custom hints, mostly
 * by searching the current fragment manager's back stack from the bottom and popping to a match or
 * finishing the current activity. Back-stack positions are turned into fragments by looking up
 * each entry's name as a fragment tag, so fragments must be added with a tag equal to their
 * back-stack entry name.
 */
using TorteZa.Core.ViewModels;
using TorteZa.Core.ViewModels.Tarjetas;
using TorteZa.Core.ViewModels.Prestamos;
using TorteZa.Core.Presenters;
using MvvmCross.Platforms.Android.Presenters;
using System.Reflection;
using MvvmCross.Presenters.Hints;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using System.Threading.Tasks;
using System.Linq;
using MvvmCross.Core;
using System.Collections.Generic;
using AndroidX.Fragment.App;
using MvvmCross.ViewModels;
using MvvmCross;
using MvvmCross.Platforms.Android.Views.Fragments;
using MvvmCross.Exceptions;
using TorteZa.Droid.Views;
using TorteZa.Droid.ViewModels;
using Android.Content;
using System;

namespace TorteZa.Droid.Presenters
{
    public class TalvotixAndroidViewPresenter : MvxAndroidViewPresenter, ICurrentViewModelPresenter
    {
        /// <summary>
        /// Backing field for CurrentViewModel; stays null until a view model of a type not on the
        /// excluded list is assigned.
        /// </summary>
        private IMvxViewModel _currentViewModel;

        public TalvotixAndroidViewPresenter(IEnumerable<Assembly> androidViewAssemblies) : base(androidViewAssemblies)
        {
        }

        public IMvxViewModel CurrentViewModel
        {
            get { return _currentViewModel; }
            set
            {
                // Assignments whose exact runtime type is one of these seven view models are
                // ignored, so the property keeps the last view model of any other type; subclasses
                // of the listed types are not excluded, since the check compares exact types.
                if (value.GetType() != typeof(MainViewModel) && value.GetType() != typeof(MenuViewModel) && value.GetType() != typeof(OnBoardingMainViewModel) && value.GetType() != typeof(BeltelinMainViewModel) && value.GetType() != typeof(FirmaViewModel)
                    && value.GetType() != typeof(ProductViewModel) && value.GetType() != typeof(MenuOperationViewModel))
                {
                    _currentViewModel = value;
                }
            }
        }

        protected override void ShowHostActivity(MvxFragmentPresentationAttribute attribute)
        {
            base.ShowHostActivity(attribute);
        }

        protected override Task<bool> ShowFragment(System.Type view, MvxFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            // Must run before base.ShowFragment, so the old copies are gone before the new
            // fragment is added.
            PopViewsEqualsToTarget(view);
            // Recorded before the fragment is shown, even if showing it later fails.
            CurrentViewModel = request.ViewModelInstance;

            return base.ShowFragment(view, attribute, request);
        }

        protected override Task<bool> ShowDialogFragment(Type view, MvxDialogFragmentPresentationAttribute attribute, MvxViewModelRequest request)
        {
            try
            {
                // Only exceptions thrown while the call starts are caught and turned into false; a
                // task that faults later is returned unchanged.
                var x = base.ShowDialogFragment(view, attribute, request);
                return x;
            }
            catch (Exception)
            {
                return Task.FromResult(false);
            }
        }

        public override async Task<bool> ChangePresentation(MvxPresentationHint hint)
        {
            // Runs for every hint, including ones this method does not recognise.
            DismissAllUserDialogsFromBackStack();

            // The close hint is the only one awaited; every other handler below runs
            // synchronously.
            if (hint is MvxClosePresentationHint closeHint)
            {
                await Close(closeHint.ViewModelToClose);
                return true;
            }

            switch (hint)
            {
                case MvxPopPresentationHint popHint:
                    HandlePopPresentationHint(popHint);
                    return true;
                case MvxRemovePresentationHint removeHint:
                    HandleRemovePresentationHint(removeHint);
                    return true;
                case MvxPopToRootPresentationHint _:
                    HandlePopToRootPresentationHint();
                    return true;
                case CloseWizardPresentationHint _:
                    HandleCloseWizardPresentationHint();
                    return true;
                case LogOutPresenterHint _:
                    HandleLogOutPresenterHint();
                    return true;
                case ExistsPresentationHint existsHint:
                    HandleExistsPresentationHint(existsHint);
                    return true;
                case RootViewPresentationHint rootHint:
                    HandleRootViewPresentationHint(rootHint);
                    return true;
                case CloseCurrentAndroidActivityPresentationHint _:
                    HandleCloseCurrentAndroidActivityPresentationHint();
                    return true;
                case BeltelinRootViewPresentationHint _:
                    HandleBeltelinRootViewPresentationHint();
                    return true;

                // Unrecognised hints return false without being passed to base.ChangePresentation.
                default:
                    return false;
            }
        }

        private void DismissAllUserDialogsFromBackStack()
        {            
            // Iterates every fragment the current manager holds, not only back-stack entries; with
            // no manager nothing is dismissed.
            var fragments = CurrentFragmentManager?.Fragments;
            if (fragments != null)
            {
                foreach (var item in fragments)
                {
                    if (item is AndroidX.Fragment.App.DialogFragment fragment)
                    {
                        // Each dismissal failure is ignored, so one failing dialog does not stop
                        // the others from being dismissed.
                        try
                        {
                            fragment.Dismiss();
                        }catch (System.Exception) { }
                        
                    }
                }
            }            
        }

        private void HandleRootViewPresentationHint(RootViewPresentationHint hint)
        {
            // Holds the fragment last checked by the loop; it is only read when a match was found,
            // and then it is the HomeResumenView.
            Fragment viewFragment = null;
            var goToTo = -1;
            // Searches from the bottom of the back stack, so the lowest HomeResumenView wins if
            // there are several.
            for (int i = 0; i < CurrentFragmentAmount(); i++)
            {
                if ((viewFragment = GetFragmentAtIndex(i)) is HomeResumenView)
                {
                    goToTo = i;
                    break;
                }
            }

            if(goToTo != -1)
            {
                // Flag 0 is not inclusive: the HomeResumenView entry stays and only the entries
                // above it are popped.
                CurrentFragmentManager.PopBackStack(goToTo, 0);
                // The refresh is requested only when the hint asks for it and a HomeResumenView
                // was found; without a match nothing is popped or refreshed.
                if (hint.ForceRefresh && viewFragment is HomeResumenView homeResumenView)
                {
                    homeResumenView.RefrescarHome();
                }                
            }            

        }

        /// <summary>
        /// Answers a query through the hint itself: after the call hint.Count holds how many
        /// back-stack fragments have a view model of exactly hint.ViewModelType.
        /// </summary>
        private void HandleExistsPresentationHint(ExistsPresentationHint hint)
        {
            // Reset first so that reusing the same hint object does not add to an earlier count.
            hint.Count = 0;
            for (int i = 0; i < CurrentFragmentAmount(); i++)
            {
                if (GetFragmentAtIndex(i) is MvxFragment viewFragment)
                {
                    // Exact type comparison, so view models derived from ViewModelType are not
                    // counted; entries that are not MvxFragment are skipped.
                    if (viewFragment.ViewModel.GetType() == hint.ViewModelType)
                    {
                        hint.Count++;
                    }
                }
            }
        }

        private void HandleLogOutPresenterHint()
        {
            if (CurrentActivity == null)
            {
                return;
            }

            //Para cuando estas en la app y se produce timeout (es decir estas en el applicationView)
            if (CurrentActivity.GetType() != typeof(HomePublicV2View) && CurrentActivity.IsTaskRoot)
            {
                // Reached when the current activity is the root of its task and is not
                // HomePublicV2View, including a MainView that is task root.
                Intent intent = new Intent(CurrentActivity, typeof(HomePublicV2View));                
                CurrentActivity.StartActivity(intent);
            }
            else if (CurrentActivity.GetType() == typeof(MainView))
            {
                // A MainView that is not the task root is finished.
                CurrentActivity.Finish();
            }
            else
            {
                // Any other case, such as HomePublicV2View itself, goes through the app-start
                // navigation.
                MainApplication.NavigateToAppStart(CurrentActivity);
            }
        }

        private void HandlePopToRootPresentationHint()
        {
            if (CurrentActivity == null)
            {
                return;
            }

            // Same first test as the logout handler: a task-root activity other than
            // HomePublicV2View restarts the app flow.
            if (CurrentActivity.GetType() != typeof(HomePublicV2View) && CurrentActivity.IsTaskRoot)
            {
                MainApplication.NavigateToAppStart(CurrentActivity);
            }
            else if (CurrentActivity.GetType() == typeof(OnBoardingMainView))
            {
                // OnBoardingMainView that is not task root also restarts the app flow instead of
                // being finished.
                MainApplication.NavigateToAppStart(CurrentActivity);
            }
            else
            {
                // Otherwise only the current activity is finished, which returns to whatever
                // activity lies below it.
                CurrentActivity.Finish();
            }            
        }

        private void HandleRemovePresentationHint(MvxRemovePresentationHint hint)
        {
            // Any MvxRemovePresentationHint makes ChangePresentation throw after dialogs have
            // already been dismissed.
            throw new System.NotSupportedException("No se debe utilizar MvxRemovePresentationHint en Android");            
        }

        private void HandlePopPresentationHint(MvxPopPresentationHint hint)
        {
            // Target ViewModel
            var targetViewModel = hint.ViewModelToPopTo;

            if (CurrentFragmentManager == null)
            {
                return;
            }

            // Find fragment with target ViewModel and push back 1 below
            // (if not found it, nothing happens)
            var goToTo = -1;
            // Searches from the bottom, so the lowest fragment whose view model has exactly the
            // target type is chosen.
            for (int i = 0; i < CurrentFragmentAmount(); i++)
            {
                if (GetFragmentAtIndex(i) is MvxFragment mvxFragment)
                {

                    if (mvxFragment.ViewModel.GetType() == targetViewModel)
                    {
                        goToTo = i;
                        break;
                    }
                }
            }

            if (goToTo != -1)
            {
                // Flag 1 is FragmentManager.POP_BACK_STACK_INCLUSIVE, so the matched entry is
                // popped together with everything above it.
                CurrentFragmentManager.PopBackStack(goToTo, 1);
            }
        }

        private void HandleCloseWizardPresentationHint()
        {
            // No fragment manager or no fragment list means there is no wizard to close.
            if (CurrentFragmentManager?.Fragments == null)
            {
                return;
            }

            Fragment fragmentViewModel = null;
            // The first back-stack fragment whose view model implements IBaseWizardViewModel marks
            // where the wizard begins.
            for (int i = 0; i < CurrentFragmentAmount(); i++)
            {
                var view = GetFragmentAtIndex(i);
                if (view != null && view is MvxFragment mvxFragment)
                {
                    if (mvxFragment.ViewModel != null && mvxFragment.ViewModel is IBaseWizardViewModel)
                    {
                        fragmentViewModel = view;
                        break;
                    }
                }
            }

            try
            {                
                var tag = fragmentViewModel.Tag;
                if (fragmentViewModel != null && CurrentFragmentManager.FindFragmentByTag(tag) != null)
                {
                    // Pops immediately, inclusive, by the entry name equal to the tag, so the
                    // first wizard step and everything above it leave at once and the count below
                    // is already up to date.
                    CurrentFragmentManager.PopBackStackImmediate(tag, 1);
                }

                // If the wizard filled the whole back stack, nothing is left to show, so the host
                // activity is finished.
                if (CurrentFragmentAmount() == 0)
                {
                    CurrentActivity.Finish();
                }
            }
            catch (System.Exception) { }            
        }

        private void HandleCloseCurrentAndroidActivityPresentationHint()
        {
            if (CurrentActivity == null)
            {
                return;
            }

            // HomePublicV2View is never finished by this hint; any other current activity is.
            if (CurrentActivity.GetType() != typeof(HomePublicV2View))
            {
                CurrentActivity.Finish();
            }
        }

        /// <summary>
        /// Like the root hint but for BeltelinHomeResumenView, with no refresh.
        /// </summary>
        private void HandleBeltelinRootViewPresentationHint()
        {
            var goToTo = -1;
            for (int i = 0; i < CurrentFragmentAmount(); i++)
            {
                if (GetFragmentAtIndex(i) is BeltelinHomeResumenView viewFragment)
                {
                    goToTo = i;
                    break;
                }
            }

            if (goToTo != -1)
            {
                // Flag 0 keeps the matched BeltelinHomeResumenView on top and pops only the
                // entries above it.
                CurrentFragmentManager.PopBackStack(goToTo, 0);
            }
        }

        /// <summary>
        /// Number of back-stack entries, not of attached fragments; 0 when there is no fragment
        /// manager, which makes every search loop skip.
        /// </summary>
        private int CurrentFragmentAmount()
        {
            if (CurrentFragmentManager == null)
            {
                return 0;
            }

            return CurrentFragmentManager.BackStackEntryCount;
        }

        private Fragment GetFragmentAtIndex(int index)
        {
            // Relies on each back-stack entry's name being the tag of its fragment; a mismatch
            // yields null.
            return CurrentFragmentManager.FindFragmentByTag(CurrentFragmentManager.GetBackStackEntryAt(index).Name);
        }

        /// <summary>
        /// Removes the older copy of the fragment type about to be shown, together with everything
        /// above it, so the type is not stacked twice.
        /// </summary>
        private void PopViewsEqualsToTarget(System.Type targetFragment)
        {
            if (CurrentFragmentManager?.Fragments == null)
            {
                return;
            }

             //get current fragment amount
            var fragmentAmount = CurrentFragmentAmount();

             //by default, dont pop any
            var goToTo = -1;

             //iterate the current fragments
            for (int i = 0; i < fragmentAmount - 1; i++)
            {
                //if any fragments in the backstack are same as the one being show, mark it to pop
                if (GetFragmentAtIndex(i)?.GetType() == targetFragment)
                {
                    // Example: back stack A, B, C, D while showing B: i runs 0 to 2, B matches at
                    // 1, so goToTo is 1.
                    goToTo = i;
                }
            }

             //if has to pop, calculate from the fragments backstack to pop to!
            if (goToTo > 0)
            {
                // Pops back to entry goToTo - 1 without including it: in the example entry 0 (A)
                // stays and B, C, D go; a match at index 0 gives goToTo 0, so nothing is popped.
                CurrentFragmentManager.PopBackStack(goToTo - 1, 0);
            }
        }
    }
}
