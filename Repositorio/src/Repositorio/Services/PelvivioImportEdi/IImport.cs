using System;
using System.Collections.Generic;
using System.IO;
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.Entidades.Repositorios;
using Repositorio.Entidades.Repositorios.Base;

namespace Repositorio.Services.PelvivioImportEdi
{
    /// <summary>
    /// Importador de EDI que o laço PelvivioImportacao chama: executeImport para cada arquivo da pasta de origem
    /// de uma programação, depois executeProcessing para a programação.
    /// </summary>
    public abstract class IImport
    {
        protected IImport()
        {
        }

        public abstract IList<EdiProgramacao_Log> executeImport(FileInfo file, ediprogramacao agenda);

        public abstract void executeProcessing(ediprogramacao ediProgramacao);

        /// <summary>
        /// Fim da importação de um arquivo: grava as mensagens em ediprogramacao_log, registra o intercâmbio do cabeçalho
        /// em ediprocessado (quando ainda não registrado) e move o arquivo para o diretório de destino, quando informado.
        /// </summary>
        protected void OnComplete(FileInfo pArquivo, ediprogramacao pAgenda, IEnumerable<EdiProgramacao_Log> pLogs)
        {
            using (var _Transacao = new Transacao())
            {
                var _LogRepositorio = new ediprogramacao_logRepositorio(_Transacao.getContext());
                foreach (var _Log in pLogs)
                    _LogRepositorio.Adicionar(new ediprogramacao_log { sequencia = _Log.sequencia, mensagem = _Log.mensagem, dtinc = _Log.dtinc });
                _LogRepositorio.SaveAll();

                // The file may already be gone, for example moved or deleted by the importer; then
                // no identification is read and nothing goes to ediprocessado.
                string _Identificacao = File.Exists(pArquivo.FullName) ? Edi.IdentificacaoIntercambio(pArquivo.FullName) : null;
                var _Processados = new ediprocessadoRepositorio(_Transacao.getContext());
                // An interchange identification is recorded only once; a repeated file still has
                // its logs saved and is still moved.
                if (_Identificacao != null && !_Processados.ediImportado(_Identificacao))
                {
                    _Processados.Adicionar(new ediprocessado { sequencia = pAgenda.sequencia, identificadorintercambio = _Identificacao, nomearquivo = pArquivo.Name, dtinc = DateTime.Now });
                    _Processados.SaveAll();
                }
            }
            // This runs after the using block, so if anything inside it throws, the file stays in
            // the source folder.
            if (!string.IsNullOrEmpty(pAgenda.diretoriodestino) && File.Exists(pArquivo.FullName))
            {
                Directory.CreateDirectory(pAgenda.diretoriodestino);
                string _Destino = Path.Combine(pAgenda.diretoriodestino, pArquivo.Name);
                // File.Move throws when the destination exists, so an earlier file with the same
                // name is replaced.
                if (File.Exists(_Destino))
                    File.Delete(_Destino);
                File.Move(pArquivo.FullName, _Destino);
            }
        }
    }
}
