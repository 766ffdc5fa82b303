/*
 * Fragment shown in the main content container under MainViewModel's activity. It inflates the
 * launcher layout through the base fragment and adds no setup of its own.
 */
using MvvmCross.Platforms.Android.Presenters.Attributes;
using TorteZa.Core.ViewModels;
using Android.Runtime;
using Android.Views;
using Android.OS;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The true flag adds this fragment to the back stack when it is presented.
    /// </summary>
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.fcvMainContent, true)]
    [Register("torteza.droid.views.LauncherView")]
    public class LauncherView : BaseFragment<LauncherViewModel>
    {
        #region Override.General

        protected override int FragmentId => Resource.Layout.v_launcher;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        #endregion // #region Override.General

    }
}
