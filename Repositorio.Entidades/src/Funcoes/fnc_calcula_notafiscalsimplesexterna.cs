namespace Repositorio.Entidades.Funcoes
{
    /// <summary>Quilometragem e consumo calculados para a nota simples.</summary>
    public class fnc_calcula_notafiscalsimplesexterna
    {
        public int? kmpercorrido { get; set; }
        public decimal? mediaconsumo { get; set; }
        /// <summary>
        /// Values follow enuSemaforo (1 green, 2 yellow, 3 red) but are stored as a plain int.
        /// </summary>
        public int? semaforo { get; set; }
    }
}
