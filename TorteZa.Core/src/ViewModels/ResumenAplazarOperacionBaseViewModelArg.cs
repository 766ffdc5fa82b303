/*
 * Declares an empty public argument type with no members, so instances carry no data of their own.
 */
using TorteZa.Core.JaltatixManagers.Cuentas;
using TorteZa.Core.JaltatixManagers.Prestamos;
using TorteZa.Core.Models;
using TorteZa.Core.Services;
using Jaltatix.Omnicanalidad.Canales.BancaMovil.Contract;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace TorteZa.Core.ViewModels;

public class ResumenAplazarOperacionBaseViewModelArg
{
}
