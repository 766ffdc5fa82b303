/*
 * Holds three display strings for one consent entry; the constructor assigns them through the
 * properties, so each goes through SetProperty like any later change.
 */
using MvvmCross.Commands;

namespace TorteZa.Core.ViewModels
{
    public class ConsentimientoItemViewModel : ParcialBaseViewModel
    {
        private string _NombreCeca;
        private string _Nombre;
        private string _Valor;
        /// <summary>
        /// All three values are supplied at construction; there is no parameterless constructor.
        /// </summary>
        public ConsentimientoItemViewModel(string nombreCeca, string nombre, string valor)
        {
            NombreCeca = nombreCeca;
            Nombre = nombre;
            Valor = valor;
        }

        public string NombreCeca
        {
            get { return _NombreCeca; }
            set { SetProperty(ref _NombreCeca, value); }
        }

        public string Nombre
        {
            get { return _Nombre; }
            set { SetProperty(ref _Nombre, value); }
        }

        public string Valor
        {
            get { return _Valor; }
            set { SetProperty(ref _Valor, value); }
        }

    }
}
