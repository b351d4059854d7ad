/*
 * Exposes the zero-install flag and the autorun setting, each observable, plus a busy flag for
 * autorun changes.
 */
using System;

namespace DeepL.ViewModels.Installer
{
    public interface IAutoRunRepository
    {
        bool IsZeroInstall { get; }

        bool IsAutorunEnabled { get; set; }
        IObservable<bool> ObserveIsAutorunEnabled { get; }

        bool IsAutorunEnabledBusy { get; }
        IObservable<bool> ObserveIsAutorunEnabledBusy { get; }
    }
}
