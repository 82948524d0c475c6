/*
 * The binding surface for the viewers window.
 */
using System.Windows.Input;

namespace Talrivia.RemoteControl.Desktop.UI.ViewModels;

public interface IMainViewViewModel
{
    bool IsViewersWindowVisible { get; }
    string ViewersText { get; }
    ICommand RemoveViewersCommand { get; }
}
