/*
 * Shows the MiFID signature fragment in the main content frame, inflating its layout through the
 * base class and keeping the root view. Its only behavior of its own is closing the soft keyboard
 * when the fragment is paused.
 */
using Android.Runtime;
using Android.Views;
using TorteZa.Core.ViewModels;
using MvvmCross.DroidX.RecyclerView.ItemTemplates;
using MvvmCross.Platforms.Android.Presenters.Attributes;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel),
        Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ContratosUsuarioMiFIDFirmaView")]
    public class ContratosUsuarioMiFIDFirmaView : BaseFragment<ContratosUsuarioMiFIDFirmaViewModel>
    {
        View view;

        protected override int FragmentId => Resource.Layout.contratosusuario_fragment_mifidfirma;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
        {
            this.view = base.OnCreateView(inflater, container, savedInstanceState);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            // The keyboard is closed before base.OnPause runs, so it does not stay open over the
            // next screen once this fragment leaves the foreground.
            CloseSoftKeyboard(true);
            base.OnPause();
        }
    }
}
