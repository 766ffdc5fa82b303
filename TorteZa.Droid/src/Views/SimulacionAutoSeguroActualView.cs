/*
 * Asks which current-insurance situation applies through three tappable rows, ll_yesCyvelin,
 * ll_yesOther and llNo, each holding a checkbox. The fragment is the click listener for all three
 * rows. OnClick identifies the row by its view id and runs the matching view model command with
 * true. The CheckedYesOther, CheckedYesCyvelin and CheckedNo properties read their state straight
 * from the checkboxes.
 */
using TorteZa.Core.ViewModels;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Android.Widget;
using Android.Views;
using Android.OS;
using Android.Content;

using TorteZa.Droid;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentation(typeof(MainViewModel), Resource.Id.content_frame, true)]
    public class SimulacionAutoSeguroActualView : BaseFragment<SimulacionAutoSeguroActualViewModel>, View.IOnClickListener
    {
        private CheckBox checkYesOther;
        private CheckBox checkYesCyvelin;
        private CheckBox checkNo;
        private LinearLayout llYesOther;
        private LinearLayout llYesCyvelin;
        private LinearLayout llNo;

        protected override int FragmentId => Resource.Layout.SimulacionAutoSeguroActualView;

        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            Android.Views.View view = base.OnCreateView(inflater, container, savedInstanceState);

            checkYesOther = view.FindViewById<CheckBox>(Resource.Id.check_yesOther);
            checkYesCyvelin = view.FindViewById<CheckBox>(Resource.Id.check_yesCyvelin);
            checkNo = view.FindViewById<CheckBox>(Resource.Id.checkNo);
            llYesCyvelin = view.FindViewById<LinearLayout>(Resource.Id.ll_yesCyvelin);
            llYesOther = view.FindViewById<LinearLayout>(Resource.Id.ll_yesOther);
            llNo = view.FindViewById<LinearLayout>(Resource.Id.llNo);
            // The rows, not the checkboxes themselves, get this listener, so a tap anywhere on a
            // row is handled by OnClick.
            llYesOther.SetOnClickListener(this);
            llYesCyvelin.SetOnClickListener(this);
            llNo.SetOnClickListener(this);

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
        }

        public override void OnPause()
        {
            base.OnPause();
        }

        /// <summary>
        /// Each branch assigns true to its own property and false to the other two, then runs only
        /// its own command. A click from any other view does nothing. A null command is skipped,
        /// but ViewModel must already be set when a row is tapped.
        /// </summary>
        public void OnClick(View v)
        {
            var id = v.Id;

            if (id == Resource.Id.ll_yesCyvelin)
            {
                this.CheckedYesCyvelin = true;
                this.CheckedYesOther = false;
                this.CheckedNo = false;
                ViewModel.SeleccionarEnGrupoCyvelinCommand?.Execute(true);
            }
            else if (id == Resource.Id.ll_yesOther)
            {
                this.CheckedYesOther = true;
                this.CheckedYesCyvelin = false;
                this.CheckedNo = false;
                ViewModel.SeleccionarEnOtraCompaniaCommand?.Execute(true);
            }
            else if (id == Resource.Id.llNo)
            {
                this.CheckedNo = true;
                this.CheckedYesOther = false;
                this.CheckedYesCyvelin = false;
                ViewModel.SeleccionarNoTieneSeguroCommand?.Execute(true);

            }
        }


        #region bindings

        /// <summary>
        /// Reports false until OnCreateView has found the checkbox, and also false if the id is
        /// missing from the layout.
        /// </summary>
        public bool CheckedYesOther
        {
            set
            {
            }

            get
            {
                return this.checkYesOther?.Checked ?? false;
            }
        }

        public bool CheckedYesCyvelin
        {
            set
            {
            }

            get
            {
                return this.checkYesCyvelin?.Checked ?? false;
            }
        }

        public bool CheckedNo
        {
            set
            {
            }

            get
            {
                return this.checkNo?.Checked ?? false;
            }
        }

        #endregion
    }
}
