/*
 * Builds a small 250 by 60 window that stays on top, stays out of the taskbar and opens at a fixed
 * screen position. Outside the designer it binds to the main view model taken from the static
 * service provider. Pressing the left mouse button on it lets the user drag it.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Talrivia.RemoteControl.Desktop.Shared;
using Talrivia.RemoteControl.Desktop.UI.ViewModels;
using Microsoft.Extensions.DependencyInjection;


namespace Talrivia.RemoteControl.Desktop.UI.Views;

public partial class ViewersViewWindow : Window
{
    public ViewersViewWindow()
    {
        InitializeComponent();

        Width = 250;
        Height = 60;
        ShowInTaskbar = false;
        Topmost = true;
        // Manual placement makes the window use the Position set below instead of a computed
        // startup location.
        WindowStartupLocation = WindowStartupLocation.Manual;

        Position = new PixelPoint(1000, 300);
        IsVisible = true;
        CornerRadius = new CornerRadius(50, 50, 50, 50);

        if (!Design.IsDesignMode)
        {
            // If Instance is null, the null-conditional leaves DataContext null.
            DataContext = StaticServiceProvider.Instance?.GetService<IMainViewViewModel>();
        }
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        // Only a left-button press starts a move drag; other buttons just pass through the base
        // handler.
        if (e.GetCurrentPoint(this).Properties.IsLeftButtonPressed)
        {
            BeginMoveDrag(e);
        }
    }
}
