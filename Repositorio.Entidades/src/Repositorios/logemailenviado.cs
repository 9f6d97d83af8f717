/*
 * Maps the table logemailenviado in schema public, one e-mail record per row. Each row holds
 * address lists, title, text, an attachments field and optional fields that identify a document.
 * Most columns are nullable, so a row can be saved with little more than its key and the two
 * required codes.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("logemailenviado", Schema="public")]
    public class logemailenviado
    {
    
        /// <summary>
        /// The key is assigned by the caller, because DatabaseGeneratedOption.None means the
        /// database supplies no value. Two rows built without setting it both carry 0 and collide.
        /// </summary>
        [Key]
        [Column(Order=0)]
        [DatabaseGenerated(DatabaseGeneratedOption.None)]
        public long sequencia { get; set; }
    
        public Nullable<System.DateTime> dtinc { get; set; }
    
        public Nullable<System.DateTime> dtalt { get; set; }
    
        public Nullable<int> grupo { get; set; }
    
        public Nullable<int> empresa { get; set; }
    
        public Nullable<int> filial { get; set; }
    
        public Nullable<int> unidade { get; set; }
    
        public Nullable<int> diferenciadornumero { get; set; }
    
        public Nullable<int> serie { get; set; }
    
        public Nullable<long> numerosequencia { get; set; }
    
        /// <summary>
        /// Validation rejects more than 20 characters here and more than 80 in emailretorno. The
        /// other address and text columns have no length limit.
        /// </summary>
        [StringLength(20, ErrorMessage="O tamanho máximo são 20 caracteres.")]
        public string cnpjcpfcodigo { get; set; }
    
        public string contatos { get; set; }
    
        public string emailsdestinatarios { get; set; }
    
        [StringLength(80, ErrorMessage="O tamanho máximo são 80 caracteres.")]
        public string emailretorno { get; set; }
    
        public string emailcopiaoculta { get; set; }
    
        public string titulo { get; set; }
    
        public string texto { get; set; }
    
        public Nullable<int> prioridade { get; set; }
    
        public string anexos { get; set; }
    
        public Nullable<int> usuarioinclusao { get; set; }
    
        public Nullable<System.DateTime> dtenvio { get; set; }
    
        /// <summary>
        /// tipoemail and finalidadeemail are the only Required fields. As value types they can't be
        /// null, so the check never fails and a value that was never set is saved as 0.
        /// </summary>
        [Required(ErrorMessage="O campo tipoemail não foi definido.")]
        public int tipoemail { get; set; }
    
        public Nullable<int> tipodocumento { get; set; }
    
        public string identificadordocumento { get; set; }
    
        public Nullable<int> situacao { get; set; }
    
        public string emailscopiaoculta { get; set; }
    
        public string emailscopia { get; set; }
    
        [Required(ErrorMessage="O campo finalidadeemail não foi definido.")]
        public short finalidadeemail { get; set; }

		
    }
}
