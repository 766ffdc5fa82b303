/*
 * Picks an icon resource name from a file name's extension and falls back to a generic
 * empty-documents icon for any extension it does not list.
 */
using System;
using System.Globalization;
using System.Linq;
using MvvmCross.Converters;


namespace TorteZa.Core.Converters
{
    public class IconoTipoDocumentoMiGestorConverter : MvxValueConverter<string, string>
    {
        protected override string Convert(string filename, Type targetType, object parameter, CultureInfo culture)
        {
            // The text after the last dot is taken. A name with no dot yields the whole name,
            // which then falls through to the default icon.
            string extension = filename.Split('.').Last();

            // Matching is case-sensitive, so 'PDF' gets the default icon rather than icon_pdf.
            switch (extension)
            {
                case "bmp":
                    return "icon_bmp";
                case "doc":
                    return "icon_doc";
                case "docx":
                    return "icon_docx";
                case "gif":
                    return "icon_gif";
                case "jpeg":
                    return "icon_jpeg";
                case "jpg":
                    return "icon_jpg";
                case "pdf":
                    return "icon_pdf";
                case "png":
                    return "icon_png";
                case "ppt":
                    return "icon_ppt";
                case "pptx":
                    return "icon_pptx";
                case "sop":
                    return "icon_sop";
                case "txt":
                    return "icon_txt";
                case "xls":
                    return "icon_xls";
                case "xml":
                    return "icon_xml";
                case "zip":
                    return "icon_zip";
                default:
                    return "icon_documentos_empty";
            }
        }
    }
}
