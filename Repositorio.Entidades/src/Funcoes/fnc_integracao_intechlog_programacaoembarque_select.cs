using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Funcoes
{
     /// <summary>
     /// Result row with status fields, document keys, order number and series, schedule number and
     /// differentiator, driver, plate, carrier, and two JSON strings.
     /// </summary>
     public class fnc_integracao_intechlog_programacaoembarque_select
     {

				public bool Erro { get; set; }

				public string Mensagem { get; set; }

				public string Exceptioncontext { get; set; }

				public string ChaveDocumento { get; set; }

				/// <summary>
				/// These numbers are nullable, unlike the non-nullable order number in the
				/// collection select record.
				/// </summary>
				public System.Nullable<long> NumeroPedidoColeta { get; set; }

				public System.Nullable<int> SeriePedidoColeta { get; set; }

				public string ChaveDocumentoColeta { get; set; }

				public System.Nullable<long> NumeroProgramacaoEmbarque { get; set; }

				public System.Nullable<int> DiferenciadorProgramacaoEmbarque { get; set; }

				public string CpfMotorista { get; set; }

				public string PlacaVeiculo { get; set; }

				public string CnpjTransportadora { get; set; }

				/// <summary>
				/// JsonEntregas and JsonCtes carry their data as raw JSON text, so parsing is left
				/// to the caller.
				/// </summary>
				public string JsonEntregas { get; set; }

				public string JsonCtes { get; set; }




     }

}
