/*
 * Prepares the detail screen of a card payment-mode change and then routes the user onward. It
 * turns the selected card's current settings and the requested new ones into display strings. The
 * args class carries the chosen modality, the operation id and an optional INE document status.
 * Initialize fills the bindable properties once from those args, and ContinuarCommand reads the
 * same args to pick the next screen. A change to Fraccionada with relevant INE documentation goes
 * to the precontractual step; every other change goes straight to the signature step.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas;
using TorteZa.Core.Managers;
using TorteZa.Core.Presenters;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using System;
using System.Threading.Tasks;

namespace TorteZa.Core.ViewModels
{
    public class CambioModalidadTarjetaDetalleViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Must be set before navigating here, because Initialize dereferences it with the
        /// null-forgiving operator.
        /// </summary>
        public CambioModalidadTarjetaListItemViewModel ModalidadTarjeta { get; set; } = null!;
        /// <summary>
        /// Optional. When it is null or its status is NoDocumentacion, ContinuarCommand skips the
        /// precontractual screen.
        /// </summary>
        public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.GetInfoDocumentoIneTarjetaResponse? InfoDocumentoIneTarjetaResponse { get; set; }
        public Guid IdOperacion { get; set; }
    }

    public class CambioModalidadTarjetaDetalleViewModel : BaseReturnableWizardViewModel<CambioModalidadTarjetaDetalleViewModelArgs>
    {
        private CambioModalidadTarjetaListItemViewModel? _ModalidadTarjeta;
        public CambioModalidadTarjetaListItemViewModel? ModalidadTarjeta
        {
            get => _ModalidadTarjeta;
            set => SetProperty(ref _ModalidadTarjeta, value);
        }

        private string? _NombreTarjeta;
        public string? NombreTarjeta
        {
            get => _NombreTarjeta;
            set => SetProperty(ref _NombreTarjeta, value);
        }

        private string? _NumeroTarjeta;
        public string? NumeroTarjeta
        {
            get => _NumeroTarjeta;
            set => SetProperty(ref _NumeroTarjeta, value);
        }

        private string? _Modalidad;
        public string? Modalidad
        {
            get => _Modalidad;
            set => SetProperty(ref _Modalidad, value);
        }

        private string? _Porcentaje;
        public string? Porcentaje
        {
            get => _Porcentaje;
            set => SetProperty(ref _Porcentaje, value);
        }

        private string? _Importe;
        public string? Importe
        {
            get => _Importe;
            set => SetProperty(ref _Importe, value);
        }

        private string? _NuevaModalidad;
        public string? NuevaModalidad
        {
            get => _NuevaModalidad;
            set => SetProperty(ref _NuevaModalidad, value);
        }

        private string? _NuevoPorcentaje;
        public string? NuevoPorcentaje
        {
            get => _NuevoPorcentaje;
            set => SetProperty(ref _NuevoPorcentaje, value);
        }

        private string? _NuevoImporte;
        public string? NuevoImporte
        {
            get => _NuevoImporte;
            set => SetProperty(ref _NuevoImporte, value);
        }

        private string? _FechaOperacion;
        public string? FechaOperacion
        {
            get => _FechaOperacion;
            set => SetProperty(ref _FechaOperacion, value);
        }

        /// <summary>
        /// True when the requested new modality is Fraccionada. It decides whether the new
        /// percentage and minimum amount texts are built, and it is one of the conditions for the
        /// precontractual route.
        /// </summary>
        private bool _EsFraccionada;
        public bool EsFraccionada
        {
            get => _EsFraccionada;
            set => SetProperty(ref _EsFraccionada, value);
        }

        /// <summary>
        /// True when the card's current modality, read from its extended data, is Fraccionada. It
        /// decides whether the current percentage and amount texts are built.
        /// </summary>
        private bool _EraFraccionada;
        public bool EraFraccionada
        {
            get => _EraFraccionada;
            set => SetProperty(ref _EraFraccionada, value);
        }

        protected override bool IsNonReturnableCheckpoint => false;
        public override bool UsarAspaParaCancelar => true;

        public CambioModalidadTarjetaDetalleViewModel() { }

        public override async Task Initialize()
        {
            await base.Initialize();

            try
            {
                IsBusy = true;

                Title = GetLocalizedText("Title");

                NombreTarjeta = InputParameter?.ModalidadTarjeta?.Nombre;
                NumeroTarjeta = InputParameter?.ModalidadTarjeta?.Numero;
                // Uses ! rather than ?., so a missing argument or modality throws here. The catch
                // then runs the error handler with navigateBack set.
                EsFraccionada = InputParameter!.ModalidadTarjeta!.TipoModalidad == ModificarModalidadEnum.Fraccionada;
                // The current modality as enum text, or null when the selected card has no
                // extended data. NuevaModalidad below gets the requested modality the same way.
                Modalidad = InputParameter?.ModalidadTarjeta?.TarjetaSeleccionada?.DatosAmpliados?.TipoModalidad.ToString();
                EraFraccionada = InputParameter!.ModalidadTarjeta!.TarjetaSeleccionada?.DatosAmpliados?.TipoModalidad == ModificarModalidadEnum.Fraccionada;
                NuevaModalidad = InputParameter?.ModalidadTarjeta?.TipoModalidad.ToString();
                if (EsFraccionada)
                {
                    // Each new value is formatted only when it is present. A change to Fraccionada
                    // that lacks one of them leaves that text null.
                    if (InputParameter?.ModalidadTarjeta?.Porcentaje != null)
                    {
                        NuevoPorcentaje = string.Format(GetLocalizedText("Porcentaje"), InputParameter?.ModalidadTarjeta?.Porcentaje);
                    }

                    if(InputParameter?.ModalidadTarjeta?.ImporteMinimo != null)
                    {
                        NuevoImporte = string.Format(GetLocalizedText("ImporteMinimo"), InputParameter?.ModalidadTarjeta?.ImporteMinimo);
                    }
                }

                if (EraFraccionada)
                {
                    // Unlike the new values, these are formatted without a null check.
                    // string.Format inserts an empty string for a null argument, so the localized
                    // template then shows a blank.
                    Porcentaje = string.Format(GetLocalizedText("Porcentaje"), InputParameter?.ModalidadTarjeta?.TarjetaSeleccionada?.DatosAmpliados?.Porcentaje);
                    Importe = string.Format(GetLocalizedText("ImporteMinimo"), InputParameter?.ModalidadTarjeta?.TarjetaSeleccionada?.DatosAmpliados?.ImporteMinimo);
                }

                // In a custom format, '/' becomes the current culture's date separator and MMM
                // becomes its abbreviated month name. Any dots, such as the one some cultures
                // place after abbreviated months, are then stripped.
                FechaOperacion = DateTime.Now.ToString("dd/MMM/yyyy").Replace(".", "");
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, navigateBack: true, nombreOperacion: "Client Operation");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private IMvxAsyncCommand? _continuarCommand;
        public IMvxAsyncCommand ContinuarCommand => _continuarCommand ?? (_continuarCommand = new MvxAsyncCommand(async () =>
        {
            await ExecuteContinuarCommand();
        }, () =>
        {
            return CanExecuteContinuarCommand();
        }));

        private async Task ExecuteContinuarCommand()
        {
            try
            {
                // This is the same INE condition the confirmation screen uses to show its contract
                // download, here also requiring the new modality to be Fraccionada.
                if (EsFraccionada && InputParameter!.InfoDocumentoIneTarjetaResponse?.INECambioModalidaPago is not null && InputParameter!.InfoDocumentoIneTarjetaResponse?.INECambioModalidaPago != Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Tarjetas.Documentos.TipoSituacionDocumentoIne.NoDocumentacion)
                {
                    CambioModalidadTarjetaPrecontractualViewModelArgs args = new CambioModalidadTarjetaPrecontractualViewModelArgs()
                    {
                        Flat = InputParameter?.Flat,
                        ModalidadTarjeta = InputParameter?.ModalidadTarjeta,
                        IdOperacion = InputParameter!.IdOperacion,
                        InfoDocumentoIneTarjetaResponse = InputParameter!.InfoDocumentoIneTarjetaResponse
                    };
                    await _navigationService.Navigate<CambioModalidadTarjetaPrecontractualViewModel, CambioModalidadTarjetaPrecontractualViewModelArgs>(args);
                }
                else
                {
                    // No INE response is given to the signature args on this path.
                    CambioModalidadTarjetaFirmaViewModelArg args = new CambioModalidadTarjetaFirmaViewModelArg
                    {
                        Flat = InputParameter?.Flat,
                        ModalidadTarjeta = InputParameter?.ModalidadTarjeta,
                        IdOperacion = InputParameter!.IdOperacion
                    };
                    await _navigationService.Navigate<CambioModalidadTarjetaFirmaViewModel, CambioModalidadTarjetaFirmaViewModelArg>(args);
                }
            }
            catch (Exception ex)
            {
                await HandleTalvotixError(ex: ex, nombreOperacion: "Client Operation");
            }
        }

        /// <summary>
        /// Always true, so the continue action is never disabled.
        /// </summary>
        private bool CanExecuteContinuarCommand()
        {
            return true;
        }
    }
}
