/*
 * Shows the summary step of creating a savings goal based on a percentage of income, ahead of the
 * signing step. Initialize copies the goal from InputParameter.Meta into bindable text and amount
 * properties, then reports the step to analytics through CrearMetaResumenOrden. ConfirmarCommand
 * passes the same goal, operation id and Flat data on to CrearMetaAhorroPorcentajeFirmaViewModel.
 * InputParameter is the state shared by loading, analytics and navigation.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.Messenger;
using System.Security.Cryptography;
using TorteZa.Core.Models;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using TorteZa.Core.Services.AdobeAnalyticsService;

namespace TorteZa.Core.ViewModels
{
    public class CrearMetaAhorroPorcentajeDetalleViewModel : BaseWizardViewModel<CrearMetaAhorroPorcentajeDetalleViewModelArgs>
    {

        /// <summary>
        /// Left null until ConfirmarCommand is first read, then reused for every later read.
        /// </summary>
        IMvxAsyncCommand _confirmarCommand = null;

        public override bool OcultarToolbarInferior => true;

        #region Constructor

        public CrearMetaAhorroPorcentajeDetalleViewModel()
        {

        }
        #endregion

        #region Override Methods
        public async override Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;
                Title = this.GetLocalizedText("Title");
                // Keeps IsBusy true for at least one second before any field is filled.
                await Task.Delay(1000);

                // App.Usuario is read without a null check, unlike Meta, so a missing user throws
                // here and goes to HandleTalvotixError with none of the later fields set.
                Titular = App.Usuario.NombreCompleto;
                Metodo = InputParameter?.Meta?.Metodo;
                CuentaAsociada = InputParameter?.Meta?.Iban;
                // If Meta is null this gives " %"; otherwise the number is formatted with the
                // current culture, so 10 gives "10 %".
                Porcentaje = $"{InputParameter?.Meta?.PorcentajeIngresos} %";
                Limite = InputParameter?.Meta?.Limite;
                NombreObjetivo = InputParameter?.Meta?.Nombre;
                NombreCategoria = InputParameter?.Meta?.NombreCategoria;
                ImporteAhorro = InputParameter?.Meta?.ImporteAhorro;
                // The date is written as two-digit day, two-digit month and four-digit year; the
                // null-conditional chain yields null when InputParameter or Meta is null.
                FechaObjetivo = InputParameter?.Meta?.FechaObjetivo.ToString("dd/MM/yyyy");
                FechaInicioAportacion = InputParameter?.Meta?.FechaInicio.ToString("dd/MM/yyyy");

                // Runs after the fields are set and inside the try, so any exception from
                // analytics also goes to HandleTalvotixError and ends with IsBusy cleared.
                CrearMetaResumenOrden();
            }
            catch (Exception e)
            {
                // Load errors pass true here, while confirmation errors pass false.
                await HandleTalvotixError(e, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        #endregion

        #region Commands

        public IMvxAsyncCommand ConfirmarCommand
        {
            get
            {
                // Builds the command once and keeps it in _confirmarCommand, so bindings always
                // get the same instance.
                return _confirmarCommand ?? (_confirmarCommand = new MvvmCross.Commands.MvxAsyncCommand(
                          () => ExecuteConfirmarCommand(),
                          () => CanExecuteConfirmarCommand()));
            }
        }

        private async Task ExecuteConfirmarCommand()
        {
            try
            {
                // InputParameter is read without a null check, so a missing argument throws here
                // and is handled by the catch instead of navigating.
                var parameters = new CrearMetaAhorroPorcentajeFirmaViewModelArgs()
                {
                    IdOperacion = InputParameter.IdOperacion,
                    Meta = InputParameter.Meta,
                    Flat = InputParameter.Flat
                };

                await _navigationService.Navigate<CrearMetaAhorroPorcentajeFirmaViewModel, CrearMetaAhorroPorcentajeFirmaViewModelArgs>(parameters);
            }
            catch (Exception e)
            {
                await HandleTalvotixError(e, false);
            }
        }

        private bool CanExecuteConfirmarCommand()
        {
            // Always true, so the confirm action is never disabled by this view model.
            return true;
        }
        #endregion

        #region Propiedades
        /// <summary>
        /// Each setter goes through SetProperty, which stores the value and raises a change
        /// notification for the bound view.
        /// </summary>
        private string titular;
        public string Titular
        {
            get { return titular; }
            set { SetProperty(ref titular, value); }
        }

        string metodo;
        public string Metodo
        {
            get { return metodo; }
            set { SetProperty(ref metodo, value); }
        }

        string cuentaAsociada;
        public string CuentaAsociada
        {
            get { return cuentaAsociada; }
            set { SetProperty(ref cuentaAsociada, value); }
        }

        string porcentaje;
        public string Porcentaje
        {
            get { return porcentaje; }
            set { SetProperty(ref porcentaje, value); }
        }

        AmountViewModel limite;
        /// <summary>
        /// Holds the AmountViewModel taken directly from Meta; no formatting is applied here.
        /// </summary>
        public AmountViewModel Limite
        {
            get { return limite; }
            set { SetProperty(ref limite, value); }
        }

        string nombreObjetivo;
        public string NombreObjetivo
        {
            get { return nombreObjetivo; }
            set { SetProperty(ref nombreObjetivo, value); }
        }

        string nombreCategoria;
        public string NombreCategoria
        {
            get { return nombreCategoria; }
            set { SetProperty(ref nombreCategoria, value); }
        }

        AmountViewModel importeAhorro;
        public AmountViewModel ImporteAhorro
        {
            get { return importeAhorro; }
            set { SetProperty(ref importeAhorro, value); }
        }

        string fechaObjetivo;
        public string FechaObjetivo
        {
            get { return fechaObjetivo; }
            set { SetProperty(ref fechaObjetivo, value); }
        }

        string fechaInicioAportacion;
        public string FechaInicioAportacion
        {
            get { return fechaInicioAportacion; }
            set { SetProperty(ref fechaInicioAportacion, value); }
        }
        #endregion

        #region Implementacion Adobe Analytics

        public override Dictionary<string, string> GenerarDataLayer()
        {
            // Returns no data layer; this screen reports its analytics from CrearMetaResumenOrden
            // instead.
            return null;
        }

        void CrearMetaResumenOrden()
        {
            // Nothing is tracked when InputParameter is null; a null Flat still lets tracking run,
            // with null product and transaction values.
            if (InputParameter != null)
            {
                // Step 8 appears in the subsection label, the process step and the event number,
                // so all three describe the same point in the goal-creation flow.
                var dataLayer = new DataLayerBuilder()
                                                    .WithSubsections("mis finanzas", "mis metas", "crear meta", "8 resumen orden", "", "")
                                                    .WithProcessStep("8")
                                                    .WithProductType(@"cuentas")
                                                    .WithProductCode(InputParameter?.Flat?.ProductCode)
                                                    .WithProcessType("operativa cliente")
                                                    .WithProductName(InputParameter?.Flat?.ProductName)
                                                    .WithProcessStatus("en curso")
                                                    .WithProcessName("crear meta")
                                                    .WithProcessOrigin(InputParameter?.Flat?.ProcessOrigin)
                                                    .WithTransactionID(InputParameter?.Flat?.TransactionId)
                                                    .WithEvent(8, InputParameter?.Flat?.TransactionId)
                                                    .WithProcessTerm($"porcentaje ingreso")
                                                    .Build();
                TrackState(dataLayer);
            }
        }
        #endregion
    }

    /// <summary>
    /// Carries the goal and the operation id from this summary to the signing step.
    /// </summary>
    public class CrearMetaAhorroPorcentajeFirmaViewModelArgs : BaseViewModelArgs
    {
        public MetaItemViewModel Meta { get; set; }

        public Guid IdOperacion { get; set; }
    }
}
