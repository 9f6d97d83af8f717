/*
 * Maps one row of the public.pagamentoeletronicofrete_composicao table to an entity, one item of a
 * composition identified by grupo, empresa, sequencia and item. The application supplies all key
 * values. tipodocumento and valormercadoria are required. The remaining document, party and cargo
 * columns may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("pagamentoeletronicofrete_composicao", Schema = "public")]
    public class pagamentoeletronicofrete_composicao
    {
        /// <summary>
        /// The four key columns form one composite key in the order given. For grupo 1, empresa 2
        /// and sequencia 10, rows with item 1 and item 2 are distinct, while a second row with item
        /// 1 would clash with the first.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo { get; set; }
        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa { get; set; }
        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
        [Key, Column(Order = 3), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int item { get; set; }
        [Required(ErrorMessage = "O campo tipodocumento não foi definido.")]
        public int tipodocumento { get; set; }
        public int? tipodocumentoviagem { get; set; }
        public int? filial { get; set; }
        public int? unidade { get; set; }
        public int? numero { get; set; }
        public string seriesigla { get; set; }
        public string cnpjcpfcodigoemissor { get; set; }
        public string cnpjcpfcodigoremetente { get; set; }
        public string cnpjcpfcodigodestinatario { get; set; }
        public string cnpjcpfcodigoconsignatario { get; set; }
        public decimal? peso { get; set; }
        public decimal? pesocubado { get; set; }
        public decimal? quantidade { get; set; }
        [Required(ErrorMessage = "O campo valormercadoria não foi definido.")]
        public decimal valormercadoria { get; set; }
        public string especiemercadoria { get; set; }
        public string codigonaturezamercadoria { get; set; }
    }
}
