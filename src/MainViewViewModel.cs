/*
 * Holds viewer names in an observable collection and derives visibility and display text from it.
 * Every change to the collection raises notifications for both derived properties.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Talrivia.RemoteControl.Desktop.UI.ViewModels;

public class MainViewViewModel : ObservableObject, IMainViewViewModel
{
    public MainViewViewModel()
    {
        // Clear raises CollectionChanged, so the text becomes empty and visibility becomes false.
        RemoveViewersCommand = new RelayCommand(Viewers.Clear);
        Viewers.CollectionChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(ViewersText));
            OnPropertyChanged(nameof(IsViewersWindowVisible));
        };
    }

    public ObservableCollection<string> Viewers { get; } = new();

    public bool IsViewersWindowVisible => Viewers.Count > 0;

    /// <summary>
    /// For example, Alice and Bob give "Alice, Bob", and no viewers give an empty string.
    /// </summary>
    public string ViewersText => string.Join(", ", Viewers);

    public ICommand RemoveViewersCommand { get; }
}
