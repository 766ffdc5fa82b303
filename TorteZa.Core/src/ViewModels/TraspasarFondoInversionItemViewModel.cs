/*
 * Holds the data shown for one fund transfer from an origin fund to a destination fund. It covers
 * the account, both funds' names and numbers, date, approximate amount, commission per side,
 * units, delivery options, order texts, document lists and marketer details. Every property is a
 * thin wrapper whose setter goes through SetProperty. No property derives from another, so nothing
 * here computes or validates; values come only from callers assigning them.
 */
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.Fondos;

namespace TorteZa.Core.ViewModels
{
    public class TraspasarFondoInversionItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Origin and destination values are parallel fields, such as fondoOrigenNombre and
        /// fondoDestinoNombre, and no setter copies or checks one side against the other.
        /// </summary>
        string cuentaNombre;
        string cuentaNumero;
        string fondoOrigenNombre;
        string fondoOrigenNumero;
        string fondoDestinoNombre;
        string fondoDestinoNumero;
        /// <summary>
        /// Held as text, so the date arrives already formatted and this class applies no culture or
        /// format to it.
        /// </summary>
        string fecha;
        /// <summary>
        /// Amount and commission values are AmountViewModel references. SetProperty only sees a
        /// reference change, so editing fields inside an existing AmountViewModel is not announced
        /// through these properties.
        /// </summary>
        AmountViewModel importeAproximado;
        AmountViewModel comisionOrigen;
        AmountViewModel comisionDestino;
        /// <summary>
        /// Unit counts are stored exactly as assigned, with no rounding or sign check; both default
        /// to zero.
        /// </summary>
        decimal participacionesOrigen;
        decimal participacionesDestino;
        /// <summary>
        /// The delivery options are independent values: a false EnvioInforme does not clear the
        /// periodicities, format or recipient.
        /// </summary>
        bool envioInforme;
        string periodicidadOrigen;
        string periodicidadDestino;
        string formato;
        bool envioCuentas;
        string envioA;

        /// <summary>
        /// Order and applicability texts come as an origin pair and a destination pair of plain
        /// strings.
        /// </summary>
        string ordenOrigen;
        string seAplicaOrigen;

        string ordenDestino;
        string seAplicaDestino;

        bool requierePrecontractual;
        /// <summary>
        /// Until TipoTraspaso is assigned, it holds the enum's default member, the one whose
        /// underlying value is zero.
        /// </summary>
        TipoTraspasoExterno tipoTraspaso;

        /// <summary>
        /// All three document lists are null until assigned, so bound views must cope with a
        /// missing list.
        /// </summary>
        List<DocumentoFondoViewModel> documentosOrigen;
        List<DocumentoFondoViewModel> documentosDestino;
        List<DocumentoFondoViewModel> documentosExtraDestino;        
        string codigoCuentaParticipe;
        string comercializadoraNombre;
        string comercializadoraNIF;
        string avisoMifid;

        public string CuentaNombre
        {
            get { return cuentaNombre; }
            set { SetProperty(ref cuentaNombre, value); }
        }

        public string CuentaNumero
        {
            get { return cuentaNumero; }
            set { SetProperty(ref cuentaNumero, value); }
        }

        public string FondoOrigenNombre
        {
            get { return fondoOrigenNombre; }
            set { SetProperty(ref fondoOrigenNombre, value); }
        }

        public string FondoOrigenNumero
        {
            get { return fondoOrigenNumero; }
            set { SetProperty(ref fondoOrigenNumero, value); }
        }

        public string FondoDestinoNombre
        {
            get { return fondoDestinoNombre; }
            set { SetProperty(ref fondoDestinoNombre, value); }
        }

        public string FondoDestinoNumero
        {
            get { return fondoDestinoNumero; }
            set { SetProperty(ref fondoDestinoNumero, value); }
        }

        public string Fecha
        {
            get { return fecha; }
            set { SetProperty(ref fecha, value); }
        }

        public AmountViewModel ImporteAproximado
        {
            get { return importeAproximado; }
            set { SetProperty(ref importeAproximado, value); }
        }

        public AmountViewModel ComisionOrigen
        {
            get { return comisionOrigen; }
            set { SetProperty(ref comisionOrigen, value); }
        }

        public AmountViewModel ComisionDestino
        {
            get { return comisionDestino; }
            set { SetProperty(ref comisionDestino, value); }
        }

        public decimal ParticipacionesOrigen
        {
            get { return participacionesOrigen; }
            set { SetProperty(ref participacionesOrigen, value); }
        }

        public decimal ParticipacionesDestino
        {
            get { return participacionesDestino; }
            set { SetProperty(ref participacionesDestino, value); }
        }

        public bool EnvioInforme
        {
            get { return envioInforme; }
            set { SetProperty(ref envioInforme, value); }
        }

        public string PeriodicidadOrigen
        {
            get { return periodicidadOrigen; }
            set { SetProperty(ref periodicidadOrigen, value); }
        }

        public string PeriodicidadDestino
        {
            get { return periodicidadDestino; }
            set { SetProperty(ref periodicidadDestino, value); }
        }

        public string Formato
        {
            get { return formato; }
            set { SetProperty(ref formato, value); }
        }

        public bool EnvioCuentas
        {
            get { return envioCuentas; }
            set { SetProperty(ref envioCuentas, value); }
        }

        public string EnvioA
        {
            get { return envioA; }
            set { SetProperty(ref envioA, value); }
        }

        public string OrdenOrigen
        {
            get { return ordenOrigen; }
            set { SetProperty(ref ordenOrigen, value); }
        }

        public string SeAplicaOrigen
        {
            get { return seAplicaOrigen; }
            set { SetProperty(ref seAplicaOrigen, value); }
        }

        public string OrdenDestino
        {
            get { return ordenDestino; }
            set { SetProperty(ref ordenDestino, value); }
        }

        public string SeAplicaDestino
        {
            get { return seAplicaDestino; }
            set { SetProperty(ref seAplicaDestino, value); }
        }

        /// <summary>
        /// Defaults to false; this class does not derive it from the document lists.
        /// </summary>
        public bool RequierePrecontractual
        {
            get { return requierePrecontractual; }
            set { SetProperty(ref requierePrecontractual, value); }
        }

        public TipoTraspasoExterno TipoTraspaso
        {
            get { return tipoTraspaso; }
            set { SetProperty(ref tipoTraspaso, value); }
        }

        /// <summary>
        /// Notification fires only when a different list instance is assigned. Adding or removing
        /// items in the current List raises nothing, so assign a new list to refresh bindings.
        /// </summary>
        public List<DocumentoFondoViewModel> DocumentosOrigen
        {
            get { return documentosOrigen; }
            set { SetProperty(ref documentosOrigen, value); }
        }

        public List<DocumentoFondoViewModel> DocumentosDestino
        {
            get { return documentosDestino; }
            set { SetProperty(ref documentosDestino, value); }
        }

        /// <summary>
        /// Separate from DocumentosDestino; filling one does not affect the other.
        /// </summary>
        public List<DocumentoFondoViewModel> DocumentosExtraDestino
        {
            get { return documentosExtraDestino; }
            set { SetProperty(ref documentosExtraDestino, value); }
        }     

        public string CodigoCuentaParticipe
        {
            get { return codigoCuentaParticipe; }
            set { SetProperty(ref codigoCuentaParticipe, value); }
        }

        /// <summary>
        /// The marketer name, its NIF and the participant account code are plain strings stored as
        /// given, with no format check.
        /// </summary>
        public string ComercializadoraNombre
        {
            get { return comercializadoraNombre; }
            set { SetProperty(ref comercializadoraNombre, value); }
        }

        public string ComercializadoraNIF
        {
            get { return comercializadoraNIF; }
            set { SetProperty(ref comercializadoraNIF, value); }
        }

        public string AvisoMifid
        {
            get { return avisoMifid; }
            set { SetProperty(ref avisoMifid, value); }
        }
    }
}
