// Stand-in for the host terminal's data service: keeps the settings, by key, in one JSON file whose
// path the host gives. A write that fails raises.
using System.Text.Json;

namespace Solribex.Maquina.ServicoDados;

public sealed class ServicoDadosConfiguracao(string caminhoArquivo)
{
    public double? Ler(string chave) => LerTodos().TryGetValue(chave, out var valor) ? valor : null;

    public void Gravar(IReadOnlyDictionary<string, double> valores)
    {
        var todos = LerTodos();
        foreach (var (chave, valor) in valores)
            todos[chave] = valor;
        Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(caminhoArquivo))!);
        File.WriteAllText(caminhoArquivo, JsonSerializer.Serialize(todos));
    }

    private Dictionary<string, double> LerTodos() =>
        File.Exists(caminhoArquivo)
            ? JsonSerializer.Deserialize<Dictionary<string, double>>(File.ReadAllText(caminhoArquivo)) ?? []
            : [];
}
