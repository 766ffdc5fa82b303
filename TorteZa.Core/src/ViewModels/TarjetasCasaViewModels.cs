/*
 * Holds bindable models for card screens. There are three limit models with identical members, a
 * keyed group of card transactions with a computed total, a per-transaction item carrying
 * financing, currency and categorization data, and small items for card lists, card artwork and
 * phone contacts. Almost every property stores its value through SetProperty from
 * ParcialBaseViewModel, so bound views are notified on change. The computed properties, Sumatorio
 * and the three PFM ones, are recalculated on every read and raise no notification of their own.
 * The only link between the types is that a group's total reads each item's ImporteAmount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmCross.Commands;
using TorteZa.Core.Models;

namespace TorteZa.Core.ViewModels
{
    /// <summary>
    /// Limit data for one card. Limite, LimiteMinimo, LimiteMaximo and NuevoLimite are amounts with
    /// currency, while LimiteMultiplo is a plain double. The class only stores these values and
    /// enforces no relation among them, such as the new limit lying between minimum and maximum.
    /// </summary>
    public class LimiteTarjetaCajeros : ParcialBaseViewModel
    {
        private ModificarTarjetaTipoLimite _TarjetaTipoLimite;
        public ModificarTarjetaTipoLimite TarjetaTipoLimite
        {
            get { return _TarjetaTipoLimite; }
            set { SetProperty(ref _TarjetaTipoLimite, value); }
        }

        private AmountViewModel _Limite;
        public AmountViewModel Limite
        {
            get { return _Limite; }
            set { SetProperty(ref _Limite, value); }
        }

        private AmountViewModel _LimiteMaximo;
        public AmountViewModel LimiteMaximo
        {
            get { return _LimiteMaximo; }
            set { SetProperty(ref _LimiteMaximo, value); }
        }

        private AmountViewModel _LimiteMinimo;
        public AmountViewModel LimiteMinimo
        {
            get { return _LimiteMinimo; }
            set { SetProperty(ref _LimiteMinimo, value); }
        }

        private double _LimiteMultiplo;
        public double LimiteMultiplo
        {
            get { return _LimiteMultiplo; }
            set { SetProperty(ref _LimiteMultiplo, value); }
        }

        private AmountViewModel _NuevoLimite;
        public AmountViewModel NuevoLimite
        {
            get { return _NuevoLimite; }
            set { SetProperty(ref _NuevoLimite, value); }
        }

        private string _LimiteActualStr;
        public string LimiteActualStr
        {
            get { return _LimiteActualStr; }
            set { SetProperty(ref _LimiteActualStr, value); }
        }

        private string _Moneda;
        public string Moneda
        {
            get { return _Moneda; }
            set { SetProperty(ref _Moneda, value); }
        }

        private string _TituloStr;
        public string TituloStr
        {
            get { return _TituloStr; }
            set { SetProperty(ref _TituloStr, value); }
        }
    }

    /// <summary>
    /// Has the same members as LimiteTarjetaCajeros, but the two share no base class beyond
    /// ParcialBaseViewModel. A change to one class does not carry over to the other.
    /// </summary>
    public class LimiteTarjetaCompras : ParcialBaseViewModel
    {
        private ModificarTarjetaTipoLimite _TarjetaTipoLimite;
        public ModificarTarjetaTipoLimite TarjetaTipoLimite
        {
            get { return _TarjetaTipoLimite; }
            set { SetProperty(ref _TarjetaTipoLimite, value); }
        }

        private AmountViewModel _Limite;
        public AmountViewModel Limite
        {
            get { return _Limite; }
            set { SetProperty(ref _Limite, value); }
        }

        private AmountViewModel _LimiteMaximo;
        public AmountViewModel LimiteMaximo
        {
            get { return _LimiteMaximo; }
            set { SetProperty(ref _LimiteMaximo, value); }
        }

        private AmountViewModel _LimiteMinimo;
        public AmountViewModel LimiteMinimo
        {
            get { return _LimiteMinimo; }
            set { SetProperty(ref _LimiteMinimo, value); }
        }

        private double _LimiteMultiplo;
        public double LimiteMultiplo
        {
            get { return _LimiteMultiplo; }
            set { SetProperty(ref _LimiteMultiplo, value); }
        }

        private AmountViewModel _NuevoLimite;
        public AmountViewModel NuevoLimite
        {
            get { return _NuevoLimite; }
            set { SetProperty(ref _NuevoLimite, value); }
        }

        private string _LimiteActualStr;
        public string LimiteActualStr
        {
            get { return _LimiteActualStr; }
            set { SetProperty(ref _LimiteActualStr, value); }
        }

        private string _Moneda;
        public string Moneda
        {
            get { return _Moneda; }
            set { SetProperty(ref _Moneda, value); }
        }

        private string _TituloStr;
        public string TituloStr
        {
            get { return _TituloStr; }
            set { SetProperty(ref _TituloStr, value); }
        }
    }

    /// <summary>
    /// Again the same members as the other two limit classes and an independent copy of them;
    /// LimiteActualStr and TituloStr are display text kept apart from the numeric amounts.
    /// </summary>
    public class LimiteTarjetaCredito : ParcialBaseViewModel
    {
        private ModificarTarjetaTipoLimite _TarjetaTipoLimite;
        public ModificarTarjetaTipoLimite TarjetaTipoLimite
        {
            get { return _TarjetaTipoLimite; }
            set { SetProperty(ref _TarjetaTipoLimite, value); }
        }

        private AmountViewModel _Limite;
        public AmountViewModel Limite
        {
            get { return _Limite; }
            set { SetProperty(ref _Limite, value); }
        }

        private AmountViewModel _LimiteMaximo;
        public AmountViewModel LimiteMaximo
        {
            get { return _LimiteMaximo; }
            set { SetProperty(ref _LimiteMaximo, value); }
        }

        private AmountViewModel _LimiteMinimo;
        public AmountViewModel LimiteMinimo
        {
            get { return _LimiteMinimo; }
            set { SetProperty(ref _LimiteMinimo, value); }
        }

        private double _LimiteMultiplo;
        public double LimiteMultiplo
        {
            get { return _LimiteMultiplo; }
            set { SetProperty(ref _LimiteMultiplo, value); }
        }

        private AmountViewModel _NuevoLimite;
        public AmountViewModel NuevoLimite
        {
            get { return _NuevoLimite; }
            set { SetProperty(ref _NuevoLimite, value); }
        }

        private string _LimiteActualStr;
        public string LimiteActualStr
        {
            get { return _LimiteActualStr; }
            set { SetProperty(ref _LimiteActualStr, value); }
        }

        private string _Moneda;
        public string Moneda
        {
            get { return _Moneda; }
            set { SetProperty(ref _Moneda, value); }
        }

        private string _TituloStr;
        public string TituloStr
        {
            get { return _TituloStr; }
            set { SetProperty(ref _TituloStr, value); }
        }
    }

    /// <summary>
    /// A group of card transactions under one key; orden and key are passed straight to ItemGroup,
    /// which also supplies the enumeration that Sumatorio walks.
    /// </summary>
    public class MovimientosTarjetasAgrupados : ItemGroup<MovimientoTarjetaItemViewModel>
    {
        public MovimientosTarjetasAgrupados(int orden, string key, IEnumerable<MovimientoTarjetaItemViewModel> items) : base(orden, key, items) { }

        /// <summary>
        /// Adds up ImporteAmount.Amount over every item and takes the currency of the first item.
        /// An empty group gives zero with an empty currency. If any item has a null ImporteAmount,
        /// the exception is caught and null is returned instead. Example: items of 12.50 and -2.50
        /// give 10.00 in the first item's currency. The total is rebuilt as a new object on every
        /// read.
        /// </summary>
        public AmountViewModel Sumatorio
        {
            get
            {
                try
                {
                    return new()
                    {
                        Amount = this.Sum(item => item.ImporteAmount.Amount),
                        Currency = this.FirstOrDefault() != null ? this.FirstOrDefault().ImporteAmount.Currency : string.Empty
                    };
                }
                catch
                {
                    return null;
                }
            }
        }
    }

    /// <summary>
    /// One card transaction as shown in a list. Importe is a bare decimal, while ImporteAmount
    /// carries amount and currency; the group total reads only ImporteAmount.
    /// </summary>
    public class MovimientoTarjetaItemViewModel : ParcialBaseViewModel
    {
        private string _NumMovimiento;
        private bool _Financiable;
        private bool _Financiado;
        private string _PeriodoFinanciacion;
        /// <summary>
        /// Both financing month bounds are nullable and stay null until set.
        /// </summary>
        private int? _MesesFinanciacionMinimo;
        private int? _MesesFinanciacionMaximo;
        private string _Establecimiento;
        private string _InfoCambioMoneda;
        private DateTime _FechaOperacion;
        private DateTime _FechaContable;
        private decimal _Importe;
        private string _MonedaOriginal;
        /// <summary>
        /// SaldoRemanente, CambioAplicadoDivisa and ImporteOpMonedaOrigen are nullable, so a
        /// transaction without these figures can leave them null rather than zero.
        /// </summary>
        private decimal? _SaldoRemanente;
        private string _Estado;
        private string _IdMovimientoPfm;
        private string _DescripcionSoporte;
        private string _DescripcionMoneda;
        private decimal? _CambioAplicadoDivisa;
        private decimal? _ImporteOpMonedaOrigen;
        private bool _Seleccionado;

        public string NumMovimiento
        {
            get { return _NumMovimiento; }
            set { SetProperty(ref _NumMovimiento, value); }
        }

        public bool Financiable
        {
            get { return _Financiable; }
            set { SetProperty(ref _Financiable, value); }
        }

        public bool Financiado
        {
            get { return _Financiado; }
            set { SetProperty(ref _Financiado, value); }
        }

        public string PeriodoFinanciacion
        {
            get { return _PeriodoFinanciacion; }
            set { SetProperty(ref _PeriodoFinanciacion, value); }
        }

        public int? MesesFinanciacionMinimo
        {
            get { return _MesesFinanciacionMinimo; }
            set { SetProperty(ref _MesesFinanciacionMinimo, value); }
        }

        public int? MesesFinanciacionMaximo
        {
            get { return _MesesFinanciacionMaximo; }
            set { SetProperty(ref _MesesFinanciacionMaximo, value); }
        }

        public string Establecimiento
        {
            get { return _Establecimiento; }
            set { SetProperty(ref _Establecimiento, value); }
        }

        public string InfoCambioMoneda
        {
            get { return _InfoCambioMoneda; }
            set { SetProperty(ref _InfoCambioMoneda, value); }
        }

        public DateTime FechaOperacion
        {
            get { return _FechaOperacion; }
            set { SetProperty(ref _FechaOperacion, value); }
        }

        public DateTime FechaContable
        {
            get { return _FechaContable; }
            set { SetProperty(ref _FechaContable, value); }
        }

        public decimal Importe
        {
            get { return _Importe; }
            set { SetProperty(ref _Importe, value); }
        }

        public string MonedaOriginal
        {
            get { return _MonedaOriginal; }
            set { SetProperty(ref _MonedaOriginal, value); }
        }

        public decimal? SaldoRemanente
        {
            get { return _SaldoRemanente; }
            set { SetProperty(ref _SaldoRemanente, value); }
        }

        public string Estado
        {
            get { return _Estado; }
            set { SetProperty(ref _Estado, value); }
        }

        public string IdMovimientoPfm
        {
            get { return _IdMovimientoPfm; }
            set { SetProperty(ref _IdMovimientoPfm, value); }
        }

        /// <summary>
        /// An auto-property with an internal setter and no change notification. The three PFM
        /// properties below are derived from it on each read, so replacing the list does not by
        /// itself refresh bound views.
        /// </summary>
        public List<PFMTransaccion> PFMTransacciones { get; internal set; }

        public string DescripcionSoporte
        {
            get { return _DescripcionSoporte; }
            set { SetProperty(ref _DescripcionSoporte, value); }
        }

        public string DescripcionMoneda
        {
            get { return _DescripcionMoneda; }
            set { SetProperty(ref _DescripcionMoneda, value); }
        }

        public decimal? CambioAplicadoDivisa
        {
            get { return _CambioAplicadoDivisa; }
            set { SetProperty(ref _CambioAplicadoDivisa, value); }
        }

        public decimal? ImporteOpMonedaOrigen
        {
            get { return _ImporteOpMonedaOrigen; }
            set { SetProperty(ref _ImporteOpMonedaOrigen, value); }
        }

        public bool Seleccionado
        {
            get { return _Seleccionado; }
            set { SetProperty(ref _Seleccionado, value); }
        }

        private AmountViewModel _ImporteAmount;
        public AmountViewModel ImporteAmount
        {
            get { return _ImporteAmount; }
            set { SetProperty(ref _ImporteAmount, value); }
        }

        private string _Hora;
        public string Hora
        {
            get { return _Hora; }
            set { SetProperty(ref _Hora, value); }
        }

        /// <summary>
        /// Set on its own; nothing in this class derives it from CambioAplicadoDivisa or
        /// MonedaOriginal.
        /// </summary>
        private bool _CambioDivisaVisible;
        public bool CambioDivisaVisible
        {
            get { return _CambioDivisaVisible; }
            set { SetProperty(ref _CambioDivisaVisible, value); }
        }



        /// <summary>
        /// The first element of PFMTransacciones, or null when the list is null or empty.
        /// </summary>
        public PFMTransaccion PFMTransaccionPrincipal
        {
            get
            {

                if (PFMTransacciones != null)
                {
                    return PFMTransacciones.FirstOrDefault();
                }
                else
                {
                    return null;
                }

            }
        }
        /// <summary>
        /// Every transaction after the first, as a new list on each read. A null or empty source
        /// gives an empty list, never null. Example: with three transactions the first is
        /// PFMTransaccionPrincipal and this returns the other two.
        /// </summary>
        public List<PFMTransaccion> PFMRestoTransacciones
        {
            get
            {

                if (PFMTransacciones != null && PFMTransacciones.Any())
                {
                    return PFMTransacciones.Skip(1).ToList();
                }
                else
                {
                    return new List<PFMTransaccion>();
                }

            }
        }
        /// <summary>
        /// True only when IdMovimientoPfm is neither null nor empty and a first transaction exists
        /// that is not null.
        /// </summary>
        public bool PFMHabilitado
        {
            get
            {
                return !string.IsNullOrEmpty(IdMovimientoPfm) && PFMTransaccionPrincipal != null;
            }
        }

        private string _CodigoEstablecimiento;
        public string CodigoEstablecimiento
        {
            get { return _CodigoEstablecimiento; }
            set { SetProperty(ref _CodigoEstablecimiento, value); }
        }

        private string _AplazableStr;
        public string AplazableStr
        {
            get { return _AplazableStr; }
            set { SetProperty(ref _AplazableStr, value); }
        }

        /// <summary>
        /// Unlike the commands in the screen view models, this one is not created lazily. It stays
        /// null until the owner assigns one, and the assignment notifies bound views through
        /// SetProperty.
        /// </summary>
        private IMvxAsyncCommand<MovimientoTarjetaItemViewModel> _selectedMovimientoAplazadoCommand;
        public IMvxAsyncCommand<MovimientoTarjetaItemViewModel> SelectedMovimientoAplazadoCommand
        {
            get { return _selectedMovimientoAplazadoCommand; }
            set { SetProperty(ref _selectedMovimientoAplazadoCommand, value); }
        }


        private bool _OperacionFinanciacionFinalizada;
        public bool OperacionFinanciacionFinalizada
        {
            get => _OperacionFinanciacionFinalizada;
            set => SetProperty(ref _OperacionFinanciacionFinalizada, value);
        }

    }


    /// <summary>
    /// List entry for a card. Nombre and Numero notify bound views on change, while Producto is a
    /// plain auto-property that does not.
    /// </summary>
    public class TarjetaListItemViewModel : ParcialBaseViewModel
    {
        public TarjetaListItemViewModel()
        {
        }

        private string _nombre;
        public string Nombre
        {
            get { return _nombre; }
            set { SetProperty(ref _nombre, value); }
        }

        private string _numero;
        public string Numero
        {
            get { return _numero; }
            set { SetProperty(ref _numero, value); }
        }

        public Producto Producto { get; set; }
    }

    /// <summary>
    /// Plain data holder with no change notification; Plastico keeps the byte array exactly as
    /// assigned.
    /// </summary>
    public class TarjetaLogo
    {
        public byte[] Plastico { get; set; }
        public string NombreLogoAgregacion { get; set; }

        public TarjetaLogo()
        {
        }
    }

    public class RecargarTelefonoAgendaItemViewModel : ParcialBaseViewModel
    {
        public RecargarTelefonoAgendaItemViewModel()
        {
        }

        /// <summary>
        /// Assigns through the properties, so SetProperty runs even during construction; the
        /// parameterless constructor leaves both values null.
        /// </summary>
        public RecargarTelefonoAgendaItemViewModel(string numero, string nombreContacto)
        {
            Numero = numero;
            NombreContacto = nombreContacto;
        }

        private string _numero;
        public string Numero
        {
            get { return _numero; }
            set { SetProperty(ref _numero, value); }
        }

        private string _nombreContacto;
        public string NombreContacto
        {
            get { return _nombreContacto; }
            set { SetProperty(ref _nombreContacto, value); }
        }

        /// <summary>
        /// Selection flag stored per item; selecting one item does not clear the flag on others
        /// from within this class.
        /// </summary>
        private bool _seleccionado;
        public bool Seleccionado
        {
            get { return _seleccionado; }
            set { SetProperty(ref _seleccionado, value); }
        }
    }
}
