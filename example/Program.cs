/*
 * Runs the installer flow once: one instance records the update from the command-line versions, a
 * fresh instance reads and prints it, then the uninstall statistic and the new-version
 * notification follow.
 */
using System;
using DeepL.ViewModels.Installer;
using Example;

var app = new DesktopApplication();
// Version.Parse throws on text it can't parse, and a missing argument leaves null.
var from = args.Length > 0 ? Version.Parse(args[0]) : null;
var to = args.Length > 1 ? Version.Parse(args[1]) : null;
InstallerViewModel Start() => new InstallerViewModel(app, new Lazy<IAutoRunRepository>(() => app), app, app, app, app);

Start().OnIsUpdatedTo(from, to);
var installer = Start();
Console.WriteLine($"""
    Update: {installer.UpdateUrl} ({installer.UpdateUrlAuthentication})
    Uninstall: {installer.UninstallUrl}
    Zero install: {installer.IsZeroInstall}
    Was updated: {installer.WasUpdated} {installer.WasUpdatedFromVersion} -> {installer.WasUpdatedToVersion}
    {string.Join(" ", installer.ContextMenuSupportedFileExtensions)}
    """);
installer.SendUninstallStatistic();
var notification = new NewVersionNotificationViewModel(app, to?.ToString());
Console.WriteLine(notification.Text);
notification.Restart.Execute(null);
