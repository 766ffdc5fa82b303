/*
 * Holds every detail of one transfer operation in a single mutable object. This includes the
 * concept, amounts, fee, source and destination accounts and names, beneficiary address, the
 * validated BIC, the flags for the kind of transfer, settlement expenses and the started signing
 * operation. It has no logic. Each member is an auto-property, so values stay null, zero or false
 * until a caller assigns them. The last four properties can be read from anywhere but set only
 * from inside this assembly.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Cuentas;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Perfilado;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Transferencias;
using TorteZa.Core.Models;
using TorteZa.Core.Models.Jaltatix;
using TorteZa.Core.ViewModels;
using System;
using System.Collections.Generic;

namespace TorteZa.Core.JaltatixManagers.Transferencias
{
    public class DatosOperacionTransferencia
    {
        public string Concepto { get; set; }
        public int NumOperacion { get; set; }
        public DateTime FechaOperacion { get; set; }
        /// <summary>
        /// Nullable, unlike FechaOperacion, so a transfer can carry no value date at all.
        /// </summary>
        public DateTime? FechaValor { get; set; }
        public AmountViewModel Importe { get; set; }
        public decimal Comision { get; set; }
        public string Alias { get; set; }
        public string AliasDestino { get; set; }
        public string CuentaCargo { get; set; }
        public string MonedaCargo { get; set; }
        public string MonedaOperacion { get; set; }
        public string Beneficiario { get; set; }
        public string NombreCreador { get; set; }
        public string CuentaAbono { get; set; }
        public string NumeroOrden { get; set; }
        public string IdTransferencia { get; set; }
        public string BIC { get; set; }
        public string Ordenante { get; set; }
        public string Domicilio { get; set; }
        public string Poblacion { get; set; }
        public string Pais { get; set; }
        public string NombreOrigen { get; set; }
        public string NombreDestino { get; set; }
        public string IdOperacion { get; set; }

        /// <summary>
        /// Holds the whole BIC validation response rather than a code string; the plain BIC text is
        /// kept separately in BIC.
        /// </summary>
        public ValidarBicCuentaResponse CodigoBic { get; set; }
        public OperacionFirmaIniciar OperacionFirmaIniciar { get; set; }
        public bool IsTransferenciaInternacional { get; set; }
        public bool IsTransferenciaSepa { get; set; }
        public bool IsTransferenciaInmediata { get; set; }
        public bool IsTransferenciaUrgente { get; set; }
        public IEnumerable<GastoLiquidacion> GastosLiquidacion { get; set; }
        public AgendaBeneficiarioAddDto BeneficiarioAgenda { get; set; }
        public string TipoOperacion { get; set; }
        /// <summary>
        /// Internal setter: code outside this assembly can read whether the beneficiary is to be
        /// added to the agenda but cannot change it.
        /// </summary>
        public bool AgregarAgenda { get; internal set; }
        public bool EsCuentaConfianza { get; internal set; }
        public string CodigoPais { get; internal set; }
        public string TipoTransferenciaInternacional { get; internal set; }
    }
}
