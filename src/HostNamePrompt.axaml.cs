/*
 * Avalonia window that loads its markup when constructed and reads its DataContext as a typed view
 * model.
 */
using Avalonia.Controls;
using Talrivia.RemoteControl.Desktop.UI.ViewModels;

namespace Talrivia.RemoteControl.Desktop.UI.Views;

public partial class HostNamePrompt : Window
{
    public HostNamePrompt()
    {
        InitializeComponent();
    }

    public HostNamePromptViewModel? ViewModel
    {
        // Yields null when DataContext is unset or holds a different type.
        get => DataContext as HostNamePromptViewModel;
    }
}
