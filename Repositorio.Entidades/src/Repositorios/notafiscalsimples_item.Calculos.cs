/*
 * Fills a notafiscalsimples and its item from a pre_notafiscalsimples and its pre-item. Each
 * method changes the objects passed in and returns the same item, so calls can be chained. The
 * calculaValores methods assign values unconditionally. TransformaPreItemEmNotaFiscalSimplesItem,
 * atribuiValoresPadrao and, for most fields, atribuiValoresCadVinParamTipDoc fill only fields that
 * are still null, so values set earlier win. No method reads its own instance, only its arguments.
 */
using System;
using Repositorio.Entidades.Helpers.Enums;

namespace Repositorio.Entidades.Repositorios
{
    /// <summary>
    /// Montagem do item (e do cabeçalho) da nota simples a partir da pré-nota, na ordem em que o processamento os chama.
    /// </summary>
    public partial class notafiscalsimples_item
    {
        #region Métodos
        /// <summary>Cabeçalho da nota com os dados da pré-nota e valores do item pelo valor bruto do EDI.</summary>
        public notafiscalsimples_item calculaValoresSemDesconto(pre_notafiscalsimples pPrenota, notafiscalsimples_item pItem, notafiscalsimples pNota, decimal? pValorDolar)
        {
            // The header takes every field from the pre-note except sequencia, which is left as it
            // was, and dtinc and valordolar, which come from the clock and the argument.
            pNota.grupo = pPrenota.grupo;
            pNota.empresa = pPrenota.empresa;
            pNota.filial = pPrenota.filial;
            pNota.unidade = pPrenota.unidade;
            pNota.diferenciadorsequencia = pPrenota.diferenciadorsequencia;
            pNota.idprenota = pPrenota.id;
            pNota.tipodocumento = pPrenota.tipodocumento;
            pNota.fornecedor = pPrenota.fornecedor;
            pNota.numero = pPrenota.numero;
            pNota.veiculo = pPrenota.veiculo;
            pNota.motorista = pPrenota.motorista;
            pNota.dtemissao = pPrenota.dtemissao;
            pNota.dtentrada = pPrenota.dtentrada;
            pNota.dtinc = DateTime.Now;
            pNota.codigousuario = pPrenota.codigousuario;
            pNota.semaforo = pPrenota.semaforo;
            pNota.marcador = pPrenota.marcador;
            pNota.marcadoranterior = pPrenota.marcadoranterior;
            pNota.quantidadetotalcombustivel = pPrenota.quantidadetotalcombustivel;
            pNota.moedautilizada = pPrenota.moedautilizada;
            pNota.valordolar = pValorDolar;
            pNota.valortotal = pPrenota.valortotal;
            // The discount is ignored here: valordesconto is 0 and valorapagar equals the
            // pre-note's valortotal, which may be null.
            pNota.valordesconto = 0;
            pNota.valorapagar = pPrenota.valortotal;
            pNota.condicaopagamento = pPrenota.condicaopagamento;
            pNota.formapagamento = pPrenota.formapagamento;
            pNota.dtvencimento = pPrenota.dtvencimento;

            // The item takes quantity, unit price and total straight from the pre-note; a later
            // calculaValoresComDesconto call overwrites all three with discounted values.
            pItem.quantidade = pPrenota.quantidadetotalcombustivel;
            pItem.valorunitario = pPrenota.valorunitario;
            pItem.valortotal = pPrenota.valortotal;
            pItem.valordesconto = 0;
            return pItem;
        }

        /// <summary>Valores do item pelo valor a pagar (valor total menos o desconto da pré-nota).</summary>
        public notafiscalsimples_item calculaValoresComDesconto(pre_notafiscalsimples pPrenota, notafiscalsimples_item pItem, decimal? pValorDolar)
        {
            pItem.quantidade = pPrenota.quantidadetotalcombustivel;
            pItem.valordesconto = pPrenota.valordesconto ?? 0;
            // valorapagar wins when it is set; otherwise the total is valortotal minus the
            // discount, for example 1550.60 - 50.60 = 1500.00, and it is null if valortotal is
            // null.
            pItem.valortotal = pPrenota.valorapagar ?? (pPrenota.valortotal - pItem.valordesconto);
            // With a positive quantity, the unit price is total divided by quantity, rounded to 4
            // places with midpoints going to even: 1500.00 / 250.5 = 5.98802… gives 5.9880. A zero
            // or null quantity uses the total as the unit price. A positive quantity needs a
            // non-null total, since .Value is read.
            pItem.valorunitario = (pItem.quantidade ?? 0) > 0 ? Math.Round(pItem.valortotal.Value / pItem.quantidade.Value, 4) : pItem.valortotal;
            return pItem;
        }

        /// <summary>Produto e classificação do item da pré-nota; valores já calculados prevalecem sobre os da pré-nota.</summary>
        public notafiscalsimples_item TransformaPreItemEmNotaFiscalSimplesItem(notafiscalsimples_item pItem, pre_notafiscalsimples_item pPreItem, pre_notafiscalsimples pPrenota)
        {
            // The product and classification fields overwrite whatever the item held, even with
            // null.
            pItem.sequenciaitem = pPreItem.sequenciaitem;
            pItem.dtinc = DateTime.Now;
            pItem.produto = pPreItem.produto;
            pItem.grupoproduto = pPreItem.grupoproduto;
            pItem.subgrupoproduto = pPreItem.subgrupoproduto;
            pItem.basepara = pPreItem.basepara;
            pItem.reduzido = pPreItem.reduzido;
            pItem.centrocusto = pPreItem.centrocusto;
            pItem.tipocombustivel = pPreItem.tipocombustivel;
            pItem.bombacombustivel = pPreItem.bombacombustivel;
            pItem.complementodescricaoproduto = pPreItem.complementodescricaoproduto;
            // The four value fields keep what the calculaValores methods already set and take the
            // pre-item's values only where still null.
            pItem.quantidade = pItem.quantidade ?? pPreItem.quantidade;
            pItem.valorunitario = pItem.valorunitario ?? pPreItem.valorunitario;
            pItem.valortotal = pItem.valortotal ?? pPreItem.valortotal;
            pItem.valordesconto = pItem.valordesconto ?? pPreItem.valordesconto;
            return pItem;
        }

        /// <summary>Chave da nota no item.</summary>
        public notafiscalsimples_item buscaSequencia(notafiscalsimples_item pItem, notafiscalsimples pNota)
        {
            // Copies the header's full key, so the header's sequencia must be set before this
            // call.
            pItem.grupo = pNota.grupo;
            pItem.empresa = pNota.empresa;
            pItem.filial = pNota.filial;
            pItem.unidade = pNota.unidade;
            pItem.diferenciadorsequencia = pNota.diferenciadorsequencia;
            pItem.sequencia = pNota.sequencia;
            return pItem;
        }

        /// <summary>Quantidade 1, desconto 0 e total = quantidade x unitário quando não vierem preenchidos.</summary>
        public notafiscalsimples_item atribuiValoresPadrao(notafiscalsimples_item pItem)
        {
            // A null, zero or negative quantity becomes 1.
            if ((pItem.quantidade ?? 0) <= 0)
                pItem.quantidade = 1;
            pItem.valordesconto = pItem.valordesconto ?? 0;
            // The total falls back to quantity times unit price; if valorunitario is null, the
            // product is null and valortotal stays null.
            pItem.valortotal = pItem.valortotal ?? pItem.quantidade * pItem.valorunitario;
            // A null tipocombustivel gets the int value of enuTipoCombustivel.NaoIdentificado.
            pItem.tipocombustivel = pItem.tipocombustivel ?? (int)enuTipoCombustivel.NaoIdentificado;
            return pItem;
        }

        /// <summary>Forma de pagamento e, na falta, reduzido e centro de custo dos parâmetros do fornecedor.</summary>
        public notafiscalsimples_item atribuiValoresCadVinParamTipDoc(notafiscalsimples_item pItem, cadastro_vinculo_parametrotipodocumento pParametro)
        {
            // With no parameters, the item is returned unchanged.
            if (pParametro == null)
                return pItem;
            // formapagamento is replaced even when the item already has one, and even with null;
            // reduzido and centrocusto take the parameter's pedagio values only when null.
            pItem.formapagamento = pParametro.formapagamento1;
            pItem.reduzido = pItem.reduzido ?? pParametro.reduzidoimportacaopedagio;
            pItem.centrocusto = pItem.centrocusto ?? pParametro.centrocustoimportacaopedagio;
            return pItem;
        }
        #endregion Métodos
    }
}
