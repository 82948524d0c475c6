/*
 * Headless UI tests built on the real App. The first test types a URL into the prompt and checks
 * that Enter stores it and closes the window. The second test relies on StaticServiceProvider
 * being set. It fills the singleton view model and checks the viewers window's text and
 * visibility, then runs the remove command.
 */
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Microsoft.Extensions.DependencyInjection;
using Talrivia.RemoteControl.Desktop.Shared;
using Talrivia.RemoteControl.Desktop.UI;
using Talrivia.RemoteControl.Desktop.UI.ViewModels;
using Talrivia.RemoteControl.Desktop.UI.Views;
using Xunit;

[assembly: AvaloniaTestApplication(typeof(WindowTests))]

public class WindowTests
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    [AvaloniaFact]
    public void PromptTakesTypedUrlAndClosesOnEnter()
    {
        var window = new HostNamePrompt { DataContext = new HostNamePromptViewModel() };
        var closed = false;
        window.Closed += (_, _) => closed = true;
        window.Show();
        // KeyTextInput goes to the focused control, so the TextBox must have focus first.
        window.FindControl<TextBox>("HostTextBox")!.Focus();
        window.KeyTextInput("https://server.test");
        window.KeyPressQwerty(PhysicalKey.Enter, RawInputModifiers.None);
        // This proves the binding wrote the text into the view model.
        Assert.Equal("https://server.test", window.ViewModel!.Host);
        Assert.True(closed);
    }

    [AvaloniaFact]
    public void ViewersWindowShowsViewersUntilXRemovesThem()
    {
        // The window built next is expected to show these names from this shared instance.
        var viewModel = (MainViewViewModel)StaticServiceProvider.Instance!.GetRequiredService<IMainViewViewModel>();
        viewModel.Viewers.Add("Alice");
        viewModel.Viewers.Add("Bob");
        var window = new ViewersViewWindow();
        var text = window.GetLogicalDescendants().OfType<TextBlock>().First();
        Assert.True(window.IsVisible);
        Assert.Equal("Alice, Bob", text.Text);
        // The test executes the command directly instead of clicking, and Single fails if the
        // window has any other button.
        window.GetLogicalDescendants().OfType<Button>().Single().Command!.Execute(null);
        // Clearing the viewers leaves an empty joined string and hides the window.
        Assert.Equal("", text.Text);
        Assert.False(window.IsVisible);
    }
}
