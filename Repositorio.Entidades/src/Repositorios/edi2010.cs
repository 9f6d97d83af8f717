using Repositorio.Entidades.Repositorios.Base;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// EDI 2010: passagens de pedágio. Depois do cabeçalho "000" (ver Edi), um registro "201" por nota:
    /// <code>
    /// 201;CNPJ da concessionária;número da nota;data de emissão (ddMMyyyy);placa;valor;praça de pedágio
    /// </code>
    /// O CNPJ da concessionária não é lido: o fornecedor da nota de pedágio é o CNPJ da programação (ediprogramacao.cnpjcpfcodigo),
    /// que a importação usa para achar a nota já importada, os parâmetros e o fornecedor da pré-nota.
    /// Ex.: 201;44555666000199;98001;06122026;ABC1234;23.40;PRACA JACAREI KM 165
    /// </summary>
    public class edi2010 : Edi
    {
        /// <summary>
        /// Index 0 holds the record type, so data fields start at index 1, as in edi2000.
        /// </summary>
        protected override pre_notafiscalsimples lerRegistro(string pTipoRegistro, string[] pCampos)
        {
            if (pTipoRegistro != "201")
                return null;
            // Field 5 feeds both valortotal and valorunitario, so the example line gives 23.40 for
            // each. The praça text goes to complementodescricaoproduto.
            return new pre_notafiscalsimples
            {
                numero = Inteiro(pCampos, 2),
                dtemissao = Data(pCampos, 3),
                veiculo = Texto(pCampos, 4),
                valortotal = Valor(pCampos, 5),
                valorunitario = Valor(pCampos, 5),
                complementodescricaoproduto = Texto(pCampos, 6)
            };
        }
    }
}
