using System.Collections.Generic;
using Android.Content;
using Android.Database;
using TorteZa.Core.Services;

namespace TorteZa.Droid.Views
{
    /// <summary>
    /// The places suggested for a search on the branches map, written from that map: it keeps the
    /// places it is given, in their order, and hands them as a cursor of their descriptions.
    /// </summary>
    public class OficinasSuggestionDatabase
    {
        public const string ColumnDescripcion = "descripcion";

        private readonly MatrixCursor _cursor = new MatrixCursor(new[] { "_id", ColumnDescripcion });

        public OficinasSuggestionDatabase(Context context)
        {
        }

        public void AddItems(List<LocationSearchResult> sugerencias)
        {
            foreach (var sugerencia in sugerencias)
                _cursor.AddRow(new Java.Lang.Object[] { _cursor.Count, sugerencia.Descripcion });
        }

        public ICursor GetCursor() => _cursor;
    }
}
