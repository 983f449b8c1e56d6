// Stand-in for the maker's dialog host: while open it shows its template's content inside itself,
// over the screen; while closed it is hidden, so the screen stays usable.
using System;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

public class DialogHost : ContentControl
{
    public static readonly StyledProperty<IDataTemplate?> DialogContentTemplateProperty =
        AvaloniaProperty.Register<DialogHost, IDataTemplate?>(nameof(DialogContentTemplate));

    public static readonly DirectProperty<DialogHost, ICommand> OpenDialogCommandProperty =
        AvaloniaProperty.RegisterDirect<DialogHost, ICommand>(nameof(OpenDialogCommand), host => host.OpenDialogCommand);

    public static readonly DirectProperty<DialogHost, ICommand> CloseDialogCommandProperty =
        AvaloniaProperty.RegisterDirect<DialogHost, ICommand>(nameof(CloseDialogCommand), host => host.CloseDialogCommand);

    public DialogHost()
    {
        IsVisible = false;
        OpenDialogCommand = new RelayCommand(() =>
        {
            Content = DialogContentTemplate?.Build(null);
            IsVisible = true;
        });
        CloseDialogCommand = new RelayCommand(() =>
        {
            IsVisible = false;
            Content = null;
        });
    }

    public IDataTemplate? DialogContentTemplate
    {
        get => GetValue(DialogContentTemplateProperty);
        set => SetValue(DialogContentTemplateProperty, value);
    }

    public ICommand OpenDialogCommand { get; }

    public ICommand CloseDialogCommand { get; }

    public string? Identifier { get; set; }

    protected override Type StyleKeyOverride => typeof(ContentControl);
}
