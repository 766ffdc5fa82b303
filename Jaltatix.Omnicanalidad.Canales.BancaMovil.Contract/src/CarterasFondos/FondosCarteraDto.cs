using System;

namespace Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract.CarterasFondos
{
    /// <summary>
    /// One fund position held in a managed portfolio. Numeric fields are nullable so that an absent
    /// value can be told apart from zero.
    /// </summary>
    public class FondosCarteraDto
    {
        /// <summary>
        /// Código de valor del título poseído en cartera con formato: XXXXXXX9999 (7 caracteres alfanuméricos + cuatro dígitos
        /// numéricos)
        /// </summary>
        public string CodigoValor { get; set; }

        /// <summary>
        /// Descripción del valor
        /// </summary>
        public string DescripcionValor { get; set; }

        /// <summary>
        /// Tipo de fondo:
        /// 01 Fondo RV
        /// 02 Fondo RF
        /// 03 Fondo Mixto RV dominante
        /// 04 Fondo Mixto RF dominante
        /// 05 Fondo Monetario
        /// 06 Fondo Garantizado RV
        /// 07 Fondo Garantizado RF
        /// 08 Fondo de Fondos RV
        /// 09 Fondo de Fondos RF
        /// 10 Fondo Mixto Alternativo
        /// 11 Fondo Inmobiliario
        /// 12 Fondo Inmuebles (art.35.6 CC.AA.)
        /// 13 Fondo Inmuebles (Disp.adic.2ª Ley 50/98)
        /// 14 Fondo RV Internacional
        /// </summary>
        public string TipoFondo { get; set; }

        /// <summary>
        /// Número de participaciones del fondo en cartera.
        /// </summary>
        public decimal? Participaciones { get; set; }

        /// <summary>
        /// Saldo (euros) del fondo de inversión en cartera
        /// </summary>
        public decimal? Saldo { get; set; }

        /// <summary>
        /// Peso (%) del fondo de inversión dentro del patrimonio de la cartera.
        /// </summary>
        public decimal? Porcentaje { get; set; }

        /// <summary>
        /// Nullable amount kept next to Saldo; the two are separate properties and neither is
        /// derived from the other here.
        /// </summary>
        public decimal? Importe { get; set; }

        /// <summary>
        /// Fecha de cálculo del valor liquidativo en formato DD-MM-AAAA
        /// </summary>
        public DateTime? FechaLiquidacion { get; set; }

        /// <summary>
        /// Indica si se aplican gastos al reembolso. Aplicable cuando la agencia es 9998 (Direcccion).
        /// </summary>
        public decimal? Gastos { get; set; }

        /// <summary>
        /// Participaciones pignoradas de la cuenta de valores asociada al contrato de carteras
        /// </summary>
        public decimal? ParticipacionesBloqueadas { get; set; }

        /// <summary>
        /// Saldo bloqueado del título poseído en cartera.
        /// </summary>
        public decimal? SaldoBloqueado { get; set; }

        /// <summary>
        /// Indica si el fondo está activo o no. 1 Activo / 0 No Activo
        /// </summary>
        public bool? Activo { get; set; }

        /// <summary>
        /// Código ISIN del título poseído en cartera.
        /// </summary>
        public string CodigoISIN { get; set; }

        /// <summary>
        /// Indica si el fondo es o no multifamilia
        /// </summary>
        public string Familia { get; set; }
        /// <summary>
        /// The flags and descriptions from here down to CarteraGestionada carry no documentation;
        /// the two booleans are nullable and so have three states, with null meaning not reported.
        /// </summary>
        public bool? EsGestoraTalvotix { get; set; }
        public DateTime? FechaComentario { get; set; }
        public string DescripcionFamilia { get; set; }
        public bool? EsAsg { get; set; }
        public string NombreFondo { get; set; }
        public string CarteraGestionada { get; set; }

        /// <summary>
        /// Nivel de Riesgo 1 baja ... 6 Alta (No incluido en el PDF pero si en el excel)
        /// </summary>
        public int? NivelRiesgo { get; set; }
    }
}
