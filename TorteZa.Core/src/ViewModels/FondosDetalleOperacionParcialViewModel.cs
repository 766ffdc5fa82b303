/*
 * Gathers the display data for the detail of one fund operation: account, fund, ISIN, amounts,
 * commission and withholding, participation count, notes and signature details. Each date is kept
 * as a nullable DateTime with a read-only string companion. The date setters store the value and
 * then raise a change for that companion, which formats on every read through the inherited
 * _formatProvider. All properties except the four signature properties at the end notify bound
 * views through SetProperty; those four are plain auto-properties with internal setters.
 */
using MvvmCross.Commands;
using TorteZa.Core.Services;
using TorteZa.Core.ViewModels;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using System;

namespace TorteZa.Core.ViewModels
{
    public class FondosDetalleOperacionParcialViewModel : ParcialBaseViewModel
    {
        string _titulo;
        string _cuenta;
        string _fondoInversion;
        string _Creador;
        AmountViewModel _Comision;
        AmountViewModel _importe;
        string _ISIN;
        AmountViewModel _comisionAplicar;
        AmountViewModel _retencionAplicar;
        double _numeroParcicipaciones;
        bool _numeroParticipacionesVisible;
        /// <summary>
        /// Starts at the placeholder new DateTime(1900, 1, 1) rather than null, and
        /// FechaOperacionOrdenStr treats that exact value like null, so the order date shows as
        /// empty until a real date is assigned.
        /// </summary>
        DateTime? _fechaOperacionOrden = new DateTime(1900, 1, 1);        
        DateTime? _FechaCreacion;
        DateTime? _FechaGestora;
        DateTime? _fechaValorLiquidativo;
        string _notaInformativa;
        string _notaInformativaAdicional;
        bool isTraspasoExterno;

        public string Titulo
        {
            get { return _titulo; }
            set { SetProperty(ref _titulo, value); }
        }

        public string Cuenta
        {
            get { return _cuenta; }
            set { SetProperty(ref _cuenta, value); }
        }

        public string FondoInversion
        {
            get { return _fondoInversion; }
            set { SetProperty(ref _fondoInversion, value); }
        }

        public string Creador
        {
            get { return _Creador; }
            set { SetProperty(ref _Creador, value); }
        }

        public AmountViewModel Comision
        {
            get { return _Comision; }
            set { SetProperty(ref _Comision, value); }
        }

        public AmountViewModel Importe
        {
            get { return _importe; }
            set { SetProperty(ref _importe, value); }
        }

        public string ISIN
        {
            get { return _ISIN; }
            set { SetProperty(ref _ISIN, value); }
        }

        public AmountViewModel ComisionAplicar
        {
            get { return _comisionAplicar; }
            set { SetProperty(ref _comisionAplicar, value); }
        }

        public AmountViewModel RetencionAplicar
        {
            get { return _retencionAplicar; }
            set { SetProperty(ref _retencionAplicar, value); }
        }

        public double NumeroParticipaciones
        {
            get { return _numeroParcicipaciones; }
            set { SetProperty(ref _numeroParcicipaciones, value); }
        }

        public bool NumeroParticipacionesVisible
        {
            get { return _numeroParticipacionesVisible; }
            set { SetProperty(ref _numeroParticipacionesVisible, value); }
        }

        /// <summary>
        /// Fecha de la operación
        /// </summary>
        public DateTime? FechaOperacionOrden
        {
            get { return _fechaOperacionOrden; }
            set
            {
                SetProperty(ref _fechaOperacionOrden, value);
                // FechaOperacionOrdenStr has no backing field or setter, so this extra
                // notification is what makes bound views re-read it; it is raised on every set,
                // even when SetProperty found the value unchanged.
                RaisePropertyChanged(nameof(FechaOperacionOrdenStr));

            }
        }

        public string FechaOperacionOrdenStr
        {
            get
            {
                // Both null and the placeholder yield null. The comparison matches only that exact
                // instant, so a value on the same day with a nonzero time of day is formatted
                // normally.
                if (FechaOperacionOrden == null || FechaOperacionOrden.Equals(new DateTime(1900, 1, 1)))
                {
                    return null;
                }

                // Two-digit day and month and a four-digit year with no time part, formatted
                // through the inherited _formatProvider.
                return FechaOperacionOrden.Value.ToString("dd/MM/yyyy", _formatProvider);
            }
        }

        public DateTime? FechaCreacion
        {
            get { return _FechaCreacion; }
            set {
                SetProperty(ref _FechaCreacion, value);
                RaisePropertyChanged(nameof(FechaCreacionStr));

            }
        }

        public string FechaCreacionStr
        {
            get
            {
                if (FechaCreacion == null || FechaCreacion.Equals(new DateTime(1900, 1, 1)))
                {
                    return null;
                }

                // Unlike the other dates, this one includes the time in 24-hour form, so a
                // creation at half past two in the afternoon ends in 14:30.
                return FechaCreacion.Value.ToString("dd/MM/yyyy HH:mm", _formatProvider);
            }
        }


        public DateTime? FechaGestora
        {
            get { return _FechaGestora; }
            set { SetProperty(ref _FechaGestora, value);
                RaisePropertyChanged(nameof(FechaGestoraStr));
                
            }
        }

        public string FechaGestoraStr
        {
            get
            {
                if (FechaGestora == null || FechaGestora.Equals(new DateTime(1900, 1, 1)))
                {
                    return null;
                }

                return FechaGestora.Value.ToString("dd/MM/yyyy", _formatProvider);
            }
        }

        public DateTime? FechaValorLiquidativo
        {
            get { return _fechaValorLiquidativo; }
            set { SetProperty(ref _fechaValorLiquidativo, value);
                RaisePropertyChanged(nameof(FechaValorLiquidativoStr));
            }
        }


        public string FechaValorLiquidativoStr
        {
            get
            {
                // Only null is mapped to null here, with no placeholder check, and the field
                // starts as null rather than the year-1900 value.
                if (FechaValorLiquidativo == null)
                {
                    return null;
                }

                return FechaValorLiquidativo.Value.ToString("dd/MM/yyyy", _formatProvider);
            }
        }

        public string NotaInformativa
        {
            get { return _notaInformativa; }
            set { SetProperty(ref _notaInformativa, value); }
        }

        public string NotaInformativaAdicional
        {
            get { return _notaInformativaAdicional; }
            set { SetProperty(ref _notaInformativaAdicional, value); }
        }

        public bool IsTraspasoExterno
        {
            get { return isTraspasoExterno; }
            set { SetProperty(ref isTraspasoExterno, value); }
        }

        /// <summary>
        /// These four auto-properties have internal setters and raise no change notification, so a
        /// bound view only sees the values already present when it reads them.
        /// </summary>
        public string TituloFirma { get; internal set; }
        public string CantidadFirmas { get; internal set; }
        public string Firmantes { get; internal set; }
        public bool FirmaVisible { get; internal set; }
    }
}
