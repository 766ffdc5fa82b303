/*
 * A bindable contact list item holding a tax id, name, role, phone, email, photo bytes and two
 * flags, with every setter going through the base class's SetProperty. Equality and hashing use
 * only the five text fields, so the photo and both flags never affect whether two items match.
 */
using System;
using System.Collections.Generic;

namespace TorteZa.Core.ViewModels
{
    public class MiGestorInfoContactoListItemView : ParcialBaseViewModel, IEquatable<MiGestorInfoContactoListItemView>
    {
        /// <summary>
        /// Nif, Nombre and Rol start as empty strings while Telefono and Email start null, and
        /// Equals treats empty and null as different.
        /// </summary>
        private string _nif = string.Empty;
        private string _nombre = string.Empty;
        private string _rol = string.Empty;
        private string _telefono;
        private string _Email;
        private byte[] _Foto;
        private bool _tieneFoto;
        private bool _esTecnico;

        public string Nif
        {
            get => _nif;
            set { SetProperty(ref _nif, value); }
        }
        public string Nombre
        {
            get => _nombre;
            set { SetProperty(ref _nombre, value); }
        }
        public string Rol
        {
            get => _rol;
            set { SetProperty(ref _rol, value); }
        }
        public string Telefono
        {
            get => _telefono;
            set { SetProperty(ref _telefono, value); }
        }
        public string Email
        {
            get => _Email;
            set { SetProperty(ref _Email, value); }
        }

        public byte[] Foto { 
            get => _Foto; 
            set {
                SetProperty(ref _Foto, value);
                // Only a non-null photo changes the flag; assigning null leaves TieneFoto as it
                // was.
                if(value != null)
                {
                    TieneFoto = true;
                }
            }
        }
        public bool TieneFoto
        {
            get => _tieneFoto;
            set { SetProperty(ref _tieneFoto, value); }
        }
        public bool EsTecnico
        {
            get => _esTecnico;
            set { SetProperty(ref _esTecnico, value); }
        }
        public override bool Equals(object obj)
        {
            return Equals(obj as MiGestorInfoContactoListItemView);
        }

        /// <summary>
        /// Strings are compared with ordinal ==, so two items differing only in Foto, TieneFoto or
        /// EsTecnico are equal.
        /// </summary>
        public bool Equals(MiGestorInfoContactoListItemView other)
        {
            return other != null &&
                   Nif == other.Nif &&
                   Nombre == other.Nombre &&
                   Rol == other.Rol &&
                   Telefono == other.Telefono &&
                   Email == other.Email;
        }

        /// <summary>
        /// Hashes the same five fields Equals compares, so equal items get equal hashes; a null
        /// field contributes 0.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 167440665;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Nif);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Nombre);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Rol);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Telefono);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(Email);
            return hashCode;
        }

        public static bool operator ==(MiGestorInfoContactoListItemView left, MiGestorInfoContactoListItemView right)
        {
            // The default comparer returns true for two nulls and false for one null, and
            // otherwise calls Equals, so this operator does not call itself.
            return EqualityComparer<MiGestorInfoContactoListItemView>.Default.Equals(left, right);
        }

        public static bool operator !=(MiGestorInfoContactoListItemView left, MiGestorInfoContactoListItemView right)
        {
            return !(left == right);
        }

     
    }
}
