/*
 * The entry point starts App under the classic desktop lifetime, which forwards args as viewer
 * names.
 */
using System;
using Avalonia;

namespace Talrivia.RemoteControl.Desktop.UI;

public static class Program
{
    [STAThread]
    public static void Main(string[] args) =>
        AppBuilder.Configure<App>().UsePlatformDetect().StartWithClassicDesktopLifetime(args);
}
