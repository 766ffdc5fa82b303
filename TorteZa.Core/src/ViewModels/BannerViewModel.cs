/*
 * Holds one banner's title, link path, action with its type and image bytes, with no behaviour of
 * its own.
 */
using TorteZa.Core.Models;
using MvvmCross;
using MvvmCross.Commands;
using MvvmCross.Localization;
using System;

namespace TorteZa.Core.ViewModels
{
    public class BannerViewModel
    {
        public string Title { get; set; }
        public string UrlPath { get; set; }
        public string Action { get; set; }
        public TipoAccion ActionType { get; set; }
        public byte[] ImageByteArray { get; set; }
        public BannerViewModel()
        {
        }
    }
}
