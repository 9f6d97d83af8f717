/*
 * Shapes for routing and cerca eletrônica calls. RootObject, Route, Leg and Step nest in that
 * order: a reply holds routes, each route holds legs, and each leg holds steps, with status and
 * error_message at the top. RetornoRoteirizacaoTrajetoV2 is a routed result with origem, destino
 * and pontos. The Solicitacao classes are request bodies for distance calculation, cerca
 * eletrônica checks and routing.
 */
using System.Collections.Generic;

namespace Repositorio.Entidades.IxlaNorWS.Mapas
{
    public class Step
    {
        /// <summary>
        /// Step uses the Distance2, Duration2, EndLocation2 and StartLocation2 types while Leg uses
        /// the unnumbered ones, so values from the two levels cannot be swapped.
        /// </summary>
        public Distance2 distance { get; set; }
        public Duration2 duration { get; set; }
        public EndLocation2 end_location { get; set; }
        public string html_instructions { get; set; }
        public Polyline polyline { get; set; }
        public StartLocation2 start_location { get; set; }
        public string travel_mode { get; set; }
        public string maneuver { get; set; }
    }

    public class Leg
    {
        public Distance distance { get; set; }
        public Duration duration { get; set; }
        public string end_address { get; set; }
        public EndLocation end_location { get; set; }
        public string start_address { get; set; }
        public StartLocation start_location { get; set; }
        public List<Step> steps { get; set; }
        /// <summary>
        /// via_waypoint here, and warnings and waypoint_order on Route, are object lists, so their
        /// items have no typed shape.
        /// </summary>
        public List<object> via_waypoint { get; set; }
    }

    public class OverviewPolyline
    {
        public string points { get; set; }
    }

    public class Route
    {
        public Bounds bounds { get; set; }
        public string copyrights { get; set; }
        public List<Leg> legs { get; set; }
        public OverviewPolyline overview_polyline { get; set; }
        public string summary { get; set; }
        public List<object> warnings { get; set; }
        public List<object> waypoint_order { get; set; }
    }

    /// <summary>
    /// routes is not created by the class, so it is null when a reply omits it.
    /// </summary>
    public class RootObject
    {
        public List<Route> routes { get; set; }
        public string status { get; set; }
        public string error_message { get; set; }
    }

    /// <summary>
    /// erro and mensagem report failure, while origem, destino and pontos carry the routed path.
    /// Each ponto carries both ordem and sequenciapercurso.
    /// </summary>
    public class RetornoRoteirizacaoTrajetoV2
    {
        public bool erro { get; set; }
        public string mensagem { get; set; }
        public RetornoRoteirizacaoTrajetoV2Origem origem { get; set; }
        public RetornoRoteirizacaoTrajetoV2Destino destino { get; set; }
        public List<RetornoRoteirizacaoTrajetoV2Ponto> pontos { get; set; }

        /// <summary>
        /// These nested types are distinct from the top-level
        /// SolicitacaoRoteirizacaoTrajetoV2Origem and Destino even where the fields match, so
        /// values must be copied field by field.
        /// </summary>
        public class RetornoRoteirizacaoTrajetoV2Origem
        {
            public int sequenciapercurso { get; set; }
            public double latitude { get; set; }
            public double longitude { get; set; }
        }

        /// <summary>
        /// Unlike origem, destino also carries descricao, distancia, tempo and its own
        /// pontosorientacao list.
        /// </summary>
        public class RetornoRoteirizacaoTrajetoV2Destino
        {
            public int sequenciapercurso { get; set; }
            public double latitude { get; set; }
            public double longitude { get; set; }
            public string descricao { get; set; }
            public int distancia { get; set; }
            public double tempo { get; set; }
            public List<RetornoRoteirizacaoTrajetoV2PontoOrientacao> pontosorientacao { get; set; }
        }

        public class RetornoRoteirizacaoTrajetoV2Ponto
        {
            public int ordem { get; set; }
            public int sequenciapercurso { get; set; }
            public double latitude { get; set; }
            public double longitude { get; set; }
            public string descricao { get; set; }
            public int distancia { get; set; }
            public double tempo { get; set; }
            public List<RetornoRoteirizacaoTrajetoV2PontoOrientacao> pontosorientacao { get; set; }
        }

        /// <summary>
        /// One orientation point inside a segment, with its own ordem, coordinates, orientacao
        /// text, distancia and tempo.
        /// </summary>
        public class RetornoRoteirizacaoTrajetoV2PontoOrientacao
        {
            public int ordem { get; set; }
            public double latitude { get; set; }
            public double longitude { get; set; }
            public string orientacao { get; set; }
            public int distancia { get; set; }
            public double tempo { get; set; }
        }
    }

    /// <summary>
    /// Dados para requisitar o ws MapasIntelligence/TrajetoGoogle/V2/CalcularDistancia
    /// </summary>
    public class SolicitacaoCalculoDistancia
    {
        /// <summary>
        /// All fields are value types, so an unset one sends 0, which includes a 0,0 coordinate
        /// pair.
        /// </summary>
        public int grupo { get; set; }
        public int empresa { get; set; }
        public int trajeto { get; set; }
        public int sequencia { get; set; }
        public double longitude { get; set; }
        public double latitude { get; set; }
    }

    /// <summary>
    /// Dados para requisitar o MapasIntelligence/CercaEletronica/Validar
    /// </summary>
    public class SolicitacaoCercaEletronica
    {
        /// <summary>
        /// The constructor creates pontosCerca, so a new request does not hold a null list unless a
        /// caller sets one.
        /// </summary>
        public SolicitacaoCercaEletronica()
        {
            pontosCerca = new List<PontoCercaEletronica>();
        }

        public List<PontoCercaEletronica> pontosCerca { get; set; }
    }

    /// <summary>
    /// One point of the cerca: its sequência, address text and coordinates.
    /// </summary>
    public class PontoCercaEletronica
    {
        /// <summary>
        /// Seqüência do ponto de trajeto
        /// </summary>
        public int sequencia { get; set; }
        /// <summary>
        /// País do ponto do trajeto
        /// </summary>
        public string pais { get; set; }
        /// <summary>
        /// UF do ponto do trajeto
        /// </summary>
        public string uf { get; set; }
        /// <summary>
        /// Cidade do ponto do trajeto
        /// </summary>
        public string cidade { get; set; }
        /// <summary>
        /// Endereço do ponto do trajeto
        /// </summary>
        public string endereco { get; set; }
        /// <summary>
        /// latitude do ponto do trajeto
        /// </summary>
        public double latitude { get; set; }
        /// <summary>
        /// Longitude do ponto do trajeto
        /// </summary>
        public double longitude { get; set; }
    }

    public class SolicitacaoRoteirizacaoTrajeto
    {
        /// <summary>
        /// entregas is created here, as in SolicitacaoCercaEletronica, so items can be added right
        /// after construction.
        /// </summary>
        public SolicitacaoRoteirizacaoTrajeto()
        {
            entregas = new List<PontoRoteirizacaoTrajeto>();
        }

        public List<PontoRoteirizacaoTrajeto> entregas { get; set; }
    }

    /// <summary>
    /// Dados para requisitar o ws MapasIntelligence/TrajetoGoogle/V2/TracarRotaPontoAPonto
    /// </summary>
    public class SolicitacaoRoteirizacaoTrajetoV2
    {
        public string identificador { get; set; }
        public bool retornarpontosorientacao { get; set; }
        public SolicitacaoRoteirizacaoTrajetoV2Origem origem { get; set; }
        public SolicitacaoRoteirizacaoTrajetoV2Destino destino { get; set; }
        /// <summary>
        /// Unlike the two request classes above, pontos is not created here, so it must be assigned
        /// before items are added.
        /// </summary>
        public List<SolicitacaoRoteirizacaoTrajetoV2Ponto> pontos { get; set; }
    }

    /// <summary>
    /// The request origem and destino hold only sequenciapercurso and coordinates. The reply's
    /// destino adds descricao, distancia, tempo and orientation points.
    /// </summary>
    public class SolicitacaoRoteirizacaoTrajetoV2Origem
    {
        public int sequenciapercurso { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

    public class SolicitacaoRoteirizacaoTrajetoV2Destino
    {
        public int sequenciapercurso { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

    public class SolicitacaoRoteirizacaoTrajetoV2Ponto
    {
        public int sequenciapercurso { get; set; }
        public double latitude { get; set; }
        public double longitude { get; set; }
    }
}
