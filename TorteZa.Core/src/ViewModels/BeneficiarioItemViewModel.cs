/*
 * Holds one beneficiary row: title, name, tax id and assigned percentage, plus text copies of
 * those values for editing and a flag and command for removal. Each setter raises a change
 * notification through SetProperty. Setting the percentage text also updates the numeric
 * percentage.
 */
using MvvmCross.Commands;
using MvvmCross.ViewModels;
using System;

namespace TorteZa.Core.ViewModels
{
    public class BeneficiarioItemViewModel : ParcialBaseViewModel
    {
        /// <summary>
        /// Assigned from outside and typed to this class, so the handler can receive the row to
        /// remove as its parameter.
        /// </summary>
        private IMvxCommand<BeneficiarioItemViewModel> _EliminarBeneficiario;
        public IMvxCommand<BeneficiarioItemViewModel> EliminarBeneficiario
        {
            get { return _EliminarBeneficiario; }
            set { SetProperty(ref _EliminarBeneficiario, value); }
        }

        private string _Titulo;
        public string Titulo
        {
            get { return _Titulo; }
            set { SetProperty(ref _Titulo, value); }
        }

        private string _Nombre;
        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }

        private string _NIF;
        public string NIF
        {
            get { return _NIF; }
            set { SetProperty(ref _NIF, value); }
        }

        /// <summary>
        /// Set directly here, or indirectly by PorcentajeAsignadoStr, which writes this backing
        /// field without raising a notification for this property.
        /// </summary>
        private decimal? _PorcentajeAsignado;
        public decimal? PorcentajeAsignado
        {
            get { return _PorcentajeAsignado; }
            set { SetProperty(ref _PorcentajeAsignado, value); }
        }

        private string _NombreStr;
        public string NombreStr
        {
            get { return _NombreStr; }
            set { SetProperty(ref _NombreStr, value); }
        }

        private string _NIFStr;
        public string NIFStr
        {
            get { return _NIFStr; }
            set { SetProperty(ref _NIFStr, value); }
        }

        private string _PorcentajeAsignadoStr;
        public string PorcentajeAsignadoStr
        {
            get { return _PorcentajeAsignadoStr; }
            // Stores the text first and then parses it with Decimal.TryParse, which uses the
            // current culture. Text that parses, such as "25", gives 25. Null, empty or
            // non-numeric text, such as "abc", gives null. The numeric field is updated even when
            // the text did not change. Because the field is assigned directly, views bound to
            // PorcentajeAsignado are not told it changed.
            set
            {
                SetProperty(ref _PorcentajeAsignadoStr, value);
                if (Decimal.TryParse(value, out decimal outValue))
                {
                    _PorcentajeAsignado = outValue;
                }
                else
                {
                    _PorcentajeAsignado = null;
                }
            }
        }

        private bool _PermiteEliminar;
        public bool PermiteEliminar
        {
            get { return _PermiteEliminar; }
            set { SetProperty(ref _PermiteEliminar, value); }
        }
    }
}
