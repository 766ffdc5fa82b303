/*
 * Presents an existing-user notice in the onboarding host's content frame; the base fragment
 * inflates the layout that FragmentId names, and the lifecycle overrides below only forward to the
 * base.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.CustomViews;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// Notice for an already existing user; the base fragment inflates the layout and bindings, and
    /// this class adds no behaviour.
    /// </summary>
    [MvxFragmentPresentation(typeof(OnBoardingMainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.AltaTalvotixDirectoUsuarioExistenteView")]
    public class AltaTalvotixDirectoUsuarioExistenteView : BaseFragment<AltaTalvotixDirectoUsuarioExistenteViewModel>
    {

        /// <summary>
        /// Holds the inflated root view so it can be returned; no other member of the class reads
        /// it.
        /// </summary>
        View view;

        
        
        protected override int FragmentId => Resource.Layout.AltaTalvotixDirectoUsuarioExistente;
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }
        
        /// <summary>
        /// Does not touch the host toolbar, so the toolbar keeps whatever visibility it had when
        /// this fragment arrived, unlike the steps that hide it on resume.
        /// </summary>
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
