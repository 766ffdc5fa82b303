/*
 * Shows an authorisation question with a yes row and a no row, each holding a checkbox. The
 * fragment listens to clicks on both rows. A tap passes the answer to the view model's
 * SeleccionarAutorizacionCommand, true for yes and false for no. CheckedYes and CheckedNo report
 * the current checkbox states.
 */
using Android.OS;
using Android.Runtime;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    [Register("torteza.droid.views.ConsentimientosTalvotixVidaView")]
    public class ConsentimientosTalvotixVidaView : BaseFragment<ConsentimientosTalvotixVidaViewModel>, View.IOnClickListener
    {
        protected override int FragmentId => Resource.Layout.consentimientostalvotixvida_view;

        CheckBox checkYes, checkNo;
        LinearLayout llYes, llNo;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = base.OnCreateView(inflater, container, savedInstanceState);

            checkYes = root.FindViewById<CheckBox>(Resource.Id.check_yes);
            checkNo = root.FindViewById<CheckBox>(Resource.Id.check_no);
            llYes = root.FindViewById<LinearLayout>(Resource.Id.ll_yes);
            llNo = root.FindViewById<LinearLayout>(Resource.Id.ll_no);

            // Both rows share this fragment's OnClick, which tells them apart by view id.
            llYes.SetOnClickListener(this);
            llNo.SetOnClickListener(this);

            return root;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        public void OnClick(View v)
        {
            // Clicks from any view other than the two rows are ignored.
            switch(v.Id)
            {
                case Resource.Id.ll_no:
                    {
                        CheckedNo = true;
                        CheckedYes = false;
                        // The null-conditional call skips the command if the view model has not
                        // set it.
                        this.ViewModel.SeleccionarAutorizacionCommand?.Execute(false);
                        break;
                    }
                case Resource.Id.ll_yes:
                    {
                        CheckedYes = true;
                        CheckedNo = false;
                        // The yes row passes true, the counterpart of the false sent for the no
                        // row.
                        this.ViewModel.SeleccionarAutorizacionCommand?.Execute(true);
                        break;
                    }
            }
        }

        /// <summary>
        /// Reads the yes checkbox; before OnCreateView has found it the field is null and the
        /// getter returns false.
        /// </summary>
        public bool CheckedYes
        {
            get
            {
                if (checkYes != null)
                {
                    return checkYes.Checked;
                }

                return false;
            }
            set
            {

            }
        }

        /// <summary>
        /// Same rule as CheckedYes, applied to the no checkbox.
        /// </summary>
        public bool CheckedNo
        {
            get
            {
                if (checkNo != null)
                {                    
                    return checkNo.Checked;
                }

                return false;
            }
            set
            {

            }
        }
    }
}
