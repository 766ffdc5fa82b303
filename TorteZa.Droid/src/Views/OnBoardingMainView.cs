/*
 * Hosts the onboarding flow in an activity that fills its onBoardingInterior container with
 * onboarding fragments and owns a shared toolbar with a step progress bar, an info icon, a close
 * icon and an information popup. Fragments and view models drive that toolbar through the public
 * methods. InicializarInformacionDialog and FinalizarInformacionDialog hook and unhook the info
 * commands, ChangeToolbarTitleOnFragmentShowed swaps the title and the logo, and DimToolbar and
 * UndoDimToolbar tint the toolbar or clear it. OnBackPressed routes the back button by the type of
 * fragment in the container: to its view model, to a native back-stack pop, or to finishing the
 * activity once the back stack is empty.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Content;
using AndroidX.Fragment.App;
using TorteZa.Core.ViewModels;
using TorteZa.Droid.Views.Main.OnBoarding.Aviso;
using TorteZa.Droid.Views.Main.OnBoarding.Ayuda;
using MvvmCross;
using System;
using System.Threading.Tasks;

namespace TorteZa.Droid.Views
{
    [Activity(ScreenOrientation = Android.Content.PM.ScreenOrientation.Behind, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize, Theme = "@style/AppTheme.Onboarding")]
    [Register("torteza.droid.views.OnBoardingMainView")]
    public class OnBoardingMainView : BaseProgressToolbarActivity<OnBoardingMainViewModel>, IMainViewFragmentHandler
    {

        CustomTextView tvToolBarTitle;
        LinearLayout llTitleProgress;
        LinearLayout informationFragment;
        ImageView tvToolBarLogo;
        ImageView tvClose;

        private AndroidX.AppCompat.Widget.Toolbar toolbar;

        private CustomImageView civInfo;
        private CustomImageView ivClosePopUp;
        private ProgressBar progressStep;

        MvvmCross.Commands.IMvxCommand _commandInformationIcon;
        MvvmCross.Commands.IMvxCommand _commandClosePopup;

        /// <summary>
        /// Each field is looked up once after SetContentView, so the layout must contain every id,
        /// because the toolbar methods later dereference these fields without null checks
        /// (ChangeToolbarTitleOnFragmentShowed guards three of them).
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.on_boarding_main_view);
            this.SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            llTitleProgress = FindViewById<LinearLayout>(Resource.Id.llTitleProgress);
            tvToolBarTitle = FindViewById<CustomTextView>(Resource.Id.tvToolBarTitle);
            tvToolBarLogo = FindViewById<ImageView>(Resource.Id.tvToolBarLogo);
            toolbar = FindViewById<AndroidX.AppCompat.Widget.Toolbar>(Resource.Id.toolbar);
            informationFragment = FindViewById<LinearLayout>(Resource.Id.information_fragment);
            civInfo = FindViewById<CustomImageView>(Resource.Id.civInfo);
            ivClosePopUp = FindViewById<CustomImageView>(Resource.Id.ivClosePopUp);
            progressStep = FindViewById<ProgressBar>(Resource.Id.progressStep);
            tvClose = FindViewById<ImageView>(Resource.Id.tvClose);

            InitializeProgressBar();
        }

        protected override void OnResume()
        {
            base.OnResume();
        }
        protected override void OnPause()
        {
            base.OnPause();
        }
        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Hiding a visible information popup does not end the back press, because the method goes
        /// on to the fragment-type checks below, so one press both closes the popup and navigates.
        /// </summary>
        public override void OnBackPressed()
        {
            //Primero quitaremos el popup informativo si se muestra
            if (this.informationFragment.Visibility == ViewStates.Visible)
            {
                //ocultamos la informacion
                this.informationFragment.Visibility = ViewStates.Gone;
                //quitamos el gris alos iconos y la cabecera
                UndoDimToolbar();
            }

            // The type is null when the container is empty; null matches none of the types below
            // and makes NeedToAskViewModel return false, so that case ends in NativeBack.
            Type currentFragmentType = GetCurrentFragmentType();
            if (currentFragmentType == typeof(OnBoardingTusDatosWelcomeView)
                || currentFragmentType == typeof(OnBoardingReconocimientoWelcomeView)
                || currentFragmentType == typeof(OnBoardingSobreMiWelcomeView)
                || currentFragmentType == typeof(OnBoardingDocumentacionWelcomeView)
                || currentFragmentType == typeof(OnBoardingClavesWelcomeView)
                || currentFragmentType == typeof(OnBoardingTusDatosConfirmacionView)
                || currentFragmentType == typeof(OnBoardingDocumentacionFirmaSmsView)
                || currentFragmentType == typeof(OnBoardingDocumentacionConfirmadoView)
                || currentFragmentType == typeof(OnBoardingDocumentacionPrecontractualView)
                || currentFragmentType == typeof(OnBoardingDocumentacionDeclaracionDatosView)
                || currentFragmentType == typeof(OnBoardingDocumentacionConsultaView)
                || currentFragmentType == typeof(OnBoardingClavesFirmaSmsView)
                || currentFragmentType == typeof(OnBoardingClavesNuevaClaveAppView)
                || currentFragmentType == typeof(OnBoardingAvisoView)
                || currentFragmentType == typeof(OnBoardingFinalizadoView)
                || currentFragmentType == typeof(OnBoardingSobreMiValidandoView)
                || currentFragmentType == typeof(OnBoardingClavesGenialView)
                || currentFragmentType == typeof(OnBoardingAyudaView)
                )
            {
                // The toolbar background doubles as the dim state, since DimToolbar sets a
                // non-transparent color and UndoDimToolbar sets Transparent, so this check flips
                // it: a transparent background leads to DimToolbar and a dimmed one leads to
                // UndoDimToolbar. The cast assumes that any non-null background is a
                // ColorDrawable, which is what SetBackgroundColor produces.
                if ((toolbar.Background == null) || (((Android.Graphics.Drawables.ColorDrawable)toolbar.Background).Color == Android.Graphics.Color.Transparent))
                {
                    //Necesitamos cambiar los iconos a colores oscuros
                    DimToolbar();

                }
                else
                {
                    // Necesitamos cambiar los iconos a colores claros
                    UndoDimToolbar();
                }

                // The task is discarded, so the check below runs as soon as ViewModelBackAsync
                // first yields, not after the view model finishes; ViewModelBackAsync repeats the
                // same empty-back-stack check once its await completes.
                _ = ViewModelBackAsync();

                if (this.GetCurrentFragmentAmount() == 0)
                {
                    this.Finish();
                }

            }
            else if (currentFragmentType == typeof(OnBoardingWelcomeContinuarProcesoView))
            {
                //Necesitamos cambiar los iconos a colores claros
                UndoDimToolbar();
                _ = ViewModelBackAsync();

                if (this.GetCurrentFragmentAmount() == 0)
                {
                    this.Finish();
                }
            }
            else if (currentFragmentType == typeof(OnBoardingSobreMiOficinaView))
            {
                // On this screen a dimmed toolbar means the dim is cleared and the view model
                // handles back. An undimmed toolbar falls through to the framework's own back
                // handling, which pops the back stack or finishes the activity.
                if ((toolbar.Background != null) && (((Android.Graphics.Drawables.ColorDrawable)toolbar.Background).Color != Android.Graphics.Color.Transparent))
                {
                    UndoDimToolbar();
                    _ = ViewModelBackAsync();
                }
                else
                {
                    base.OnBackPressed();

                }
            }
            else if (currentFragmentType == typeof(OnBoardingConfirmationView))
            {
                // The cast is direct because the type was just checked; this branch does no
                // back-stack count check and never finishes the activity itself.
                _ = ((OnBoardingConfirmationView)GetCurrentFragment()).ViewModel.OnBackNavigation();
            }
            else
            {
                if (NeedToAskViewModel())
                {
                    _ = ViewModelBackAsync();
                }
                else
                {
                    NativeBack();
                }
            }
        }

        /// <summary>
        /// Returns true for fragments whose back press must go through their view model instead of
        /// a plain back-stack pop; the match is on exact runtime type, so subclasses do not match.
        /// </summary>
        private bool NeedToAskViewModel()
        {
            Type currentFragmentType = GetCurrentFragmentType();

            return
                currentFragmentType == typeof(OnBoardingSobreMiValidandoView)
                || currentFragmentType == typeof(OnBoardingSobreMiPromocionNominaView)
                || currentFragmentType == typeof(AltaTalvotixDirectoDocumentacionPrecontractualesView)
                || currentFragmentType == typeof(AltaTalvotixDirectoNuevaClaveAppView)
                || currentFragmentType == typeof(AltaTalvotixDirectoNuevaClaveFirmaView)
                || currentFragmentType == typeof(AltaTalvotixDirectoDocumentacionConfirmadaView)
                || currentFragmentType == typeof(AltaTalvotixDirectoClavesFirmaSmsView)
                || currentFragmentType == typeof(AltaTalvotixDirectoFinalizadoView);
        }
        private async Task ViewModelBackAsync()
        {
            var fragment = GetCurrentFragment();

            // If the fragment is not a BaseFragment, or its view model does not implement
            // IBaseViewModel, no navigation is requested and only the count check below runs.
            if (fragment is BaseFragment baseFragment && baseFragment.ViewModel is IBaseViewModel viewModelWithBack)
            {
                await viewModelWithBack.OnBackNavigation();
            }

            // Finishes the activity once the back stack has emptied, for example after the view
            // model has closed the last fragment.
            int amount = GetCurrentFragmentAmount();
            if (amount == 0)
                Finish();
        }
        /// <summary>
        /// Realiza la navegación nativa hacia atrás
        /// </summary>
        private void NativeBack()
        {
            // With two or more entries the framework pops the top entry; with one or zero entries
            // the activity finishes instead, so the last fragment is never popped into an empty
            // container.
            if (GetCurrentFragmentAmount() > 1)
            {
                base.OnBackPressed();
                return;
            }

            Finish();
        }


        /// <summary>
        /// Obtiene el fragment que actualmente está mostrando el viewmodel actual
        /// </summary>
        /// <returns>Devuelve el fragment actual</returns>
        private AndroidX.Fragment.App.Fragment GetCurrentFragment()
        {
            // Returns the fragment in onBoardingInterior, which is the container that every
            // onboarding fragment shown here names in MvxFragmentPresentation, or null when
            // nothing is there.
            return SupportFragmentManager.FindFragmentById(Resource.Id.onBoardingInterior);
        }

        /// <summary>
        /// Obtiene el total de fragments que se han mostrado
        /// </summary>
        /// <returns>Devuelve el total de fragmentos. </returns>
        private int GetCurrentFragmentAmount()
        {
            // Counts back-stack entries, not fragments displayed, so a fragment shown without
            // being added to the back stack does not raise the count.
            return SupportFragmentManager.BackStackEntryCount;
        }

        /// <summary>
        /// Obtiene el tipo del fragmento actual
        /// </summary>
        /// <returns>Devuelve el tipo del fragmento actual</returns>
        private Type GetCurrentFragmentType()
        {
            var currentFragment = GetCurrentFragment();
            return currentFragment?.GetType();
        }


        /// <summary>
        /// Applies a multiply filter to the progress drawable, a non-transparent background color
        /// to the toolbar, and the same source-atop tint to the navigation, info and close icons.
        /// UndoDimToolbar reverses each of these five changes, and OnBackPressed reads the
        /// non-transparent background as the dimmed state.
        /// </summary>
        public void DimToolbar()
        {

            progressStep.ProgressDrawable.SetColorFilter(Android.Graphics.Color.ParseColor("#60000000"), Android.Graphics.PorterDuff.Mode.Multiply);
            toolbar.SetBackgroundColor(Android.Graphics.Color.ParseColor("#80000000"));
            toolbar.NavigationIcon.SetColorFilter(new Android.Graphics.Color(0x00, 0x31, 0x57, 0xFF), Android.Graphics.PorterDuff.Mode.SrcAtop);
            civInfo.SetColorFilter(new Android.Graphics.Color(0x00, 0x31, 0x57, 0xFF), Android.Graphics.PorterDuff.Mode.SrcAtop);
            tvClose.SetColorFilter(new Android.Graphics.Color(0x00, 0x31, 0x57, 0xFF), Android.Graphics.PorterDuff.Mode.SrcAtop);

        }

        /// <summary>
        /// Clears every filter that DimToolbar set and makes the background Transparent, which is
        /// the value OnBackPressed treats as not dimmed.
        /// </summary>
        public void UndoDimToolbar()
        {
            progressStep.ProgressDrawable.ClearColorFilter();
            toolbar.SetBackgroundColor(Android.Graphics.Color.Transparent);
            toolbar.NavigationIcon.ClearColorFilter();
            civInfo.ClearColorFilter();
            tvClose.ClearColorFilter();
        }


        public void ShowInformationDialog(bool show)
        {
            this.informationFragment.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }


        /// <summary>
        /// Each call subscribes the click handlers again and replaces the stored commands, so every
        /// call must be balanced by FinalizarInformacionDialog; two calls in a row would run a
        /// command twice per tap.
        /// </summary>
        public void InicializarInformacionDialog(MvvmCross.Commands.IMvxCommand commandMostrarInformacion, MvvmCross.Commands.IMvxCommand commandOcultarInformacion)
        {
            ShowInformationIcon(true);
            SetCommandInformationIcon(commandMostrarInformacion);
            SetCommandClosePopup(commandOcultarInformacion);
        }

        /// <summary>
        /// Hides the info icon and detaches the handlers; the stored commands stay referenced until
        /// the next InicializarInformacionDialog call replaces them.
        /// </summary>
        public void FinalizarInformacionDialog()
        {
            ShowInformationIcon(false);
            UnSetCommandInformationIcon();
            UnSetCommandClosePopup();
        }

        private void ShowInformationIcon(bool show)
        {
            civInfo.Visibility = show ? ViewStates.Visible : ViewStates.Gone;
        }

        private void SetCommandInformationIcon(MvvmCross.Commands.IMvxCommand command)
        {
            _commandInformationIcon = command;
            civInfo.Click += CivInfo_Click;
        }

        private void UnSetCommandInformationIcon()
        {
            civInfo.Click -= CivInfo_Click;
        }

        /// <summary>
        /// Running the show command and dimming the toolbar in the same handler keeps the dim state
        /// matched to the open popup; the close handlers undo both together.
        /// </summary>
        private void CivInfo_Click(object sender, EventArgs e)
        {
            _commandInformationIcon.Execute();
            DimToolbar();
        }


        private void SetCommandClosePopup(MvvmCross.Commands.IMvxCommand command)
        {
            _commandClosePopup = command;
            ivClosePopUp.Click += IvClosePopUp_Click;
            // A tap on the popup's own area closes it the same way the close icon does, running
            // the same command and clearing the dim.
            informationFragment.Click += InformationFragment_Click;
        }

        private void UnSetCommandClosePopup()
        {
            ivClosePopUp.Click -= IvClosePopUp_Click;
            informationFragment.Click -= InformationFragment_Click;
        }

        private void IvClosePopUp_Click(object sender, EventArgs e)
        {
            _commandClosePopup.Execute();
            //quitamos el gris alos iconos y la cabecera
            UndoDimToolbar();
        }

        private void InformationFragment_Click(object sender, EventArgs e)
        {
            _commandClosePopup.Execute();
            //quitamos el gris alos iconos y la cabecera
            UndoDimToolbar();
        }

        /// <summary>
        /// An empty or null title shows the logo in place of the title: "" hides tvToolBarTitle and
        /// shows tvToolBarLogo, while any other text is shown as the title with the logo hidden.
        /// </summary>
        public void ChangeToolbarTitleOnFragmentShowed(string fragmentTitle)
        {

            // Returns before touching any view if one of these three lookups failed; the inherited
            // progressBar used next is not checked.
            if (tvToolBarTitle == null || tvToolBarLogo == null || llTitleProgress == null) return;

            progressBar.Visibility = ViewStates.Gone;

            if (string.IsNullOrEmpty(fragmentTitle))
            {
                tvToolBarTitle.Visibility = ViewStates.Gone;
                tvToolBarLogo.Visibility = ViewStates.Visible;

            }
            else
            {
                tvToolBarTitle.Visibility = ViewStates.Visible;
                tvToolBarLogo.Visibility = ViewStates.Gone;

                tvToolBarTitle.Text = fragmentTitle;
            }

        }
        public void ShowCloseButton(bool showButton)
        {
            if (showButton)
                tvClose.Visibility = ViewStates.Visible;
            else
                tvClose.Visibility = ViewStates.Gone;

        }




    }
}
