/*
 * Represents one periodic transfer order as a row in a list, keeping the raw TransfPeriodicaDto
 * alongside display strings derived from it. Most properties go through SetProperty, so bound
 * views refresh when the owning list assigns them; NumeroOrden, Situacion and DatosOriginales are
 * plain auto-properties and raise no notification. The menu, edit and delete commands are assigned
 * from outside, and each takes the item itself as its parameter. The delete confirmation screen
 * reads DatosOriginales, Importe, ConceptoAhorro and ConceptoUsuario from an item passed in its
 * arguments. The arguments class below carries the IBAN preselected in the account dropdown.
 */
using Microsoft.Maui.Devices;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using MvvmCross.Plugin.JsonLocalization;
using TorteZa.Core.Services;
using TorteZa.Core.Helpers;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using Microsoft.AspNetCore.SignalR.Client;
using TorteZa.Core.Converters;

namespace TorteZa.Core.ViewModels
{
    public class TransferenciaPeriodicaListItemViewModel : ParcialBaseViewModel
    {
        public string NumeroOrden { get; set; }
        public string Situacion { get; set; }
        /// <summary>
        /// The unmodified DTO. The delete flow forwards it as the order to sign, and its Ordenante,
        /// Beneficiario and DatosOperacion fields feed the text on that screen.
        /// </summary>
        public TransfPeriodicaDto DatosOriginales { get; set; }


        /// <summary>
        /// These five backing fields start as string.Empty while the other string fields start
        /// null, so their properties read as empty rather than null until assigned.
        /// </summary>
        private string _periodicidadReal = string.Empty;
        private string _periodicidad = string.Empty;
        private string _cuentaOrdenante = string.Empty;
        private string _nombreOrdenante = string.Empty;
        private string _beneficiario = string.Empty;

        private bool _esPrimeroDelListado;
        public bool EsPrimeroDelListado
        {
            get => _esPrimeroDelListado;
            set => SetProperty(ref _esPrimeroDelListado, value);
        }

        private AmountViewModel _importe;
        public AmountViewModel Importe
        {
            get => _importe;
            set => SetProperty(ref _importe, value);
        }
        /// <summary>
        /// Text form of the amount, kept apart from Importe; the delete screen formats Importe
        /// itself rather than reading this.
        /// </summary>
        private string _ImporteStr;
        public string ImporteStr
        {
            get => _ImporteStr;
            set => SetProperty(ref _ImporteStr, value);
        }

        private int _NumeroVeces;
        public int NumeroVeces
        {
            get => _NumeroVeces;
            set => SetProperty(ref _NumeroVeces, value);
        }


        private string _Oficina;
        public string Oficina
        {
            get => _Oficina;
            set => SetProperty(ref _Oficina, value);
        }

        public string PeriodicidadReal
        {
            get => _periodicidadReal;
            set => SetProperty(ref _periodicidadReal, value);
        }

        private string _PeriodicidadStr;
        public string PeriodicidadStr
        {
            get => _PeriodicidadStr;
            set => SetProperty(ref _PeriodicidadStr, value);
        }

        public string Periodicidad
        {
            get => _periodicidad;
            set => SetProperty(ref _periodicidad, value);
        }


        public string CuentaOrdenante
        {
            get => _cuentaOrdenante;
            set => SetProperty(ref _cuentaOrdenante, value);
        }

        public string NombreOrdenante
        {
            get => _nombreOrdenante;
            set => SetProperty(ref _nombreOrdenante, value);
        }

        public string Beneficiario
        {
            get => _beneficiario;
            set => SetProperty(ref _beneficiario, value);
        }

        private string _BeneficiarioStr;
        public string BeneficiarioStr
        {
            get => _BeneficiarioStr;
            set => SetProperty(ref _BeneficiarioStr, value);
        }

        private bool _mostrarMenuVisible;
        public bool MostrarMenuVisible
        {
            get => _mostrarMenuVisible;
            set => SetProperty(ref _mostrarMenuVisible, value);
        }
        /// <summary>
        /// The owning view model injects these commands. Because the parameter type is this class,
        /// one shared handler can act on whichever row raised it, and assigning a new command
        /// raises PropertyChanged so bound buttons pick it up.
        /// </summary>
        private IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> _mostrarMenuCommand;
        public IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> MostrarMenuCommand
        {
            get => _mostrarMenuCommand;
            set => SetProperty(ref _mostrarMenuCommand, value);
        }
        private IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> _editarCommand;

        public IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> EditarCommand
        {
            get => _editarCommand;
            set => SetProperty(ref _editarCommand, value);
        }

        private IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> _eliminarCommand;

        public IMvxAsyncCommand<TransferenciaPeriodicaListItemViewModel> EliminarCommand
        {
            get => _eliminarCommand;
            set => SetProperty(ref _eliminarCommand, value);
        }


        private string _conceptoUsuario;
        public string ConceptoUsuario
        {
            get => _conceptoUsuario;
            set => SetProperty(ref _conceptoUsuario, value);
        }

        /// <summary>
        /// The delete screen inserts ConceptoAhorro and ConceptoUsuario into its localized Concepto
        /// and Texto templates, and it also forwards ConceptoAhorro as ConceptoSelector to the
        /// signature step.
        /// </summary>
        private string _conceptoAhorro;
        public string ConceptoAhorro
        {
            get => _conceptoAhorro;
            set => SetProperty(ref _conceptoAhorro, value);
        }

        private string _concepto;
        public string Concepto
        {
            get => _concepto;
            set => SetProperty(ref _concepto, value);
        }
    }



    /// <summary>
    /// Parámetros de entrada para el ViewModel de Consulta de Transferencias
    /// </summary>
    public class TransferenciasPeriodicasConsultaViewModelArgs : BaseViewModelArgs
    {
        /// <summary>
        /// Iban de la cuenta que se ha seleccionado inicialmente en el desplegable de cuentas
        /// </summary>
        public string IbanCuentaSeleccionada { get; set; }
    }
}
