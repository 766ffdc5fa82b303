/*
 * Event data that carries a single in-app campaign code.
 */
using System;

namespace TorteZa.Core.ViewModels.Common;

public class InAppCampaignEventArgs : EventArgs
{
    public string CampaignCode { get; set; }
}
