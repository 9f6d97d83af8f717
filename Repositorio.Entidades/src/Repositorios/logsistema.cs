/*
 * Maps logsistema in schema public: a message with routine, context, machine and user, plus the
 * int resolvido.
 */
namespace Repositorio.Entidades.Repositorios
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    
    [Table("logsistema", Schema="public")]
    public class logsistema
    {
    
        /// <summary>
        /// Unlike the other keys in these classes, this one lacks DatabaseGeneratedOption.None.
        /// Under Entity Framework's convention for a single numeric key, the database therefore
        /// generates it.
        /// </summary>
        [Key]
        public long sequencia { get; set; }
    
        public Nullable<int> sistema { get; set; }
    
        public Nullable<System.DateTime> datahora { get; set; }
    
        public string computador { get; set; }
    
        public string usuariosistema { get; set; }
    
        public string rotina { get; set; }
    
        public string mensagem { get; set; }
    
        public string contexto { get; set; }
    
        [Required(ErrorMessage="O campo resolvido não foi definido.")]
        public int resolvido { get; set; }

		
    }
}
