// Stand-in for the maker's Solribex.Apresentacao.Avalonia library: the screen base that hands a
// screen its view model (the DataContext); only the members this module uses.
using System;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

namespace Solribex.Apresentacao.Avalonia.Preview;

public class UserControl<TModelo, TIdentidade, TParametro> : global::Avalonia.Controls.UserControl
    where TModelo : class
{
    public TModelo ModeloApresentacao => (TModelo)DataContext!;

    public TModelo? VModel => DataContext as TModelo;

    public DialogHost? PopUpVoltar { get; protected set; }

    public DialogHost? PopUpSalvamento { get; protected set; }

    public DialogHost? PopUpSalvamentoErro { get; protected set; }

    protected override Type StyleKeyOverride => typeof(global::Avalonia.Controls.UserControl);

    /// <summary>
    /// Runs each time a view model arrives as the DataContext.
    /// </summary>
    protected virtual void IniciarApresentacao()
    {
    }

    protected virtual bool EstaColetandoDados(out string mensagemErro)
    {
        mensagemErro = string.Empty;
        return true;
    }

    protected override void OnDataContextChanged(EventArgs e)
    {
        base.OnDataContextChanged(e);
        if (DataContext is TModelo)
            IniciarApresentacao();
    }
}

public class UserControl<TModelo, TIdentidade> : UserControl<TModelo, TIdentidade, Void>
    where TModelo : class
{
}

/// <summary>
/// Marks a type argument of <see cref="UserControl{TModelo, TIdentidade, TParametro}"/> as unused.
/// </summary>
public sealed class Void
{
    private Void()
    {
    }
}
