/*
 * Holds the display state of one investment fund for an MvvmCross view: identifiers, fees, risk,
 * returns, balances, and the commands a row or detail screen binds to. Almost every property is a
 * private field behind a setter that calls SetProperty, so the only thing a write does is store
 * the value and notify. Each raw value and its preformatted text (Volatilidad and VolatilidadStr,
 * ValorLiquidativo and ValorLiquidativoStr, and so on) are separate fields, and the code filling
 * the item must set both. The only text derived here is the pair of minimum-subscription strings;
 * they are computed on read and re-announced from their source setters. The commands and the four
 * auto-properties with internal setters are filled from outside, and those auto-properties raise
 * no notification, so a bound view only sees whatever value they hold when it reads them.
 */
namespace TorteZa.Core.ViewModels;

using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;
using MvvmCross.Commands;
using System;
using System.Collections.Generic;

/// <summary>
/// Takes SetProperty and RaisePropertyChanged from ParcialBaseViewModel. It declares no
/// constructor, so every field starts at its default: null for strings, objects, nullable values
/// and commands; false for flags; 0 for plain decimals.
/// </summary>
public class FondoItemViewModel : ParcialBaseViewModel
{
    private string claveValor;
    public string ClaveValor
    {
        get => claveValor;
        set
        {
            // SetProperty writes the field and raises PropertyChanged for this property only when
            // the new value differs from the stored one, so assigning the same key twice notifies
            // once. Every SetProperty setter below follows the same rule.
            SetProperty(ref claveValor, value);
        }
    }

    private string codigoISIN;
    public string CodigoISIN
    {
        get => codigoISIN;
        set
        {
            SetProperty(ref codigoISIN, value);
        }
    }

    private string nombre;
    public string Nombre
    {
        get => nombre;
        set
        {
            SetProperty(ref nombre, value);
        }
    }

    private string tipoFondo;
    public string TipoFondo
    {
        get => tipoFondo;
        set
        {
            SetProperty(ref tipoFondo, value);
        }
    }

    private bool esFondoTalvotix;
    /// <summary>
    /// Separate from EsGestoraTalvotix further down; neither flag is derived from the other, nor
    /// from TipoGestora or NombreGestora.
    /// </summary>
    public bool EsFondoTalvotix
    {
        get => esFondoTalvotix;
        set
        {
            SetProperty(ref esFondoTalvotix, value);
        }
    }

    private string tipoGestora;
    public string TipoGestora
    {
        get => tipoGestora;
        set
        {
            SetProperty(ref tipoGestora, value);
        }
    }

    private string nivelRiesgo;
    /// <summary>
    /// Stores the raw risk level only; NivelRiesgoStr and NivelRiesgoTitle are separate fields that
    /// this setter does not touch.
    /// </summary>
    public string NivelRiesgo
    {
        get => nivelRiesgo;
        set
        {
            SetProperty(ref nivelRiesgo, value);
        }
    }

    private string familia;
    public string Familia
    {
        get => familia;
        set
        {
            SetProperty(ref familia, value);
        }
    }

    private string descripcionFamilia;
    public string DescripcionFamilia
    {
        get => descripcionFamilia;
        set
        {
            SetProperty(ref descripcionFamilia, value);
        }
    }

    private decimal? volatilidad;
    /// <summary>
    /// Nullable, so a missing volatility stays null instead of reading as 0. Setting it leaves
    /// VolatilidadStr and VolatilidadInferior3Anios unchanged.
    /// </summary>
    public decimal? Volatilidad
    {
        get => volatilidad;
        set
        {
            SetProperty(ref volatilidad, value);
        }
    }

    private DateTime? fechaCambioPoliticaInversion;
    /// <summary>
    /// Holds only the date. The IsCambioPoliticaInversora flag and CambioPoliticaCommand are set
    /// independently and do not follow from whether this date is null.
    /// </summary>
    public DateTime? FechaCambioPoliticaInversion
    {
        get => fechaCambioPoliticaInversion;
        set
        {
            SetProperty(ref fechaCambioPoliticaInversion, value);
        }
    }

    private string nombreFondoCatalogo;
    public string NombreFondoCatalogo
    {
        get => this.nombreFondoCatalogo;
        set
        {
            SetProperty(ref nombreFondoCatalogo, value);
        }
    }

    private string codificacionFamiliaCatalogo;
    public string CodificacionFamiliaCatalogo
    {
        get => this.codificacionFamiliaCatalogo;
        set
        {
            SetProperty(ref codificacionFamiliaCatalogo, value);
        }
    }

    private decimal comisionSuscripcion;
    /// <summary>
    /// Non-nullable, so an unset subscription fee reads 0 and cannot be told apart from a real zero
    /// fee. ComisionReembolso can be null instead.
    /// </summary>
    public decimal ComisionSuscripcion
    {
        get => this.comisionSuscripcion;
        set
        {
            SetProperty(ref comisionSuscripcion, value); ;
        }
    }

    private DateTime? fechaDesdeExencionDeComisionSuscripcion;
    /// <summary>
    /// Together with FechaHastaExencionDeComisionSuscripcion this forms the subscription-fee
    /// exemption window. Each bound is nullable and set on its own, so an open-ended window can be
    /// represented.
    /// </summary>
    public DateTime? FechaDesdeExencionDeComisionSuscripcion
    {
        get => this.fechaDesdeExencionDeComisionSuscripcion;
        set
        {
            SetProperty(ref fechaDesdeExencionDeComisionSuscripcion, value); ;
        }
    }

    private DateTime? fechaHastaExencionDeComisionSuscripcion;
    public DateTime? FechaHastaExencionDeComisionSuscripcion
    {
        get => this.fechaHastaExencionDeComisionSuscripcion;
        set
        {
            SetProperty(ref fechaHastaExencionDeComisionSuscripcion, value); ;
        }
    }

    private decimal? comisionReembolso;
    /// <summary>
    /// Nullable, unlike the subscription and custody fees, so "no reimbursement fee given" stays
    /// distinct from 0. Any tiered fees are held separately in TramosComisionRembolso.
    /// </summary>
    public decimal? ComisionReembolso
    {
        get => this.comisionReembolso;
        set
        {
            SetProperty(ref comisionReembolso, value); ;
        }
    }

    private IEnumerable<TramoComisionRembolso> tramosComisionRembolso;
    /// <summary>
    /// Notification fires only when a different sequence object is assigned. Adding to or changing
    /// the contents of the current sequence raises nothing here, so a bound list does not refresh.
    /// </summary>
    public IEnumerable<TramoComisionRembolso> TramosComisionRembolso
    {
        get => this.tramosComisionRembolso;
        set
        {
            SetProperty(ref tramosComisionRembolso, value); ;
        }
    }

    private DateTime? fechaDesdeExencionDeComisionReembolso;
    /// <summary>
    /// Reimbursement-fee counterpart of the subscription exemption window. Its two nullable bounds
    /// are likewise independent.
    /// </summary>
    public DateTime? FechaDesdeExencionDeComisionReembolso
    {
        get => this.fechaDesdeExencionDeComisionReembolso;
        set
        {
            SetProperty(ref fechaDesdeExencionDeComisionReembolso, value); ;
        }
    }

    private DateTime? fechaHastaExencionDeComisionReembolso;
    public DateTime? FechaHastaExencionDeComisionReembolso
    {
        get => this.fechaHastaExencionDeComisionReembolso;
        set
        {
            SetProperty(ref fechaHastaExencionDeComisionReembolso, value); ;
        }
    }

    private decimal comisionCustodia;
    /// <summary>
    /// Like ComisionSuscripcion, this is a plain decimal that defaults to 0 when never set.
    /// </summary>
    public decimal ComisionCustodia
    {
        get => this.comisionCustodia;
        set
        {
            SetProperty(ref comisionCustodia, value); ;
        }
    }

    private FondosDatosGenerales datosGenerales;
    /// <summary>
    /// Holds objects of the Fondos contract types. Only replacing the whole object notifies;
    /// changing a member inside it does not.
    /// </summary>
    public FondosDatosGenerales DatosGenerales
    {
        get => this.datosGenerales;
        set
        {
            SetProperty(ref datosGenerales, value);
        }
    }

    private FondosDatosHistoricos datosHistoricos;
    public FondosDatosHistoricos DatosHistoricos
    {
        get => this.datosHistoricos;
        set
        {
            SetProperty(ref datosHistoricos, value);
        }
    }

    private FondosDatosActual datosRentabilidadActual;
    public FondosDatosActual DatosRentabilidadActual
    {
        get => this.datosRentabilidadActual;
        set
        {
            SetProperty(ref datosRentabilidadActual, value);
        }
    }

    private PoliticaInversion tooltipInformacion;
    /// <summary>
    /// Typed as PoliticaInversion even though its name refers to a tooltip, and it is independent
    /// of FechaCambioPoliticaInversion.
    /// </summary>
    public PoliticaInversion TooltipInformacion
    {
        get => this.tooltipInformacion;
        set
        {
            SetProperty(ref tooltipInformacion, value);
        }
    }

    private bool seleccionado;
    /// <summary>
    /// A plain flag. Nothing in this class sets it from SeleccionarFondoCommand, so whoever runs
    /// that command must update it.
    /// </summary>
    public bool Seleccionado
    {
        get => seleccionado;
        set
        {
            SetProperty(ref seleccionado, value);
        }
    }

    private string nombreISIN;
    public string NombreISIN
    {
        get => this.nombreISIN;
        set
        {
            SetProperty(ref nombreISIN, value);
        }
    }

    private bool isDatosGenerales;
    /// <summary>
    /// IsDatosGenerales, IsRentabilidadActual, IsRentabilidadHistorica and
    /// IsCambioPoliticaInversora are independent flags. Nothing here keeps them mutually exclusive,
    /// so several can be true at once.
    /// </summary>
    public bool IsDatosGenerales
    {
        get => isDatosGenerales;
        set
        {
            SetProperty(ref isDatosGenerales, value);
        }
    }

    private bool isRentabilidadActual;
    public bool IsRentabilidadActual
    {
        get => isRentabilidadActual;
        set
        {
            SetProperty(ref isRentabilidadActual, value);
        }
    }

    private bool isRentabilidadHistorica;
    public bool IsRentabilidadHistorica
    {
        get => isRentabilidadHistorica;
        set
        {
            SetProperty(ref isRentabilidadHistorica, value);
        }
    }

    private bool isCambioPoliticaInversora;
    public bool IsCambioPoliticaInversora
    {
        get => isCambioPoliticaInversora;
        set
        {
            SetProperty(ref isCambioPoliticaInversora, value);
        }
    }

    /// <summary>
    /// Computed on every read with the decimal's default current-culture formatting. That keeps the
    /// value's own scale and adds no thousands separator: 1000m gives "1000 €", and 1000.50m gives
    /// "1000.50 €" under the invariant culture or "1000,50 €" under es-ES.
    /// </summary>
    public string ImporteMinimoSuscripcionStr => $"{ImporteMinimoSuscripcion} €";

    private decimal _importeMinimoSuscripcion;
    public decimal ImporteMinimoSuscripcion
    {
        get { return _importeMinimoSuscripcion; }
        set
        {
            SetProperty(ref _importeMinimoSuscripcion, value);
            // The string above has no field of its own, so this explicit raise is the only way a
            // bound view learns it changed. It fires even when SetProperty found the value
            // unchanged.
            RaisePropertyChanged(nameof(ImporteMinimoSuscripcionStr));
        }
    }

    private string _importeMinimoSuscripcionInicialTitle;
    public string ImporteMinimoSuscripcionInicialTitle
    {
        get { return _importeMinimoSuscripcionInicialTitle; }
        set
        {
            SetProperty(ref _importeMinimoSuscripcionInicialTitle, value);
        }
    }

    public string ImporteMinimoSuscripcionInicialStr
    {
        get
        {
            // A null amount shows the placeholder "- -". Otherwise the N2 format forces two
            // decimals and group separators, so 1500m gives "1,500.00 €" under the invariant
            // culture and "1.500,00 €" under es-ES.
            return ImporteMinimoSuscripcionInicial.HasValue ? $"{ImporteMinimoSuscripcionInicial.Value:N2} €" : "- -";
        }
    }

    private decimal? importeMinimoSuscripcionInicial;
    public decimal? ImporteMinimoSuscripcionInicial
    {
        get => this.importeMinimoSuscripcionInicial;
        set
        {
            SetProperty(ref importeMinimoSuscripcionInicial, value);
            // The computed initial-amount text is re-announced here because it reads this field.
            // ImporteMinimoSuscripcionStr is announced as well, so views re-read both amount texts
            // whenever the initial amount changes.
            RaisePropertyChanged(nameof(ImporteMinimoSuscripcionInicialStr));
            RaisePropertyChanged(nameof(ImporteMinimoSuscripcionStr));
        }
    }

    private string valorLiquidativoStr;
    /// <summary>
    /// Stored text, not derived from ValorLiquidativo. Assigning either one leaves the other as it
    /// was.
    /// </summary>
    public string ValorLiquidativoStr
    {
        get => this.valorLiquidativoStr;
        set
        {
            SetProperty(ref valorLiquidativoStr, value);
        }
    }
    private decimal valorLiquidativo;
    public decimal ValorLiquidativo
    {
        get => this.valorLiquidativo;
        set
        {
            SetProperty(ref valorLiquidativo, value);
        }
    }

    private decimal saldoParticipaciones;
    /// <summary>
    /// As with the net asset value, the number and SaldoParticipacionesStr are kept apart, and the
    /// text must be set explicitly.
    /// </summary>
    public decimal SaldoParticipaciones
    {
        get => saldoParticipaciones;
        set
        {
            SetProperty(ref saldoParticipaciones, value);
        }
    }
    private string saldoParticipacionesStr;
    public string SaldoParticipacionesStr
    {
        get
        {
            return this.saldoParticipacionesStr;
        }
        set
        {
            SetProperty(ref saldoParticipacionesStr, value);
        }
    }

    private string fechaCotizacionStr;
    /// <summary>
    /// Already-formatted text. This class holds no quotation date of its own to format from.
    /// </summary>
    public string FechaCotizacionStr
    {
        get
        {
            return this.fechaCotizacionStr;
        }
        set
        {
            SetProperty(ref fechaCotizacionStr, value);
        }
    }

    private string volatilidadStr;
    /// <summary>
    /// VolatilidadStr and VolatilidadTitle are display strings for the Volatilidad value; a write
    /// to Volatilidad does not refresh them.
    /// </summary>
    public string VolatilidadStr
    {
        get
        {
            return this.volatilidadStr;
        }
        set
        {
            SetProperty(ref volatilidadStr, value);
        }
    }

    private string volatilidadTitle;
    public string VolatilidadTitle
    {
        get
        {
            return this.volatilidadTitle;
        }
        set
        {
            SetProperty(ref volatilidadTitle, value);
        }
    }

    private string nivelRiesgoStr;
    public string NivelRiesgoStr
    {
        get
        {
            return this.nivelRiesgoStr;
        }
        set
        {
            SetProperty(ref nivelRiesgoStr, value);
        }
    }

    private string nivelRiesgoTitle;
    public string NivelRiesgoTitle
    {
        get
        {
            return this.nivelRiesgoTitle;
        }
        set
        {
            SetProperty(ref nivelRiesgoTitle, value);
        }
    }

    private string _MensajeRiesgo;
    /// <summary>
    /// A free-text risk message held beside NivelRiesgoStr and NivelRiesgoTitle, with no link
    /// between them in this class.
    /// </summary>
    public string MensajeRiesgo
    {
        get
        {
            return this._MensajeRiesgo;
        }
        set
        {
            SetProperty(ref _MensajeRiesgo, value);
        }
    }

    private string ejercicioStr;
    public string EjercicioStr
    {
        get
        {
            return this.ejercicioStr;
        }
        set
        {
            SetProperty(ref ejercicioStr, value);
        }
    }

    private AmountViewModel saldoPatrimonial;
    /// <summary>
    /// The amount view model and SaldoPatrimonialStr are separate. Replacing one does not update
    /// the other, and changes inside the AmountViewModel do not raise notifications on this item.
    /// </summary>
    public AmountViewModel SaldoPatrimonial
    {
        get => this.saldoPatrimonial;
        set
        {
            SetProperty(ref saldoPatrimonial, value);
        }
    }

    private string saldoPatrimonialStr;
    public string SaldoPatrimonialStr
    {
        get => this.saldoPatrimonialStr;
        set
        {
            SetProperty(ref saldoPatrimonialStr, value);
        }
    }

    private bool esGestoraTalvotix;
    public bool EsGestoraTalvotix
    {
        get => esGestoraTalvotix;
        set
        {
            SetProperty(ref esGestoraTalvotix, value);
        }
    }

    private string taeHistoricoAnioAnteriorStr;
    /// <summary>
    /// The previous-year TAE text sits alongside the per-year series below; each is assigned
    /// separately.
    /// </summary>
    public string TaeHistoricoAnioAnteriorStr
    {
        get
        {
            return this.taeHistoricoAnioAnteriorStr;
        }
        set
        {
            SetProperty(ref taeHistoricoAnioAnteriorStr, value);
        }
    }

    private string rentabilidadTae1AnioStr;
    /// <summary>
    /// The RentabilidadTae1AnioStr to RentabilidadTae5AnioStr series uses its own fields. It is
    /// distinct from the RentabilidadTae1Anio to RentabilidadTae5Anio series and from
    /// RentabilidadTae3AniosStr and RentabilidadTae5AniosStr, so setting one never changes another.
    /// </summary>
    public string RentabilidadTae1AnioStr
    {
        get
        {
            return this.rentabilidadTae1AnioStr;
        }
        set
        {
            SetProperty(ref rentabilidadTae1AnioStr, value);
        }
    }

    private string rentabilidadTae2AnioStr;
    public string RentabilidadTae2AnioStr
    {
        get
        {
            return this.rentabilidadTae2AnioStr;
        }
        set
        {
            SetProperty(ref rentabilidadTae2AnioStr, value);
        }
    }

    private string rentabilidadTae3AnioStr;
    public string RentabilidadTae3AnioStr
    {
        get
        {
            return this.rentabilidadTae3AnioStr;
        }
        set
        {
            SetProperty(ref rentabilidadTae3AnioStr, value);
        }
    }


    private string rentabilidadTae4AnioStr;
    public string RentabilidadTae4AnioStr
    {
        get
        {
            return this.rentabilidadTae4AnioStr;
        }
        set
        {
            SetProperty(ref rentabilidadTae4AnioStr, value);
        }
    }

    private string rentabilidadTae5AnioStr;
    public string RentabilidadTae5AnioStr
    {
        get
        {
            return this.rentabilidadTae5AnioStr;
        }
        set
        {
            SetProperty(ref rentabilidadTae5AnioStr, value);
        }
    }

    private IMvxAsyncCommand<FondoItemViewModel> downloadDocumentosFondoCommand;
    /// <summary>
    /// This class never creates any of its commands; they stay null until assigned. Because this
    /// command's parameter is a FondoItemViewModel, one command instance can serve many items and
    /// receive the item it was invoked for.
    /// </summary>
    public IMvxAsyncCommand<FondoItemViewModel> DownloadDocumentosFondoCommand
    {
        get => this.downloadDocumentosFondoCommand;
        set
        {
            SetProperty(ref downloadDocumentosFondoCommand, value);
        }
    }

    private IMvxAsyncCommand<FondoItemViewModel> datosGeneralesFondoCommand;
    /// <summary>
    /// Another command that takes the item as its parameter. Replacing it through this setter
    /// notifies the view so any existing binding picks up the new command.
    /// </summary>
    public IMvxAsyncCommand<FondoItemViewModel> DatosGeneralesFondoCommand
    {
        get => datosGeneralesFondoCommand;
        set
        {
            SetProperty(ref datosGeneralesFondoCommand, value);
        }
    }

    private IMvxCommand<FondoItemViewModel> seleccionarFondoCommand;
    /// <summary>
    /// Synchronous IMvxCommand, unlike the asynchronous commands around it. Running it does not
    /// change Seleccionado unless the assigned command does so.
    /// </summary>
    public IMvxCommand<FondoItemViewModel> SeleccionarFondoCommand
    {
        get => seleccionarFondoCommand;
        set
        {
            SetProperty(ref seleccionarFondoCommand, value);
        }
    }

    private IMvxAsyncCommand rentabilidadSimpleCommand;
    /// <summary>
    /// Unlike the item commands, this command and RentabilidadTAECommand take no parameter.
    /// Whatever they act on must come from the code that built them.
    /// </summary>
    public IMvxAsyncCommand RentabilidadSimpleCommand
    {
        get => rentabilidadSimpleCommand;
        set
        {
            SetProperty(ref rentabilidadSimpleCommand, value);
        }
    }

    private IMvxAsyncCommand rentabilidadTAECommand;
    public IMvxAsyncCommand RentabilidadTAECommand
    {
        get => rentabilidadTAECommand;
        set
        {
            SetProperty(ref rentabilidadTAECommand, value);
        }
    }

    private IMvxAsyncCommand<FondoItemViewModel> cambioPoliticaCommand;
    public IMvxAsyncCommand<FondoItemViewModel> CambioPoliticaCommand
    {
        get => cambioPoliticaCommand;
        set
        {
            SetProperty(ref cambioPoliticaCommand, value);
        }
    }

    private string rentabilidad1MesStr;
    /// <summary>
    /// Period returns for one, three and twelve months, plus RentabilidadActualStr, are stored as
    /// finished text, not computed from DatosRentabilidadActual.
    /// </summary>
    public string Rentabilidad1MesStr
    {
        get
        {
            return this.rentabilidad1MesStr;
        }
        set
        {
            SetProperty(ref rentabilidad1MesStr, value);
        }
    }

    private string rentabilidad3MesesStr;
    public string Rentabilidad3MesesStr
    {
        get
        {
            return this.rentabilidad3MesesStr;
        }
        set
        {
            SetProperty(ref rentabilidad3MesesStr, value);
        }
    }

    private string rentabilidad12MesesStr;
    public string Rentabilidad12MesesStr
    {
        get
        {
            return this.rentabilidad12MesesStr;
        }
        set
        {
            SetProperty(ref rentabilidad12MesesStr, value);
        }
    }

    private string rentabilidadActualStr;
    public string RentabilidadActualStr
    {
        get
        {
            return this.rentabilidadActualStr;
        }
        set
        {
            SetProperty(ref rentabilidadActualStr, value);
        }
    }

    private string rentabilidadTae3AniosStr;
    /// <summary>
    /// Plural-named variant; it has its own field separate from RentabilidadTae3AnioStr above, and
    /// the two can hold different text.
    /// </summary>
    public string RentabilidadTae3AniosStr
    {
        get
        {
            return this.rentabilidadTae3AniosStr;
        }
        set
        {
            SetProperty(ref rentabilidadTae3AniosStr, value);
        }
    }


    private string rentabilidadTae5AniosStr;
    public string RentabilidadTae5AniosStr
    {
        get
        {
            return this.rentabilidadTae5AniosStr;
        }
        set
        {
            SetProperty(ref rentabilidadTae5AniosStr, value);
        }
    }

    private string rentabilidadTae1Anio;
    /// <summary>
    /// Like its neighbours, this holds text despite lacking the Str suffix. The value is whatever
    /// string the caller supplies, not a number.
    /// </summary>
    public string RentabilidadTae1Anio
    {
        get
        {
            return this.rentabilidadTae1Anio;
        }
        set
        {
            SetProperty(ref rentabilidadTae1Anio, value);
        }
    }

    private string rentabilidadTae2Anio;
    public string RentabilidadTae2Anio
    {
        get
        {
            return this.rentabilidadTae2Anio;
        }
        set
        {
            SetProperty(ref rentabilidadTae2Anio, value);
        }
    }

    private string rentabilidadTae3Anio;
    public string RentabilidadTae3Anio
    {
        get
        {
            return this.rentabilidadTae3Anio;
        }
        set
        {
            SetProperty(ref rentabilidadTae3Anio, value);
        }
    }

    private string rentabilidadTae4Anio;
    public string RentabilidadTae4Anio
    {
        get
        {
            return this.rentabilidadTae4Anio;
        }
        set
        {
            SetProperty(ref rentabilidadTae4Anio, value);
        }
    }

    private string rentabilidadTae5Anio;
    public string RentabilidadTae5Anio
    {
        get
        {
            return this.rentabilidadTae5Anio;
        }
        set
        {
            SetProperty(ref rentabilidadTae5Anio, value);
        }
    }

    private string masInformacion;
    public string MasInformacion
    {
        get => this.masInformacion;
        set
        {
            SetProperty(ref masInformacion, value);
        }
    }

    private bool requiereNIFComercializadora;
    /// <summary>
    /// A plain flag with no effect inside this class; whatever uses it reads the value as assigned.
    /// </summary>
    public bool RequiereNIFComercializadora
    {
        get => requiereNIFComercializadora;
        set
        {
            SetProperty(ref requiereNIFComercializadora, value);
        }
    }

    private string entidad;

    public string Entidad
    {
        get => entidad;
        set
        {
            SetProperty(ref entidad, value);
        }
    }

    private string _nombreGestora;
    public string NombreGestora
    {
        get => this._nombreGestora;
        set
        {
            SetProperty(ref _nombreGestora, value);
        }
    }

    private string _FechaSaldoPatrimonial;

    /// <summary>
    /// Held as preformatted text, not a DateTime, so formatting and culture are decided by the code
    /// that fills it.
    /// </summary>
    public string FechaSaldoPatrimonial
    {
        get => this._FechaSaldoPatrimonial;
        set
        {
            SetProperty(ref _FechaSaldoPatrimonial, value);
        }
    }

    private string _FechaSaldoPatrimonialTitle;

    public string FechaSaldoPatrimonialTitle
    {
        get => this._FechaSaldoPatrimonialTitle;
        set
        {
            SetProperty(ref _FechaSaldoPatrimonialTitle, value);
        }
    }

    private decimal _MovimientosPendientes;

    /// <summary>
    /// A numeric pending amount. MovimientosPendientesStr and MovimientoPositivo are
    /// auto-properties not derived from it, so they must be kept consistent when filled.
    /// </summary>
    public decimal MovimientosPendientes
    {
        get => _MovimientosPendientes;
        set
        {
            SetProperty(ref _MovimientosPendientes, value);
        }
    }

    /// <summary>
    /// Getter y setter del atributo ValorParticipaciones
    /// </summary>
    public string ValorParticipaciones { get; internal set; }

    /// <summary>
    /// Getter y setter del atributo MovimientosPendientesStr
    /// </summary>
    public string MovimientosPendientesStr { get; internal set; }

    /// <summary>
    /// Getter y setter del atributo NumeroParticipacionesStr
    /// </summary>
    public string NumeroParticipacionesStr { get; internal set; }

    /// <summary>
    /// Getter y setter del atributo MovimientoPositivo
    /// </summary>
    public bool MovimientoPositivo { get; internal set; }

    private bool _volatilidadInferior3Anios;
    /// <summary>
    /// The flag and VolatilidadInferior3AniosText are set separately; the text is not cleared or
    /// filled when the flag changes.
    /// </summary>
    public bool VolatilidadInferior3Anios
    {
        get => _volatilidadInferior3Anios;
        // Expression-bodied setters from here on call the same SetProperty, with the same
        // notify-on-change behaviour.
        set => SetProperty(ref _volatilidadInferior3Anios, value);
    }

    private string _volatilidadInferior3AniosText;
    public string VolatilidadInferior3AniosText
    {
        get => _volatilidadInferior3AniosText;
        set => SetProperty(ref _volatilidadInferior3AniosText, value);
    }

    private bool _sostenible;
    public bool Sostenible
    {
        get => _sostenible;
        set => SetProperty(ref _sostenible, value);
    }

    private decimal? _horizonteTemporal;
    /// <summary>
    /// Nullable, so a missing horizon stays null. HorizonteTemporalStr is not produced from it
    /// here.
    /// </summary>
    public decimal? HorizonteTemporal
    {
        get => _horizonteTemporal;
        set => SetProperty(ref _horizonteTemporal, value);
    }

    private string _HorizonteTemporalStr;
    public string HorizonteTemporalStr
    {
        get => _HorizonteTemporalStr;
        set => SetProperty(ref _HorizonteTemporalStr, value);
    }

    private string _porcentajeCostesRecurrentes;

    /// <summary>
    /// Stored as a string even though it is a percentage, so no numeric formatting or range check
    /// applies to it in this class.
    /// </summary>
    public string PorcentajeCostesRecurrentes
    {
        get => _porcentajeCostesRecurrentes;
        set => SetProperty(ref _porcentajeCostesRecurrentes, value);
    }

    private bool _contratableOnline;
    /// <summary>
    /// A plain flag defaulting to false, so an item never assigned this reads as not contractable
    /// online.
    /// </summary>
    public bool ContratableOnline
    {
        get => _contratableOnline;
        set => SetProperty(ref _contratableOnline, value);
    }
}
