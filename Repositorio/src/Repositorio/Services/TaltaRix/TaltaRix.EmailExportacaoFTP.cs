/*
 * Sends one export record by e-mail and pushes batches of export records to FTP or FTPS servers.
 * ProcessarEnviarEmail checks the record and the unit's mail settings, collects attachments from
 * stored or downloaded binary files, and sends through an SMTP helper on a worker thread with a
 * ten-minute wait. It reports every outcome in a retProcessarRegistro and does not throw.
 * GetSslProtocols merges a unit's configured protocol ids into one flags value of the type the
 * e-mail method expects. ProcessarExportacaoFTP groups records by FTP settings, sends each one,
 * writes situacao, dtenvio and the attempt count back to its exportacaoarquivo row, and then
 * handles child records of parent rows.
 */
using Repositorio.DAL.Contexto;
using Repositorio.DAL.Repositorios;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Services.Maintenance.Enums;
using Repositorio.Util;
using Repositorio.Util.Mail;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Repositorio.Services.TaltaRix;

public partial class TaltaRix
{
	/// <summary>
	/// The checks run in order, and the first missing setting returns an error result before
	/// anything is logged or sent. Any later exception is caught at the end and turned into an
	/// error result.
	/// </summary>
	public retProcessarRegistro ProcessarEnviarEmail(Transacao pTransacao, LogIncluir plog, fnc_exportacaoarquivo_buscaregistro_tipoenvio pRegistro, unidade pUnidade, SslProtocols pSslProtocols, Stream pLogoTipo)
	{
		retProcessarRegistro result = new retProcessarRegistro();
		try
		{
			if (string.IsNullOrEmpty(pRegistro.emaildestinatario))
			{
				result.erro = true;
				result.mensagem = "Processo Abortado! E-mail de destino não definido.";
				return result;
			}
			if (pUnidade == null)
			{
				result.erro = true;
				result.mensagem = $"Processo Abortado! Não foi possivel encontrar o cadastro da unidade, GEFU: {pRegistro.grupo}.{pRegistro.empresa}.{pRegistro.filial}.{pRegistro.unidade}.";
				return result;
			}
			if (string.IsNullOrEmpty(pUnidade.nomecontaemail))
			{
				result.erro = true;
				result.mensagem = $"Processo Abortado! E-mail conta de envio não informado no cadastro da unidade, GEFU: {pRegistro.grupo}.{pRegistro.empresa}.{pRegistro.filial}.{pRegistro.unidade}.";
				return result;
			}
			if (string.IsNullOrEmpty(pUnidade.senhacontaemail))
			{
				result.erro = true;
				result.mensagem = $"Processo Abortado! Senha conta de envio não informado no cadastro da unidade, GEFU: {pRegistro.grupo}.{pRegistro.empresa}.{pRegistro.filial}.{pRegistro.unidade}.";
				return result;
			}
			if (string.IsNullOrEmpty(pUnidade.servidorsmtp))
			{
				result.erro = true;
				result.mensagem = $"Processo Abortado! Servidor e-mail SMP não informado no cadastro da unidade, GEFU: {pRegistro.grupo}.{pRegistro.empresa}.{pRegistro.filial}.{pRegistro.unidade}.";
				return result;
			}
			if (!pUnidade.servidorsmtpporta.HasValue)
			{
				result.erro = true;
				result.mensagem = $"Processo Abortado! Servidor e-mail SMP não informado no cadastro da unidade, GEFU: {pRegistro.grupo}.{pRegistro.empresa}.{pRegistro.filial}.{pRegistro.unidade}.";
				return result;
			}
			ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, $"Exportando Arquivo Via Email {pRegistro.emaildestinatario} - Assunto {pRegistro.emailassunto}");
			// Attachments are keyed by their built file name. Two files that resolve to the same
			// name make Add throw, and the outer catch then aborts the whole send.
			Dictionary<string, byte[]> anexos = new Dictionary<string, byte[]>();
			// Files are attached only when emailenviaurlanexo is 2. With any other value the mail
			// goes out with an empty attachment dictionary.
			if (pRegistro.emailenviaurlanexo == 2)
			{
				ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, "Buscando Arquivo pendente de envio");
				using (exportacaoarquivo_arquivobinarioRepositorio pRepositorio = new exportacaoarquivo_arquivobinarioRepositorio(pTransacao.getContext()))
				{
					// Picks this export's binaries with tipoarquivo 1 and situacao 1, 3 or 4.
					// ToList loads them before the loop runs further repository queries on the
					// same context.
					foreach (exportacaoarquivo_arquivobinario arquivoExportacao in pRepositorio.Get(x => x.idexportacaoarquivo == pRegistro.id && new List<int> { 1, 3, 4 }.Contains(x.situacao) && x.tipoarquivo == 1).ToList())
					{
						byte[] conteudo = null;
						string nomeArquivo = null;
						string extensao = null;
						// With tipoarmazenamento 1 the content comes from the arquivobinario row
						// that idarquivobinario points to. Otherwise it is read straight from the
						// export's own row.
						if (arquivoExportacao.tipoarmazenamento == 1)
						{
							using arquivobinarioRepositorio arquivobinarioRepositorio = new arquivobinarioRepositorio(pTransacao.getContext());
							arquivobinario arquivobinario = arquivobinarioRepositorio.Find(new object[] { arquivoExportacao.idarquivobinario });
							if (arquivobinario != null)
							{
								nomeArquivo = arquivobinario.nomearquivo;
								extensao = arquivobinario.extensao;
								// An arquivobinario either holds its bytes in conteudoarquivo
								// (tipoarmazenamento 1) or has them fetched from the IxlaNorWS
								// service by its id.
								if (arquivobinario.tipoarmazenamento == 1)
								{
									conteudo = arquivobinario.conteudoarquivo;
								}
								else
								{
									if (string.IsNullOrEmpty(cUrlIxlaNorWS))
									{
										result.erro = true;
										result.mensagem = "Processo Abortado! Não foi possível obter a URL do IxlaNorWS para efetuar download do arquivo.";
										return result;
									}
									try
									{
										using WebClient webClient = new WebClient();
										// The base URL is joined directly to the path with no
										// separator, so cUrlIxlaNorWS needs its own trailing
										// slash.
										conteudo = webClient.DownloadData($"{cUrlIxlaNorWS}Arquivo.svc/GetArquivoBinario/{arquivobinario.id}");
									}
									catch (Exception ex)
									{
										// A failed download aborts the whole e-mail, even when the
										// attachment is not mandatory.
										plog.GravarLog(enuTipoLog.Erro, this.ToString() + ".ProcessarEnviarEmail.DownloadArquivoIxlaNorWS", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
										result.erro = true;
										result.mensagem = $"Message: {((ex.Message == null) ? "" : ex.Message)}," + Environment.NewLine + $" InnerException: {((ex.InnerException == null) ? "" : ex.InnerException.ToString())}," + Environment.NewLine + $" StackTrace: {((ex.StackTrace == null) ? "" : ex.StackTrace)}";
										return result;
									}
								}
							}
						}
						else
						{
							conteudo = arquivoExportacao.conteudoarquivo;
							nomeArquivo = arquivoExportacao.nomearquivo;
							extensao = arquivoExportacao.extensao;
						}
						// Content is null when the binary row was not found or holds no bytes. The
						// file is skipped unless obrigatorioanexoemail is 1; in that case the send
						// aborts, naming the binary id if there is one and the export-file id if
						// not.
						if (conteudo == null)
						{
							if (pRegistro.obrigatorioanexoemail != 1)
							{
								continue;
							}
							result.erro = true;
							if (arquivoExportacao.idarquivobinario.HasValue)
							{
								result.mensagem = $"Processo Abortado! Arquivo binário de id {arquivoExportacao.idarquivobinario} não encontrado.";
							}
							else
							{
								result.mensagem = $"Processo Abortado! Não foi possível obter o arquivo de id {arquivoExportacao.id}.";
							}
							return result;
						}
						// Example: nomeArquivo "relatorio.txt" with extensao ".csv" gives
						// "relatorio" plus "csv", so "relatorio.csv". A null extensao throws here
						// and ends in the outer catch.
						string nomeAnexo = string.Format("{0}.{1}", Path.GetFileNameWithoutExtension(nomeArquivo), extensao.Replace(".", ""));
						anexos.Add(nomeAnexo, conteudo);
						ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, $"Arquivo: {nomeAnexo}");
					}
				}
			}
			using Repositorio.Util.Mail.Smtp smtp = new Repositorio.Util.Mail.Smtp();
			// The sender defaults to the unit's e-mail. It is replaced by the login account name
			// when emailValido accepts that name as an address.
			string emailRemetente = pUnidade.email;
			if (((EmailOut)smtp).emailValido(pUnidade.nomecontaemail))
			{
				emailRemetente = pUnidade.nomecontaemail;
			}
			// The protocols are set before connect and login run. GetSslProtocols returns None
			// when the unit has no rows.
			smtp.SslProtocols = pSslProtocols;
			((EmailOut)smtp).connect(pUnidade.servidorsmtp, pUnidade.servidorsmtpporta, pUnidade.autenticacaossl == 1);
			((EmailOut)smtp).login(pUnidade.nomecontaemail, pUnidade.senhacontaemail, pUnidade.autenticacaosmtp == 1);
			EmailSend emailSend = new EmailSend
			{
				destinatario = pRegistro.emaildestinatario,
				remetente = emailRemetente,
				titulo = pRegistro.emailassunto,
				corpoEmail = pRegistro.emailconteudo
			};
			// Only emailtipo 2 marks the body as HTML; every other value sends it as plain text.
			emailSend.IsCorpoEmailHtml = pRegistro.emailtipo == 2;
			emailSend.corpoEmailEncoding = Encoding.UTF8;
			emailSend.prioridade = 1;
			emailSend.copia = pRegistro.emailcopia;
			emailSend.copiaOculta = pRegistro.emailcopiaoculta;
			emailSend.retornarPara = pRegistro.emailretorno;
			emailSend.anexos = anexos;
			emailSend.logoEmpresa = pLogoTipo;
			emailSend.verificarEmailRemetente = ParametroSistema.VerificarEmailRemetente;
			emailSend.permitirEmailRetornoComoRemetente = ParametroSistema.PermitirEmailRetornoComoRemetente;
			ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, $"Enviando Email {pRegistro.emaildestinatario} - {pRegistro.emailassunto}");
			EmailResponse retorno = null;
			// envia runs on its own thread and stores its result in retorno through the closure.
			// The loop below spins on IsAlive, so the caller blocks until the send ends or the
			// deadline passes.
			Thread thread = new Thread(() =>
			{
				retorno = ((EmailOut)smtp).envia(emailSend);
			});
			thread.Start();
			// The deadline is ten minutes after the thread starts, measured by the local clock. On
			// timeout the method returns before retorno is read.
			DateTime tempoMaximo = DateTime.Now.AddMinutes(10.0);
			while (thread.IsAlive)
			{
				if (DateTime.Now >= tempoMaximo)
				{
					thread.Abort();
					result.erro = true;
					result.mensagem = "Processo Abortado! TimeOut não foi possível obter o retorno após um período de espera.";
					return result;
				}
			}
			// retorno stays null if envia returned null, which is reported as an unknown send
			// status.
			if (retorno == null)
			{
				result.erro = true;
				result.mensagem = "Processo Abortado! Não foi possível obter o status de envio do e-mail.";
			}
			else if (retorno.erro)
			{
				result.erro = true;
				result.mensagem = $"Processo Abortado! Ocorreu erro ao enviar o e-mail: {retorno.mensagem}.";
			}
			else
			{
				result.erro = false;
				result.mensagem = "Sucesso!!";
				result.idmensagem = retorno.idMensagem;
				// Only successful sends add to qtdEmailsEnviadosHora.
				qtdEmailsEnviadosHora++;
			}
			if (ParametroSistema.logDebug)
			{
				// The completion entry is written only while ParametroSistema.logDebug is set.
				ExportacaoArquivoIncluirLog(pTransacao, plog, pRegistro.id, $"Processamento Concluído Email {pRegistro.emaildestinatario} - {pRegistro.emailassunto}");
			}
		}
		catch (Exception ex)
		{
			// Connect, login, attachment and other failures all arrive here. Message,
			// InnerException and StackTrace are packed into the returned message rather than
			// rethrown.
			plog.GravarLog(enuTipoLog.Erro, this.ToString() + ".ProcessarEnviarEmail", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
			result.erro = true;
			result.mensagem = $"Message: {((ex.Message == null) ? "" : ex.Message)}," + Environment.NewLine + $" InnerException: {((ex.InnerException == null) ? "" : ex.InnerException.ToString())}," + Environment.NewLine + $" StackTrace: {((ex.StackTrace == null) ? "" : ex.StackTrace)}";
		}
		return result;
	}

	/// <summary>
	/// ORs together every idsslprotocols row for the given group, company, branch and unit.
	/// Example: rows 3072 and 768 give 3840. Because None is 0, assigning the first row directly
	/// gives the same value as OR-ing it in.
	/// </summary>
	private SslProtocols GetSslProtocols(Transacao pTransacao, LogIncluir plog, int pGrupo, int pEmpresa, int pFilial, int pUnidade)
	{
		SslProtocols sslProtocols = SslProtocols.None;
		using (unidade_sslprotocolsRepositorio pRepositorio = new unidade_sslprotocolsRepositorio(pTransacao.getContext()))
		{
			foreach (unidade_sslprotocols item in pRepositorio.Get(x => x.grupo == pGrupo && x.empresa == pEmpresa && x.filial == pFilial && x.unidade == pUnidade).ToList())
			{
				if (sslProtocols == SslProtocols.None)
				{
					sslProtocols = (SslProtocols)item.idsslprotocols;
				}
				else
				{
					sslProtocols |= (SslProtocols)item.idsslprotocols;
				}
			}
		}
		return sslProtocols;
	}

	/// <summary>
	/// Records are grouped by all their FTP connection fields, but each record still builds its
	/// helper from its own fields. Three nested catches mean a failing record or group is logged
	/// and the loops go on to the next one.
	/// </summary>
	private void ProcessarExportacaoFTP(Transacao pTransacao, LogIncluir plog, List<fnc_exportacaoarquivo_buscaregistro_tipoenvio> pLstRegistro)
	{
		try
		{
			foreach (var ftpConta in (from x in pLstRegistro
				group x by new { x.ftpcaminhopasta, x.ftpporta, x.ftpsenha, x.ftpservidor, x.ftptipoconexao, x.ftpusuario, x.ftphabilitarssl, x.ftpmodocriptografia } into y
				select new { y.Key.ftpservidor, y.Key.ftpusuario, y.Key.ftpsenha, y.Key.ftpporta, y.Key.ftpcaminhopasta, y.Key.ftptipoconexao, y.Key.ftphabilitarssl, y.Key.ftpmodocriptografia, listDoc = y }).ToList())
			{
				try
				{
					foreach (fnc_exportacaoarquivo_buscaregistro_tipoenvio registro in ftpConta.listDoc)
					{
						try
						{
							retProcessarRegistro retProcessarRegistro = null;
							if (registro.ftphabilitarssl == 1)
							{
								FTPSHelper ftpsHelper = new FTPSHelper(registro.ftpservidor, Convert.ToInt32(registro.ftpporta), registro.ftpusuario, registro.ftpsenha, registro.ftpcaminhopasta, registro.ftpmodocriptografia);
								// A null ftptipoconexao throws on .Value. The per-record catch
								// takes it, and that record's status row is not updated.
								FTPSHelperWinSCP ftpsHelperWinSCP = new FTPSHelperWinSCP(registro.ftpservidor, Convert.ToInt32(registro.ftpporta), registro.ftpusuario, registro.ftpsenha, registro.ftpcaminhopasta, registro.ftpmodocriptografia, registro.ftptipoconexao.Value);
								retProcessarRegistro = ProcessarEnviarFTPS(pTransacao, plog, registro, ftpsHelper, ftpsHelperWinSCP);
							}
							else
							{
								// The last argument is true only when ftptipoconexao is 1.
								FTPHelperExportacao pFTP = new FTPHelperExportacao(registro.ftpservidor, registro.ftpusuario, registro.ftpsenha, registro.ftpporta, registro.ftpcaminhopasta, registro.ftptipoconexao == 1);
								retProcessarRegistro = ProcessarEnviarFTP(pTransacao, plog, registro, pFTP);
							}
							using (exportacaoarquivoRepositorio exportacaoarquivoRepositorio = new exportacaoarquivoRepositorio(pTransacao.getContext()))
							{
								exportacaoarquivo exportacaoarquivo = exportacaoarquivoRepositorio.Find(new object[] { registro.id });
								if (exportacaoarquivo != null)
								{
									// On failure the row goes to situacao 3 and its message id and
									// send date are cleared. On success it goes to situacao 2 with
									// the current time.
									if (retProcessarRegistro.erro)
									{
										exportacaoarquivo.situacao = 3;
										exportacaoarquivo.emailidmensagem = null;
										exportacaoarquivo.dtenvio = null;
									}
									else
									{
										exportacaoarquivo.situacao = 2;
										exportacaoarquivo.dtenvio = DateTime.Now;
									}
									// The attempt count rises on success and on failure alike. The
									// Atualizar call below writes only situacao, dtenvio and
									// numerotentativaenvio.
									exportacaoarquivo.numerotentativaenvio = exportacaoarquivo.numerotentativaenvio + 1;
									exportacaoarquivoRepositorio.Atualizar(exportacaoarquivo, new string[] { "situacao", "dtenvio", "numerotentativaenvio" });
									exportacaoarquivoRepositorio.SaveAll();
								}
								else
								{
									// A missing row is only logged. The error log and child
									// processing below still run for this record.
									string mensagem = $"Processo Abortado! Registro exportação arquivo de código {registro.id} não encontrado.";
									plog.GravarLog(enuTipoLog.Erro, this.ToString() + ".ProcessarExportacaoFTP.Registro", mensagem);
								}
							}
							if (retProcessarRegistro.erro)
							{
								// Failures are also added to the export's own log, in addition to
								// the status saved above.
								ExportacaoArquivoIncluirLog(pTransacao, plog, registro.id, retProcessarRegistro.mensagem);
							}
							// Child records are processed after the parent's status is saved,
							// whether the parent's send succeeded or failed.
							if (registro.registropai == 1)
							{
								ProcessarExportacaoRegistrosFilhos(registro.id, pTransacao, plog);
							}
						}
						catch (Exception ex)
						{
							plog.GravarLog(enuTipoLog.Erro, this.ToString() + ".ProcessarExportacaoFTP.Registro", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
						}
					}
				}
				catch (Exception ex)
				{
					plog.GravarLog(enuTipoLog.Erro, this.ToString() + ".ProcessarExportacaoFTP.ftpConta", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
				}
			}
		}
		catch (Exception ex)
		{
			plog.GravarLog(enuTipoLog.Erro, this.ToString() + ".ProcessarExportacaoFTP", null, null, null, null, null, null, null, null, null, null, null, null, null, null, ex, EventoWindowsLog, EventoWindowsFonte);
		}
	}
}
