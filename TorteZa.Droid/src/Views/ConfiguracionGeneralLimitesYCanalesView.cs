/*
 * Shows the general limits and channels settings screen as a fragment in the main view's content
 * frame. When the view is created, it finds seven help icons and builds one popup balloon per
 * icon, each with localized HTML text from the view model. Tapping an icon shows its balloon
 * aligned below that icon. The icon click handlers are attached only between OnResume and OnPause.
 * Each help icon field pairs with the balloon field of the same topic, and each click handler uses
 * only that pair.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using TorteZa.Core.ViewModels;
using MvvmCross.Platforms.Android.Presenters.Attributes;
using Balloon = Com.Skydoves.Balloon.Balloon;

namespace TorteZa.Droid.Views
{
    [MvxFragmentPresentationAttribute(
        typeof(MainViewModel),
        Resource.Id.content_frame,
        true)]
    public class ConfiguracionGeneralLimitesYCanalesView : BaseFragment<ConfiguracionGeneralLimitesYCanalesViewModel>
    {
        private ImageView helpTransferencias;
        private ImageView helpTraspasos;
        private ImageView helpInmediatas;
        private ImageView helpDiario;
        private ImageView helpModificar;

        private ImageView helpSinLimites;
        private ImageView helpAcumulado;

        private Balloon hintTraspasos;
        private Balloon hintTransferencias;
        private Balloon hintInmediatas;
        private Balloon hintDiario;
        private Balloon hintModificar;
        private Balloon hintSinLimites;
        private Balloon hintAcumulado;

        protected override int FragmentId => Resource.Layout.configuraciongenerallimitesycanalesview;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            helpTraspasos = view.FindViewById<ImageView>(Resource.Id.helpTraspasos);
            helpTransferencias = view.FindViewById<ImageView>(Resource.Id.helpTransferencias);
            helpInmediatas = view.FindViewById<ImageView>(Resource.Id.helpInmediatas);
            helpDiario = view.FindViewById<ImageView>(Resource.Id.helpDiario);
            helpModificar = view.FindViewById<ImageView>(Resource.Id.helpModificar);
            helpSinLimites = view.FindViewById<ImageView>(Resource.Id.helpSinLimites);
            helpAcumulado = view.FindViewById<ImageView>(Resource.Id.helpAcumulado);

            // One builder is reused for all seven hints, so the HTML text setting applies to every
            // balloon. Each hint sets its own text just before Build is called.
            var hintBuilder = IberBalloonBuilder.Create(Activity, this)
                .SetTextIsHtml(true);

            // The text for each balloon is set immediately before its Build call, so each balloon
            // takes the text that was current at that moment. The order of these calls is what
            // keeps each text with its own hint.
            this.hintTraspasos = hintBuilder.SetText(this.ViewModel.GetLocalizedText("AyudaTraspasos")).Build();
            this.hintTransferencias = hintBuilder.SetText(this.ViewModel.GetLocalizedText("AyudaTransferencias")).Build();
            this.hintInmediatas = hintBuilder.SetText(this.ViewModel.GetLocalizedText("AyudaInmediatas")).Build();
            this.hintDiario = hintBuilder.SetText(this.ViewModel.GetLocalizedText("AyudaDiario")).Build();
            this.hintModificar = hintBuilder.SetText(this.ViewModel.GetLocalizedText("AyudaModificar")).Build();
            this.hintSinLimites = hintBuilder.SetText(this.ViewModel.GetLocalizedText("AyudaSinLimites")).Build();
            this.hintAcumulado = hintBuilder.SetText(this.ViewModel.GetLocalizedText("AyudaAcumulado")).Build();

            return view;
        }

        public override void OnResume()
        {
            base.OnResume();
            // All seven handlers are attached here and detached in OnPause, so each icon has a
            // single handler while the fragment is resumed.
            helpTraspasos.Click += HelpTraspasos_Click;
            helpTransferencias.Click += HelpTransferencias_Click;
            helpInmediatas.Click += HelpInmediatas_Click;
            helpDiario.Click += HelpDiario_Click;
            helpModificar.Click += HelpModificar_Click;
            helpSinLimites.Click += HelpSinLimites_Click;
            helpAcumulado.Click += HelpAcumulado_Click;
        }

        public override void OnPause()
        {
            // The handlers are removed before base.OnPause runs, so no help click is processed
            // once pausing has begun.
            helpTraspasos.Click -= HelpTraspasos_Click;
            helpTransferencias.Click -= HelpTransferencias_Click;
            helpInmediatas.Click -= HelpInmediatas_Click;
            helpDiario.Click -= HelpDiario_Click;
            helpModificar.Click -= HelpModificar_Click;
            helpSinLimites.Click -= HelpSinLimites_Click;
            helpAcumulado.Click -= HelpAcumulado_Click;

            base.OnPause();
        }


        private void HelpTraspasos_Click(object sender, EventArgs e)
        {
            // The null-conditional call makes the tap do nothing if the balloon was not built.
            // ShowAlignBottom places the balloon under the icon that was tapped.
            this.hintTraspasos?.ShowAlignBottom(this.helpTraspasos);
        }

        private void HelpTransferencias_Click(object sender, EventArgs e)
        {
            // Same pattern as the other help handlers: the transfers balloon is anchored below its
            // own icon.
            this.hintTransferencias?.ShowAlignBottom(this.helpTransferencias);
        }

        private void HelpInmediatas_Click(object sender, EventArgs e)
        {
            // The immediate transfers balloon is shown below its icon, or nothing happens if the
            // balloon is null.
            this.hintInmediatas?.ShowAlignBottom(this.helpInmediatas);
        }

        private void HelpDiario_Click(object sender, EventArgs e)
        {
            // The daily limit balloon is shown below its icon, or nothing happens if the balloon
            // is null.
            this.hintDiario?.ShowAlignBottom(this.helpDiario);
        }

        private void HelpModificar_Click(object sender, EventArgs e)
        {
            // The modify balloon is anchored below the icon that opens it.
            this.hintModificar?.ShowAlignBottom(this.helpModificar);
        }

        private void HelpSinLimites_Click(object sender, EventArgs e)
        {
            // The no-limits balloon is shown below its icon, or nothing happens if the balloon is
            // null.
            this.hintSinLimites?.ShowAlignBottom(this.helpSinLimites);
        }

        private void HelpAcumulado_Click(object sender, EventArgs e)
        {
            // The accumulated balloon is anchored below its own icon, or nothing happens if the
            // balloon is null.
            this.hintAcumulado?.ShowAlignBottom(this.helpAcumulado);
        }
    }
}
