/*
 * Product record used for accounts, cards and other product kinds, holding ordering, aliases,
 * balances, limits, status enums and many permission flags. Most members are plain settable
 * properties, and three are computed on every read. PuedoCargarTarjeta and PuedoDescargarTarjeta
 * each combine two of the stored flags, and IsTarjetaCredito compares TipoTarjeta with CREDITO.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.Models;

public class Producto
{
    public int Orden { get; set; }

    /// <summary>
    /// OrdenPM and AliasPM are stored separately from Orden and Alias, and the class never copies
    /// one value into the other.
    /// </summary>
    public int OrdenPM { get; set; }

    public string Numero { get; set; }

    public string Nombre { get; set; }

    public TipoProducto Tipo { get; set; }

    public TipoTarjeta TipoTarjeta { get; set; }

    public TipoTarjetaFamilia TipoTarjetaFamilia { get; set; }

    public TipoEmisorTarjeta EmisorTarjeta { get; set; }

    public string Alias { get; set; }

    public string AliasPM { get; set; }

    public TipoPropietario Propietario { get; set; }

    public double Porcentaje { get; set; }

    /// <summary>
    /// Of all the amounts, only Saldo is nullable, so a missing balance stays null rather than 0.0.
    /// </summary>
    public double? Saldo { get; set; }

    public double Limite { get; set; }

    public double Dispuesto { get; set; }

    public string Moneda { get; set; }

    public double Cargos { get; set; }

    public double Abonos { get; set; }

    public bool Operable { get; set; }

    public bool EsConsultable { get; set; }

    public bool Oculto { get; set; }

    public bool Bloqueable { get; set; }

    public DateTime FechaConsulta { get; set; }

    public DateTime FechaOperabilidad { get; set; }

    public bool Restrictiva { get; set; }

    public bool Activo { get; set; }

    /// <summary>
    /// Null until assigned, not an empty list.
    /// </summary>
    public List<Movimiento> Movimientos { get; set; }

    public double LimiteComprasDia { get; set; }

    public string IBAN { get; set; }

    public string Prefijo { get; set; }

    public string Periodo { get; set; }

    public bool EsPrincipal { get; set; }

    public bool EsProductoPfm { get; set; }

    public string TipoCuentaPlanPensiones { get; set; }

    public TipoEstadoProducto Estado { get; set; }

    public TipoPendActivacion PendActivacion { get; set; }

    public bool EsInformacionExtraDisponible { get; set; }

    public TipoSeguro TipoSeguro { get; set; }

    /// <summary>
    /// True if PuedoCargarTarjetaDesdeCuenta or PuedoCargarTarjetaDesdeTarjeta is set; for example,
    /// only the card-source flag true still gives true.
    /// </summary>
    public bool PuedoCargarTarjeta => PuedoCargarTarjetaDesdeCuenta || PuedoCargarTarjetaDesdeTarjeta;

    /// <summary>
    /// Combines PuedoDescargarTarjetaACuenta and PuedoDescargarTarjetaATarjeta the same way; both
    /// false gives false.
    /// </summary>
    public bool PuedoDescargarTarjeta => PuedoDescargarTarjetaACuenta || PuedoDescargarTarjetaATarjeta;

    public bool PuedoCargarTarjetaDesdeCuenta { get; set; }

    public bool PuedoDescargarTarjetaACuenta { get; set; }

    public bool PuedoCargarTarjetaDesdeTarjeta { get; set; }

    public bool PuedoDescargarTarjetaATarjeta { get; set; }

    /// <summary>
    /// These account-side flags feed into neither computed card property.
    /// </summary>
    public bool PuedoDescargarCuentaATarjeta { get; set; }

    public bool PuedoCargarCuentaDesdeTarjeta { get; set; }

    public bool PuedoDescargarCuentaACuentaPropia { get; set; }

    public bool PuedoDescargarCuentaACuentaAjena { get; set; }

    public bool PuedoModificarCancelarDomiciliaciones { get; set; }

    public bool IsTarjetaCredito => TipoTarjeta == TipoTarjeta.CREDITO;

    public bool EsProductoRestringido { get; set; }

    public string IdProductoInterno { get; set; }

    public string RealmIdentifier { get; set; }

    public Producto()
    {
    }
}
