/*
 * Drives the light-bar settings screen and its two fields through a headless window. The tests
 * cover saving, reopening from the same settings file, and the unsaved-changes warning that Voltar
 * shows. Each test opens a fresh Terminal. Reopening passes the first terminal's Arquivo, so the
 * second screen reads what the first one stored.
 */
using Avalonia.Headless.XUnit;
using Solribex.Maquina.Controladores.ControladorVeiculo.Apresentacao.Configuracoes.ModuloBase;
using Solribex.Maquina.Controladores.ControladorVeiculo.ModeloApresentacao.Configuracoes.ModuloBase;
using Xunit;

namespace Solribex.Maquina.Controladores.ControladorVeiculo.Tests;

public class TelaBarraDeLuzTestes
{
    /// <summary>
    /// Opens the screen on the given terminal, or on a new one with its own temporary settings
    /// file.
    /// </summary>
    private static Terminal Abrir(Terminal? terminal = null) =>
        (terminal ?? new Terminal()).Abrir(typeof(ApresentacaoConfiguracaoBarraDeLuzVeiculo), typeof(ModeloApresentacaoConfiguracaoBarraDeLuzVeiculo));

    [AvaloniaFact]
    public void Salvar_guarda_os_dois_valores_que_a_tela_mostra_ao_abrir_de_novo()
    {
        var terminal = Abrir();
        Assert.Contains("Barra de luz", Terminal.Textos(terminal.Tela));
        Assert.Contains("Sensibilidade da barra", Terminal.Textos(terminal.Tela));
        Assert.False(terminal.Botao("Salvar").IsEffectivelyEnabled);

        // The screen's input rules turn the typed "2-5x07" into "250" in the first field, and that
        // value then appears as "250 cm" in two text blocks.
        terminal.Digitar("2-5x07");
        terminal.Digitar("9", campo: 1);
        Assert.Equal("250", terminal.Campo().Text);
        Assert.Equal(2, Terminal.Textos(terminal.Tela).Count(texto => texto == "250 cm"));
        Assert.True(terminal.Botao("Salvar").IsEffectivelyEnabled);

        terminal.Clicar("Salvar");
        var sucesso = terminal.PopUp("SalvarPopUp");
        Assert.True(sucesso.IsVisible);
        Assert.Contains("Sucesso", Terminal.Textos(sucesso));
        terminal.Clicar("Fechar", sucesso);
        Assert.False(sucesso.IsVisible);
        // Once the values are stored, Salvar is disabled again until something changes.
        Assert.False(terminal.Botao("Salvar").IsEffectivelyEnabled);

        var reaberta = Abrir(new Terminal { Arquivo = terminal.Arquivo });
        Assert.Equal("250", reaberta.Campo().Text);
        Assert.Equal("9", reaberta.Campo(1).Text);
        Assert.Contains("250 cm", Terminal.Textos(reaberta.Tela));
    }

    [AvaloniaFact]
    public void Voltar_sem_alteracoes_sai_da_tela()
    {
        var terminal = Abrir();
        terminal.Clicar("Voltar");
        Assert.Equal(1, terminal.Voltas);
        Assert.False(terminal.PopUp("PopUpNaoSalvo").IsVisible);
    }

    [AvaloniaFact]
    public void Voltar_com_alteracoes_avisa_e_o_salvar_do_aviso_salva()
    {
        var terminal = Abrir();
        terminal.Digitar("40");
        terminal.Clicar("Voltar");
        var aviso = terminal.PopUp("PopUpNaoSalvo");
        Assert.True(aviso.IsVisible);
        Assert.Contains("Aviso", Terminal.Textos(aviso));
        // Voltas is still 0, which shows the warning holds navigation back until the user picks an
        // option.
        Assert.Equal(0, terminal.Voltas);

        terminal.Clicar("Salvar", aviso);
        Assert.False(aviso.IsVisible);
        Assert.True(terminal.PopUp("SalvarPopUp").IsVisible);
        Assert.Equal("40", Abrir(new Terminal { Arquivo = terminal.Arquivo }).Campo().Text);
    }

    [AvaloniaFact]
    public void Fechar_do_aviso_sai_sem_salvar()
    {
        var terminal = Abrir();
        terminal.Digitar("40");
        terminal.Clicar("Voltar");
        terminal.Clicar("Fechar", terminal.PopUp("PopUpNaoSalvo"));
        Assert.Equal(1, terminal.Voltas);
        // "0" is what the screen shows with nothing stored, so the Fechar in the warning wrote
        // nothing.
        Assert.Equal("0", Abrir(new Terminal { Arquivo = terminal.Arquivo }).Campo().Text);
    }

    [AvaloniaFact]
    public void Voltar_ao_valor_armazenado_desabilita_salvar_so_quando_os_dois_voltam()
    {
        var terminal = Abrir();
        terminal.Digitar("5");
        terminal.Digitar("7", campo: 1);
        // Field 0 is back at its stored "0" but field 1 still differs, so Salvar stays enabled; it
        // turns off only once both fields match.
        terminal.Digitar("0");
        Assert.True(terminal.Botao("Salvar").IsEffectivelyEnabled);
        terminal.Digitar("0", campo: 1);
        Assert.False(terminal.Botao("Salvar").IsEffectivelyEnabled);
    }
}
