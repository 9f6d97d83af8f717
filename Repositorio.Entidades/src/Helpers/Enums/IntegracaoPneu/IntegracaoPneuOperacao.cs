/*
 * The explicit values 1 to 8 are what the stored column holds, so renumbering or reordering
 * members would change how existing rows read back.
 */
namespace Repositorio.Entidades.Helpers.Enums.IntegracaoPneu
{
    /// <summary>
    /// Operação gravada em integracaopneu_retornows.operacao.
    /// </summary>
    public enum IntegracaoPneuOperacao
    {
        EnviarFilial = 1,
        EnviarMarcaPneu = 2,
        EnviarModeloPneu = 3,
        EnviarPneu = 4,
        EnviarVeiculo = 5,
        AdicionarPneuVeiculo = 6,
        RemoverPneuVeiculo = 7,
        TrocarPneuVeiculo = 8
    }
}
