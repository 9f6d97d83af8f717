/*
 * Holds one flattened row of event data combined with order, vehicle and related fields, with
 * column-style names that keep their t15_, t02_, t32_, t05_, t10_, t06_ and t44_ prefixes. It has
 * no Table or Key attributes, so it is a plain result shape rather than a mapped table entity.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Repositorio.Entidades.Repositorios
{
    public class RetObtemEventos
    {
        public long? t15_id { get; set; }
        public string t15_descricao { get; set; }
        public string t15_tipo { get; set; }
        /// <summary>
        /// Values such as kilometres, latitude, longitude and timestamps are kept as strings. Any
        /// numeric or date use needs parsing by the caller, which must allow for null or malformed
        /// text.
        /// </summary>
        public string t15_kmAtual { get; set; }
        public string t15_latitude { get; set; }
        public string t15_longitude { get; set; }
        public string t15_dataHora { get; set; }
        public string t15_obsMotorista { get; set; }
        public string t15_romaneio_id { get; set; }
        public string t15_data_registro { get; set; }
        public string t15_entrega_id { get; set; }
        public string t15_motivo_devol_reent_id { get; set; }
        public string t15_usuario_responsavel { get; set; }
        public string t02_descricao { get; set; }     
        public string t32_seq_pedido_erp { get; set; }
        public decimal? t32_valor { get; set; }
        public decimal? t32_peso { get; set; }
        public decimal? t32_volume_m3 { get; set; }
        /// <summary>
        /// t32_nf is the only numeric field here that cannot hold null; the decimal fields beside
        /// it are nullable.
        /// </summary>
        public int t32_nf { get; set; }
        public string t05_codigo_erp { get; set; }
        public string t05_codigo_erp_aj1 { get; set; }
        public string t05_codigo_erp_aj2 { get; set; }
        public string t05_codigo_erp_aj3 { get; set; }
        public string t05_codigo_erp_aj4 { get; set; }
        public string t10_carga_formada_erp { get; set; }
        public string t06_codigo_erp { get; set; }
        public string t06_placa { get; set; }
        public string t44_codigo_erp { get; set; }
        public string t15_link_foto { get; set; }
        public string descricao_motivo_devol_reent { get; set; }
        public string codigo_erp_motivo_devol_reent { get; set; }
    }
}
