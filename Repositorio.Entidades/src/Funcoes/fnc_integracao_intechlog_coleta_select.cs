using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Flat record for one collection order: status fields, then the document key, sender, carrier
     /// and driver codes, order number and series, time window, goods description and measures,
     /// recipient address, route, expected delivery and shipper data.
     /// </summary>
     public class fnc_integracao_intechlog_coleta_select
     {

				public bool Erro { get; set; }

				public string Mensagem { get; set; }

				public string Exceptioncontext { get; set; }

				public string ChaveDocumento { get; set; }

				public string CnpjRemetente { get; set; }

				public string CnpjTransportadora { get; set; }

				public string CpfMotorista { get; set; }

				/// <summary>
				/// NumeroPedidoColeta and SeriePedidoColeta are non-nullable and read as 0 when
				/// unset, unlike the nullable numbers and dates that follow.
				/// </summary>
				public long NumeroPedidoColeta { get; set; }

				public int SeriePedidoColeta { get; set; }

				public System.Nullable<DateTime> DataHoraColeta { get; set; }

				/// <summary>
				/// The client time window is held as two strings rather than times, so comparing or
				/// ordering them needs parsing by the caller.
				/// </summary>
				public string HoraInicialClienteColetar { get; set; }

				public string HoraFinalClienteColetar { get; set; }

				public string EspecieMercadoria { get; set; }

				/// <summary>
				/// Quantities, weights, volume and value are nullable decimals, while pallets and
				/// helpers are nullable ints; any of them may be null.
				/// </summary>
				public System.Nullable<decimal> Quantidade { get; set; }

				public string RazaoDestinatario { get; set; }

				public string EndercoDestinatario { get; set; }

				public string NumeroDestinatario { get; set; }

				public string ComplementoDestinatario { get; set; }

				public string CidadeDestinatario { get; set; }

				public string UfDestinatario { get; set; }

				public string BairroDestinatario { get; set; }

				public string Trajeto { get; set; }

				public System.Nullable<DateTime> DataHoraEntregaPrevista { get; set; }

				public string NaturezaMercadoria { get; set; }

				public System.Nullable<decimal> MetragemCubica { get; set; }

				public System.Nullable<decimal> Peso { get; set; }

				public System.Nullable<decimal> PesoLiquido { get; set; }

				public System.Nullable<decimal> PesoCubado { get; set; }

				public System.Nullable<decimal> ValorMercadoria { get; set; }

				public System.Nullable<int> QtdPallets { get; set; }

				public System.Nullable<int> QtdAjudantes { get; set; }

				public string NomeEmbarcador { get; set; }

				public string VeiculoColeta { get; set; }

				public string CodigoEmbarcador { get; set; }




     }

}
