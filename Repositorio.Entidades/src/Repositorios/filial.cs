/*
 * Maps each row of the public.filial table to one object, identified by the three-column key
 * grupo, empresa, codigo. The application sets all three key values itself, because the database
 * generates none of them. Most other columns are nullable ints, dates or length-limited strings,
 * so a row can be built with only its key and matriz set. The StringLength limits are checked by
 * DataAnnotations validation, and a null string passes those checks.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    [Table("filial", Schema = "public")]
    public class filial
    {
        /// <summary>
        /// Key part 0 of 3. With DatabaseGeneratedOption.None an insert sends whatever value is
        /// held here, so a key that was never assigned is saved as 0.
        /// </summary>
        [Key, Column(Order = 0), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int grupo
        { get; set; }


        [Key, Column(Order = 1), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int empresa
        { get; set; }


        [Key, Column(Order = 2), DatabaseGenerated(DatabaseGeneratedOption.None)]
        public int codigo
        { get; set; }


        /// <summary>
        /// Nullable, so an unset value stays null instead of taking the int default of 0.
        /// </summary>
        public int? digitocnpj
        { get; set; }


        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string apelido
        { get; set; }


        public int? ativoinativo
        { get; set; }


        public int? cep
        { get; set; }


        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string pais
        { get; set; }


        [StringLength(3, ErrorMessage = "O tamanho máximo são 3 caracteres.")]
        public string uf
        { get; set; }


        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string cidade
        { get; set; }


        /// <summary>
        /// Validation here allows at most 50 characters, so a 55-character address is rejected.
        /// </summary>
        [StringLength(50, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string endereco
        { get; set; }


        public int? numero
        { get; set; }


        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string complemento
        { get; set; }


        public DateTime? dtinc
        { get; set; }


        public DateTime? dtalt
        { get; set; }


        [StringLength(15, ErrorMessage = "O tamanho máximo são 15 caracteres.")]
        public string inscricaoestadual
        { get; set; }


        [StringLength(60, ErrorMessage = "O tamanho máximo são 60 caracteres.")]
        public string bairro
        { get; set; }


        [StringLength(20, ErrorMessage = "O tamanho máximo são 20 caracteres.")]
        public string cnpj
        { get; set; }


        [StringLength(30, ErrorMessage = "O tamanho máximo são 30 caracteres.")]
        public string contato
        { get; set; }


        /// <summary>
        /// Non-nullable int, so a new object already holds 0 here before anything is assigned.
        /// </summary>
        [Required(ErrorMessage = "O campo matriz não foi definido.")]
        public int matriz
        { get; set; }


        [StringLength(15, ErrorMessage = "O tamanho máximo são 15 caracteres.")]
        public string inscricaomunicipal
        { get; set; }


        [StringLength(14, ErrorMessage = "O tamanho máximo são 14 caracteres.")]
        public string numerorntrc
        { get; set; }


        public DateTime? dtinativo
        { get; set; }
    }
}
