/*
 * Builds the service container at startup and publishes it through StaticServiceProvider. On
 * desktop it shows a host-name prompt as the main window. When the prompt closes, the handler logs
 * the entered host and adds each command-line argument to the singleton MainViewViewModel's
 * Viewers. It then creates the viewers window.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;
using Talrivia.RemoteControl.Desktop.Shared;
using Talrivia.RemoteControl.Desktop.UI.ViewModels;
using Talrivia.RemoteControl.Desktop.UI.Views;

namespace Talrivia.RemoteControl.Desktop.UI;

public partial class App : Application
{
    public override void Initialize() => AvaloniaXamlLoader.Load(this);

    public override void OnFrameworkInitializationCompleted()
    {
        var services = new ServiceCollection();
        // Registered as a singleton so that the Closed handler and any later lookup through
        // StaticServiceProvider share one instance.
        services.AddSingleton<IMainViewViewModel, MainViewViewModel>();
        var provider = services.BuildServiceProvider();
        // Set before any window exists, so code that resolves services statically finds the
        // provider.
        StaticServiceProvider.Instance = provider;

        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // Closing the prompt, which is the main window, must not end the application before
            // the viewers window is created.
            desktop.ShutdownMode = ShutdownMode.OnExplicitShutdown;
            var prompt = new HostNamePrompt { DataContext = new HostNamePromptViewModel() };
            prompt.Closed += (_, _) =>
            {
                Console.WriteLine($"Server URL: {prompt.ViewModel?.Host}");
                // The cast is needed because Viewers is not on IMainViewViewModel, and it only
                // works while MainViewViewModel is the registered implementation.
                var viewModel = (MainViewViewModel)provider.GetRequiredService<IMainViewViewModel>();
                // The names stand in for the viewers that the remote-control server would connect.
                foreach (var name in desktop.Args ?? [])
                {
                    viewModel.Viewers.Add(name);
                }
                // The window shows itself while there are viewers.
                new ViewersViewWindow();
            };
            desktop.MainWindow = prompt;
        }

        base.OnFrameworkInitializationCompleted();
    }
}
