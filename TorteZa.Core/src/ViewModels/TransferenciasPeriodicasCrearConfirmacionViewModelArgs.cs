using System;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.JaltatixManagers;
using TorteZa.Core.JaltatixManagers.Transferencias;
using TorteZa.Core.Models;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels
{
	/// <summary>
	/// Data for confirming a new recurring transfer, carrying the order id, accounts, amount,
	/// schedule and signing transaction.
	/// </summary>
	public class TransferenciasPeriodicasCrearConfirmacionViewModelArgs : BaseViewModelArgs
	{
		/// <summary>
		/// Id de la operación
		/// </summary>
		public string IdOrden { get; set; }

		/// <summary>
		/// Cuenta de cargo de la operacion
		/// </summary>
		public CuentaItemViewModel CuentaCargo { get; set; }

		/// <summary>
		/// Cuenta de destino
		/// </summary>
		public CuentaItemViewModel CuentaDestino { get; set; }

		/// <summary>
		/// Beneficiario de la operación
		/// </summary>
		public UsuarioBeneficiarioDto Beneficiario { get; set; }

		/// <summary>
		/// Datos del ordenante de la verificación
		/// </summary>
		public UsuarioOrdenanteDto Ordenante { get; set; }

		/// <summary>
		/// Importe de la operación
		/// </summary>
		public AmountViewModel Importe { get; set; }

		/// <summary>
		/// Concepto de la operación
		/// </summary>
		public ConceptoAhorroDto ConceptoSelector { get; set; }

		/// <summary>
		/// Fecha de inicio de la operación
		/// </summary>
		public DateTime? FechaInicio { get; set; }

		/// <summary>
		/// Fecha de fin de la operación
		/// </summary>
		public DateTime? FechaFin { get; set; }

		/// <summary>
		/// Periodicidad de la operación
		/// </summary>
		public Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.TipoPeriodicidad Periodicidad { get; set; }

		/// <summary>
		/// Indica si la operación tiene repetición indefinida
		/// </summary>
		public bool DuracionIndefinida { get; set; }

		/// <summary>
		/// Indica la duración de la operación
		/// </summary>
		public int? NumeroRepeticiones { get; set; }

		/// <summary>
		/// Concepto de usuario
		/// </summary>
		public string ConceptoUsuario { get; set; }

		/// <summary>
		/// TransactionId del servicio de confirmacion del firmado PVP.
		/// </summary>
		public string TransactionId { get; set; }

		/// <summary>
		/// Iban de la cuenta seleccionada desde el detalle de la transferencia.
		/// </summary>
		public string IbanCuentaSeleccionada { get; set; }

		/// <summary>
		/// Rsutlado VoP
		/// </summary>
		public ValidarVopResponse ResultVoP { get; internal set; }
	}
}
