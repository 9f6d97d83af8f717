using Repositorio.Entidades.Repositorios.Base;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// EDI 2000: abastecimentos em postos (CTF). Depois do cabeçalho "000" (ver Edi), um registro "200" por nota:
    /// <code>
    /// 200;CNPJ do posto;número da nota;data de emissão (ddMMyyyy);placa;hodômetro;código do combustível no posto;litros;valor unitário;valor total
    /// </code>
    /// Ex.: 200;11222333000181;4521;05122026;ABC1234;152340;DS10;250.5;6.19;1550.60
    /// </summary>
    public class edi2000 : Edi
    {
        /// <summary>
        /// Index 0 of pCampos holds the record type, so data fields start at index 1.
        /// </summary>
        protected override pre_notafiscalsimples lerRegistro(string pTipoRegistro, string[] pCampos)
        {
            if (pTipoRegistro != "200")
                return null;
            // valortotal is taken as sent and not recomputed. In the example line, 250.5 × 6.19 =
            // 1550.595, while the line carries 1550.60.
            return new pre_notafiscalsimples
            {
                fornecedor = Texto(pCampos, 1),
                numero = Inteiro(pCampos, 2),
                dtemissao = Data(pCampos, 3),
                veiculo = Texto(pCampos, 4),
                marcador = Inteiro(pCampos, 5),
                tipocombustivel = Texto(pCampos, 6),
                quantidadetotalcombustivel = Valor(pCampos, 7),
                valorunitario = Valor(pCampos, 8),
                valortotal = Valor(pCampos, 9)
            };
        }
    }
}
