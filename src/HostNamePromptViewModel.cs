/*
 * View model for the host-name prompt: it holds the typed host and closes the given window when OK
 * runs.
 */
using System;
using Avalonia.Controls;
using Avalonia.Platform;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Talrivia.RemoteControl.Desktop.UI.ViewModels;

public partial class HostNamePromptViewModel : ObservableObject
{
    /// <summary>
    /// Generates a Host property that raises change notifications.
    /// </summary>
    [ObservableProperty]
    private string? _host;

    // Assets/icon.png is a blank placeholder: the icon art is missing.
    public WindowIcon WindowIcon { get; } =
        new(AssetLoader.Open(new Uri("avares://Talrivia.RemoteControl.Desktop/Assets/icon.png")));

    /// <summary>
    /// Closing the window fires App's Closed handler.
    /// </summary>
    [RelayCommand]
    private void OK(Window window) => window.Close();
}
