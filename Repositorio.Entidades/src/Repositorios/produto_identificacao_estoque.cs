/*
 * Maps rows of the public.produto_identificacao_estoque table, where ten columns together identify
 * a row instead of a single id. The caller supplies all ten key parts, five of which are strings
 * limited to 20 characters. The remaining columns hold dates, prices, quantities and settings.
 * Almost all of them are nullable, so a row can exist without them. Among the non-key columns,
 * only tipoclassificacaoabc, controlarprocesso and origemestoqueminimo are non-nullable.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("produto_identificacao_estoque", Schema = "public")]
    public class produto_identificacao_estoque
    {
        /// <summary>
        /// Every property marked Key is one part of a single composite primary key. Column Order 0
        /// to 9 fixes each part's position, so key values go in this order, from grupo first to
        /// localizacao last.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 0)]
        public int grupo { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 1)]
        public int empresa { get; set; }

        /// <summary>
        /// This string key part fails validation above 20 characters; StringLength by itself does
        /// not reject null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Key]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 2)]
        public String produto { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 3)]
        public int cor { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 4)]
        public String tamanho { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 5)]
        public int filial { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 6)]
        public int unidade { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 7)]
        public String departamento { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 8)]
        public String secao { get; set; }

        [System.ComponentModel.DataAnnotations.Key]
        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        [Column(Order = 9)]
        public String localizacao { get; set; }

        
        /// <summary>
        /// From here on, each Nullable property is null when the row holds no value, so readers
        /// check HasValue or supply a default before using it.
        /// </summary>
        public Nullable<DateTime> dtinc { get; set; }

        
        public Nullable<DateTime> dtalt { get; set; }

        
        public Nullable<decimal> valorcusto { get; set; }

        
        public Nullable<decimal> valorvenda { get; set; }

        
        public Nullable<decimal> valormedio { get; set; }

        
        public Nullable<int> bloqueado { get; set; }

        
        public Nullable<int> tabelapreco { get; set; }

        
        /// <summary>
        /// Quantities and values use decimal rather than floating point, so sums and differences
        /// keep exact decimal digits.
        /// </summary>
        public Nullable<decimal> quantidade { get; set; }

        
        public Nullable<decimal> quantidadeemprocesso { get; set; }

        
        public Nullable<decimal> quantidadeestoqueterceiro { get; set; }

        
        public Nullable<decimal> quantidadedisponivel { get; set; }

        
        public Nullable<decimal> valorcompra { get; set; }

        
        public Nullable<decimal> valorcustofichatecnica { get; set; }

        
        /// <summary>
        /// Required on a non-nullable int is met by any value, 0 included; the same applies to
        /// controlarprocesso and origemestoqueminimo.
        /// </summary>
        [Required(ErrorMessage = "O campo tipoclassificacaoabc não foi definido.")]
        public int tipoclassificacaoabc { get; set; }

        
        public Nullable<DateTime> dtinicialcalculoconsumo { get; set; }

        
        public Nullable<DateTime> dtfinalcalculoconsumo { get; set; }

        
        public Nullable<int> pesoconsumo { get; set; }

        
        public Nullable<decimal> quantidadeconsumo { get; set; }

        
        public Nullable<decimal> percincremento { get; set; }

        
        public Nullable<decimal> quantidadeconsumomedio { get; set; }

        
        public Nullable<int> temporeposicao { get; set; }

        
        public Nullable<decimal> percestoqueseguranca { get; set; }

        
        public Nullable<int> periodicidadeaquisicao { get; set; }

        
        public Nullable<decimal> quantidadepontopedido { get; set; }

        
        public Nullable<decimal> quantidadeloteeconomico { get; set; }

        
        /// <summary>
        /// Unlike the field of the same name in ediprogramacao, ativoinativo here is nullable and
        /// has no Required check.
        /// </summary>
        public Nullable<int> ativoinativo { get; set; }

        
        [Required(ErrorMessage = "O campo controlarprocesso não foi definido.")]
        public int controlarprocesso { get; set; }

        
        public Nullable<DateTime> dtinativo { get; set; }

        
        public Nullable<DateTime> dtinicialcalculoestoqueminimo { get; set; }

        
        public Nullable<DateTime> dtfinalcalculoestoqueminimo { get; set; }

        
        public Nullable<decimal> quantidadeestoqueminimo { get; set; }

        
        public Nullable<int> diasestoqueminimo { get; set; }

        
        [Required(ErrorMessage = "O campo origemestoqueminimo não foi definido.")]
        public int origemestoqueminimo { get; set; }

        
        public Nullable<int> reduzidoativo { get; set; }

        
        public Nullable<int> reduzidodespesa { get; set; }

        
        public Nullable<decimal> quantidadeestoquemaximo { get; set; }

        
        public Nullable<int> quantidadeporembalagem { get; set; }

        
        public Nullable<decimal> pesounitario { get; set; }
    }
}
