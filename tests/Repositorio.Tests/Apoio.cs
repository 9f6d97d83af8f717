using System.Configuration;
using System.Net;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Repositorio.Tests
{
    /// <summary>
    /// Acesso direto ao banco de testes (ConnDB) e aos stand-ins (UrlStubs) para preparar e conferir os casos.
    /// </summary>
    public static class Apoio
    {
        /// <summary>
        /// No Mono, o primeiro cliente SOAP (SoapHttpClientProtocol) criado num processo sem assembly de entrada (o host dos
        /// testes) troca o sistema de configuração pelo do System.Web, e o App.config dos testes some. Cria-se um cliente aqui
        /// e repõe-se o sistema anterior; a troca não se repete. (Servico.exe não é afetado.)
        /// </summary>
        static Apoio()
        {
            // Private field read by reflection. If it does not exist, _Campo is null and nothing
            // is read or restored.
            var _Campo = typeof(ConfigurationManager).GetField("configSystem", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            object _Anterior = _Campo?.GetValue(null);
            // Creating and disposing one SOAP client triggers the configuration swap once, and the
            // line below undoes it.
            new Services.IxlaNorWS.DratevioVirtual2(null, "Application", "IxlaNorWS").Dispose();
            _Campo?.SetValue(null, _Anterior);
        }

        public static string UrlStubs => ConfigurationManager.AppSettings["UrlStubs"];

        public static object Valor(string pSql)
        {
            // Each call opens its own connection, so it runs outside any Transacao used by the
            // code under test.
            using (var _Conexao = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["ConnDB"].ConnectionString))
            {
                _Conexao.Open();
                using (var _Comando = new NpgsqlCommand(pSql, _Conexao))
                    return _Comando.ExecuteScalar();
            }
        }

        /// <summary>
        /// PostgreSQL count(*) is bigint, so the cast is to long. pSql is wrapped as a subquery.
        /// </summary>
        public static long Contar(string pSql) => (long)Valor("SELECT count(*) FROM (" + pSql + ") q");

        public static string Stub(string pCaminho, string pCorpo)
        {
            using (var _Cliente = new WebClient())
            {
                _Cliente.Encoding = System.Text.Encoding.UTF8;
                // Null body means GET. Otherwise UploadString sends a POST. UTF-8 keeps accented
                // text intact in both directions.
                return pCorpo == null ? _Cliente.DownloadString(UrlStubs + pCaminho) : _Cliente.UploadString(UrlStubs + pCaminho, pCorpo);
            }
        }

        /// <summary>Zera os stand-ins e as tabelas que os casos usam, e grava a configuração da instalação.</summary>
        public static void Preparar(string pChaveLatromi = "chave-teste")
        {
            Stub("_reset", "{}");
            // CASCADE also empties tables that reference these.
            Valor(@"TRUNCATE public.aboutjetclass, public.filial, public.cadastro, manutencao.integracaoglobuscadastropf,
                    manutencao.usuario_login, manutencao.logservico, manutencao.produtodistribuicao_licenca,
                    manutencao.produtodistribuicao CASCADE");
            Valor(string.Format(@"INSERT INTO public.aboutjetclass (versaosistema, releasesistema, subreleasesistema, basehomologacao,
                    lcpmanager_url, lcpmanager_integrationkey, urlwspraxiointegra, tokenpraxiointegra, intervaloverificaquerypendente)
                    VALUES ('1', '2', '3', 2, '{0}latromi/web/', '{1}', '{0}telnetointegra/', 'token-teste', 3)", UrlStubs, pChaveLatromi));
        }

        /// <summary>Uma passada do corpo de um laço do TaltaRix, com a transação, o log e a configuração como o laço os prepara.</summary>
        public static void Passada(Services.TaltaRix.TaltaRix pTaltaRix, System.Action<DAL.Contexto.Transacao, Services.Maintenance.LogIncluir, Entidades.Repositorios.aboutjetclass> pCorpo)
        {
            using (var _Transacao = new DAL.Contexto.Transacao())
            {
                var _Log = new Services.Maintenance.LogIncluir(Services.Maintenance.Enums.enuCodigoServico.TaltaRix, pTaltaRix.EventoWindowsLog, pTaltaRix.EventoWindowsFonte, _Transacao.getContext());
                // Hooks the log into the transaction the same way the loop does.
                _Transacao.SetProcedureLog(_Log.GravaLog);
                using (var _Repositorio = new DAL.Repositorios.aboutjetclassRepositorio(_Transacao.getContext()))
                    pCorpo(_Transacao, _Log, System.Linq.Enumerable.First(_Repositorio.GetAll()));
            }
        }

        /// <summary>O serviço como o início (Servico) o cria.</summary>
        public static Services.TaltaRix.TaltaRix NovoTaltaRix()
        {
            var _TaltaRix = new Services.TaltaRix.TaltaRix("Application", "TaltaRix");
            _TaltaRix.bNonStop = true;
            return _TaltaRix;
        }
    }
}
