/*
 * Builds the JSON payload for an own-fleet freight advance from a
 * `fnc_pef_adiantamento_frotapropria_select` row and related database lookups, posts it to the
 * payment administrator's web service, and records the answer. `InserirViagem` and `ContratoFrete`
 * follow the same path. `CarregarConfiguracao` picks the endpoint URL, a `Gerar*` method assembles
 * the request from card, toll, document and instalment builders, `Transmitir` sends it, a
 * `Processar*` method parses the reply, and `GravarRetornoWS` stores it as a return row.
 * `Configuracao` and `cURLWebService` are instance state that each public send call reloads before
 * transmitting. The same `Transacao` context is passed to every repository, so all reads and
 * writes of one call share it.
 */
using System; using System.Data; using System.Collections.Generic; using Repositorio.Entidades.Funcoes; using DrateVio.Tools.Helpers; using Repositorio.Entidades.Repositorios; using Repositorio.DAL; using Repositorio.DAL.Funcoes; using Repositorio.DAL.Contexto; using System.Linq; using Repositorio.Entidades.IxlaNorWS.PEF; using Repositorio.Entidades.IxlaNorWS.PEF.GPSPamcary; using Repositorio.DAL.Repositorios; using System.Threading; using System.Diagnostics; using Repositorio.Services.Maintenance.Enums; using System.Net.Http; using System.Text; using System.Threading.Tasks; using System.Net; namespace Repositorio.Services.IxlaNorWS.PEF {
	public class GPSPamcary {
		/// <summary>
		/// `EventoWindowsLog` and `EventoWindowsFonte` are handed to every `GravarLog` call and to
		/// the `LogIncluir` built in the constructor; `log` must exist before any catch block runs,
		/// which the constructor guarantees.
		/// </summary>
		private string EventoWindowsLog; private string EventoWindowsFonte; private Repositorio.Services.Maintenance.IxlaNorWS ParametroSistema; private Repositorio.Services.Maintenance.LogIncluir log;
		/// <summary>
		/// Filled by `CarregarConfiguracao`; its `ambienteemissaopef` value decides whether the
		/// production or the homologation URL is used.
		/// </summary>
		private administradorapef_configuracao Configuracao;
		/// <summary>
		/// Base URL for the current call, set by `CarregarConfiguracao`; `Transmitir` appends the
		/// method name to it.
		/// </summary>
		private string cURLWebService;

		/// <summary>
		/// Synchronous wrapper around `TransmitirWSEnvio`: note that the method name comes before
		/// the URL here but after it in the async method, so the arguments are reordered on the
		/// next line. `pOperacao` defaults to POST; any other value is sent as PUT.
		/// </summary>
		public retWSTransmissao Transmitir(object pJsonEnvio, string pMetodo, string pUrlWS, string pOperacao = "POST") {
			var tarefaTask = TransmitirWSEnvio(pJsonEnvio, pUrlWS, pMetodo, pOperacao);
			// Spins on `IsCompleted` until the async send finishes, then reads `Result`; since
			// `TransmitirWSEnvio` catches exceptions into its return object, `Result` normally
			// yields a filled `retWSTransmissao` instead of throwing.
			while (!tarefaTask.IsCompleted) { }
			return tarefaTask.Result;
		}

		/// <summary>
		/// Serializes `pJsonEnvio`, sends it, and reports the outcome through three flags. `Erro`
		/// true means the call itself failed. `Erro` false with `Sucesso` false means the server
		/// answered 400 and the body was kept. `Erro` false with `Sucesso` true means a 2xx answer.
		/// </summary>
		private async Task<retWSTransmissao> TransmitirWSEnvio(object pJsonEnvio, string pUrlWS, string pMetodo, string pOperacao = "POST") {
			retWSTransmissao retorno = new retWSTransmissao() { Erro = false };
			try {
				string cUrl;

				if (pUrlWS.EndsWith("/"))
					cUrl = pUrlWS;
				else
					cUrl = pUrlWS + "/";

				cUrl += pMetodo;

				using (HttpClient client = new HttpClient()) {
					// 300000 ms is a five-minute limit for the whole request.
					client.Timeout = TimeSpan.FromMilliseconds(300000);
					// `ServicePointManager.SecurityProtocol` is process-wide, so this assignment
					// affects every other connection made by the application, not only this
					// client.
					ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls | SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
					HttpResponseMessage responseMessage = null;

					// The serialized body is read back into `JsonEnvio` so the exact text sent is
					// available to the caller.
					using (var content = new StringContent(new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(pJsonEnvio), Encoding.UTF8, "application/json")) {
						retorno.JsonEnvio = await content.ReadAsStringAsync();
						// `ToUpper` makes the check case-insensitive: "post" and "Post" both POST,
						// everything else PUTs.
						if (pOperacao.ToUpper() == "POST")
							responseMessage = await client.PostAsync(cUrl, content);
						else
							responseMessage = await client.PutAsync(cUrl, content);

						// Any non-2xx status first becomes an error with the status, reason and
						// request in `Mensagem`.
						if (!responseMessage.IsSuccessStatusCode) {
							retorno.Erro = true;
							retorno.Mensagem = string.Format("Não foi possível consumir o Web Service {0} - status code: {1}, ReasonPhrase: {2}, RequestMessage: {3}.", "GPSPamcary", responseMessage.StatusCode, responseMessage.ReasonPhrase, responseMessage.RequestMessage);

							// A 400 is downgraded from an error to a business rejection: `Erro` is
							// cleared and the body is kept, so the caller still parses the
							// server's own explanation, while `Mensagem` keeps the status text.
							if (responseMessage.StatusCode == HttpStatusCode.BadRequest) {
								retorno.Erro = false;
								retorno.Sucesso = false;

								retorno.JsonRetorno = await responseMessage.Content.ReadAsStringAsync();
							}
						}
						else {
							retorno.Erro = false;
							retorno.Sucesso = true;

							retorno.JsonRetorno = await responseMessage.Content.ReadAsStringAsync();
						}
					}
				}
			}
			catch (WebException wex) {
				// `JsonRetorno` is set to empty so callers never parse a partial body after a
				// transport failure.
				retorno.Erro = true;

				retorno.JsonRetorno = "";

				// Connection failures and timeouts get fixed user messages with the exception text
				// going to the log; every other status logs the full exception and returns its
				// message.
				switch (wex.Status) {
					case WebExceptionStatus.ConnectFailure:
						log.GravarLog(enuTipoLog.Error, this.ToString() + ".TransmitirWSEnvio", wex.Message, "Falha na conexao com a GPSPamcary.");
						retorno.Mensagem = "Falha na conexao com a GPSPamcary.";
						break;
					case WebExceptionStatus.Timeout:
						log.GravarLog(enuTipoLog.Error, this.ToString() + ".TransmitirWSEnvio", wex.Message, "Sistema Extratta não pode realizar a pesquisa.");
						retorno.Mensagem = "Sistema Extratta nao pode realizar a pesquisa.";
						break;
					default:
						log.GravarLog(enuTipoLog.Error, this.ToString() + ".TransmitirWSEnvio", wex, true, EventoWindowsLog, EventoWindowsFonte);
						retorno.Mensagem = wex.Message;
						break;
				}
			}
			catch (Exception ex) {
				// Any other exception is logged in full and returned as an error with an empty
				// body.
				log.GravarLog(enuTipoLog.Error, this.ToString() + ".TransmitirWSEnvio", ex, true, EventoWindowsLog, EventoWindowsFonte);
				retorno.Erro = true;
				retorno.Mensagem = ex.Message;
				retorno.JsonRetorno = "";
			}

			return retorno;
		}

		/// <summary>
		/// Sends the payload to the "InsertFreightContract" method. Transport errors return their
		/// message, a server rejection returns the sequence and description, and success returns a
		/// fixed message. `CarregarConfiguracao` runs before the try, so a failure there reaches
		/// the caller as an exception instead of a `RetornoWSPEF`.
		/// </summary>
		public RetornoWSPEF ContratoFrete(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pPef) {
			RetornoWSPEF ret = new RetornoWSPEF();

			CarregarConfiguracao(transacao, pPef);

			try {
				object jsonEnvio = null;
				// `GerarContratoFrete` may throw validation exceptions, such as missing series or
				// bank data; the catch below turns them into `ret.mensagem`.
				jsonEnvio = GerarContratoFrete(transacao, pPef);

				var resultado = Transmitir(jsonEnvio, "InsertFreightContract", cURLWebService);

				// On `Erro` no return row is written, since there is no server answer to record.
				if (resultado.Erro) {
					ret.sucesso = false;
					ret.mensagem = resultado.Mensagem;
					return ret;
				}

				// Unlike `InserirViagem`, this parse does not store the returned trip id on the
				// payment row.
				var retornoTratado = ProcessarRetornoContratoFrete(resultado.JsonRetorno);

				// The argument's static type is `retInserirViagem`, so this resolves to the
				// `GravarRetornoWS` overload taking `retInserirViagem`, not the one taking
				// `retContratoFrete`. The return row is logged under `TransmitirViagem`, like the
				// trip insert.
				GravarRetornoWS(transacao, retornoTratado, Repositorio.Entidades.IxlaNorWS.PEF.Extratta.TipoProcessamento.TransmitirViagem, pPef);

				if (!retornoTratado.sucesso) {
					ret.sucesso = false;
					ret.mensagem = string.Format("InserirViagem {0}, Retorno: {1}", pPef.sequenciapef, retornoTratado.descricao);
					return ret;
				}
				else {
					ret.sucesso = true;
					ret.mensagem = "Adiantamento de frota própria realizado com sucesso!";
				}
			}
			catch (Exception ex) {
				ret.sucesso = false;
				ret.mensagem = ex.Message;
			}
			
			return ret;
		}

		/// <summary>
		/// Parses the reply into `retInserirViagem`; if the text cannot be deserialized, the result
		/// is marked unsuccessful and the raw reply becomes `descricao`, so the stored return row
		/// still shows what the server sent.
		/// </summary>
		private retInserirViagem ProcessarRetornoContratoFrete(string pJsonRetorno) {
			retInserirViagem retorno = new retInserirViagem();
			System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
			// Raises the serializer's length limit to 500,000,000 characters so large replies are
			// not rejected.
			serializer.MaxJsonLength = 500000000;

			try {
				retorno = serializer.Deserialize<retInserirViagem>(pJsonRetorno);
			} catch {
				retorno.sucesso = false;
				retorno.descricao = pJsonRetorno;
				return retorno;
			}

			return retorno;
		}

		/// <summary>
		/// Overload taking a `retContratoFrete` that casts it to `retInserirViagem` to read
		/// `descricao`; it writes the same return row as the other overload.
		/// </summary>
		private void GravarRetornoWS(Transacao pTransacao, retContratoFrete pRetornoWS, Repositorio.Entidades.IxlaNorWS.PEF.Extratta.TipoProcessamento pTipoProcessamento, fnc_pef_adiantamento_frotapropria_select pPef) {
			try {
				// Builds one return row keyed by group, company and PEF sequence, with the next
				// `sequenciaretorno` from `GeraSequencia`, `situacao` 2, and no administrator
				// return code.
				using (pagamentoeletronicofrete_retornoRepositorio repRetorno = new pagamentoeletronicofrete_retornoRepositorio(pTransacao.getContext())) {
					pagamentoeletronicofrete_retorno retorno = new pagamentoeletronicofrete_retorno() {
						sequencia = pPef.sequenciapef,
						grupo = pPef.grupo,
						empresa = pPef.empresa,
						sequenciaretorno = repRetorno.GeraSequencia(pPef.grupo, pPef.empresa, pPef.sequenciapef),
						operacao = (int)pTipoProcessamento,
						codigoretornoadministradora = null,
						mensagemretornoadministradora = ((retInserirViagem)pRetornoWS).descricao,
						situacao = 2,
						dtinc = DateTime.Now
					};

					repRetorno.Adicionar(retorno);

					repRetorno.SaveAll();
				}
			} catch (Exception exc) {
				// Failures while saving are only logged, so the result already decided by the
				// caller is not changed by a failed insert.
				log.GravarLog(enuTipoLog.Error, ToString() + ".GravarRetornoWS", exc, true, EventoWindowsLog, EventoWindowsFonte);
			}
		}

		/// <summary>
		/// Assembles the request body and is the same as `GerarInserirViagem`. `GerarCartaoPEF`
		/// must run before `GerarPedagio` because it produces, through its out parameter, the card
		/// number the toll builder receives.
		/// </summary>
		public envInserirViagem GerarContratoFrete(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pPef) {
			envInserirViagem jsonEnvio = new envInserirViagem();

			string numeroCartaoPedagio = null;

			//Contratante
			jsonEnvio.contratante.documento.numero = pPef.cnpjfilialmatriz;

			//Unidade
			if (pPef.cnpjfilialmatriz != pPef.cnpjfilialcontratante) {
				// A branch flagged as abroad gets document type 88 instead of CNPJ; the unit block
				// is filled only when the contracting branch differs from the head office.
				if (pPef.filialcontratanteexterior == 1)
					jsonEnvio.unidade.documento.tipo = (TipoDocumentoPessoa)88;
				else
					jsonEnvio.unidade.documento.tipo = TipoDocumentoPessoa.CNPJ;

				jsonEnvio.unidade.documento.numero = pPef.cnpjfilialcontratante;
			}

			//Id cliente(Nosso Numero)
			jsonEnvio.idCliente = pPef.sequenciapef;

			//Contrato
			jsonEnvio.contrato.numero = 0;

			//Cartao
			jsonEnvio.cartao = GerarCartaoPEF(transacao, pPef, out numeroCartaoPedagio);

			//Veiculo
			jsonEnvio.veiculoPlaca = pPef.veiculo;
			jsonEnvio.veiculoCategoria = pPef.categoriaveiculo;

			//Data de Partida
			jsonEnvio.dtPartida = pPef.dtprevisaosaida;

			//Origem e Destino
			if (pPef.codigoibgecidadeorigem != null) {
				// With an IBGE city code only that code is sent; otherwise country, state and city
				// are sent by name.
				jsonEnvio.origemCidade.ibge = pPef.codigoibgecidadeorigem;
			}
			else {
				jsonEnvio.origemPais.nome = pPef.paisorigem;
				jsonEnvio.origemEstado.nome = pPef.uforigem;
				jsonEnvio.origemCidade.nome = pPef.cidadeorigem;
			}
			if (pPef.codigoibgecidadedestino != null) {
				jsonEnvio.destinoCidade.ibge = pPef.codigoibgecidadedestino;
			} else {
				jsonEnvio.destinoPais.nome = pPef.paisdestino;
				jsonEnvio.destinoEstado.nome = pPef.ufdestino;
				jsonEnvio.destinoCidade.nome = pPef.cidadedestino;
			}
			
			//Pedagio
			jsonEnvio.pedagio = GerarPedagio(transacao, pPef, numeroCartaoPedagio, false);

			//Viagems
			jsonEnvio.documentoN = GerarDocumentosViagem(transacao, pPef);

			//Parcelas
			jsonEnvio.parcelaN = GerarParcelasPEF(transacao, pPef);

			return jsonEnvio;
		}

		/// <summary>
		/// When no `IxlaNorWS` parameter object is given, a new one is created with the same event
		/// log settings; its `logDebug`, `logError`, `logWarning` and `logSQL` flags then decide
		/// what `log` records.
		/// </summary>
		public GPSPamcary(Repositorio.Services.Maintenance.IxlaNorWS pParametroSistema, string pEventoWindowsLog, string pEventoWindowsFonte) {
			this.EventoWindowsLog = pEventoWindowsLog;
			this.EventoWindowsFonte = pEventoWindowsFonte;

			if (pParametroSistema == null) {
				this.ParametroSistema = new Repositorio.Services.Maintenance.IxlaNorWS(this.EventoWindowsLog, this.EventoWindowsFonte, null);
			}
			else {
				this.ParametroSistema = pParametroSistema;
			}

			log = new Repositorio.Services.Maintenance.LogIncluir(enuCodigoServico.IxlaNorWS, this.EventoWindowsLog, this.EventoWindowsFonte,
				null, true, this.ParametroSistema.logDebug, this.ParametroSistema.logError, this.ParametroSistema.logWarning, this.ParametroSistema.logSQL);
		}

		/// <summary>
		/// Loads the administrator configuration and the URL row with `operacao` 1 for the PEF's
		/// `codigoadministradora`. `ambienteemissaopef` 1 selects the production URL; any other
		/// value selects homologation. A missing configuration or URL row makes the property access
		/// below throw.
		/// </summary>
		private void CarregarConfiguracao(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pef) {
			using (administradorapef_configuracaoRepositorio repAdmConfiguracao = new administradorapef_configuracaoRepositorio(transacao.getContext())) {
				Configuracao = repAdmConfiguracao.Get(x => x.codigo == pef.codigoadministradora).FirstOrDefault();

				administradorapef_urlwebserviceRepositorio repAdmWebService = new administradorapef_urlwebserviceRepositorio(transacao.getContext());
				var webService = repAdmWebService.Get(x => x.codigo == pef.codigoadministradora && x.operacao == 1).FirstOrDefault();

				if (Configuracao.ambienteemissaopef == 1)
					this.cURLWebService = webService.urlwebserviceproducao;
				else
					this.cURLWebService = webService.urlwebservicehomologacao;
			}
		}

		/// <summary>
		/// Sends the payload to the "InsertTrip" method and returns success or the reason for
		/// failure. Transport errors return early without a return row; server answers, accepted or
		/// not, are recorded by `GravarRetornoWS` before the result is decided.
		/// </summary>
		public RetornoWSPEF InserirViagem(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pPef) {
			RetornoWSPEF ret = new RetornoWSPEF();

			CarregarConfiguracao(transacao, pPef);

			try {
				object jsonEnvio = null;
				jsonEnvio = GerarInserirViagem(transacao, pPef);

				var resultado = Transmitir(jsonEnvio, "InsertTrip", cURLWebService);

				if (resultado.Erro) {
					ret.sucesso = false;
					ret.mensagem = resultado.Mensagem;
					return ret;
				}

				// Besides parsing, this step writes the server's trip id onto the matching payment
				// row, so by the time the return row is saved the payment is already updated.
				var retornoTratado = ProcessarRetornoIntegrarViagem(transacao, resultado.JsonRetorno, pPef);

				GravarRetornoWS(transacao, retornoTratado, Repositorio.Entidades.IxlaNorWS.PEF.Extratta.TipoProcessamento.TransmitirViagem, pPef);

				if (!retornoTratado.sucesso) {
					ret.sucesso = false;
					ret.mensagem = string.Format("InserirViagem {0}, Retorno: {1}", pPef.sequenciapef, retornoTratado.descricao);
					return ret;
				}
				else {
					ret.sucesso = true;
					ret.mensagem = "Adiantamento de frota própria realizado com sucesso!";
				}
			}
			catch (Exception ex) {
				ret.sucesso = false;
				ret.mensagem = ex.Message;
			}

			return ret;
		}

		/// <summary>
		/// Parses the reply and, when `sucesso` is true, saves the returned `id` into
		/// `idviagemadministradora` of the payment with the same group, company and sequence. If no
		/// such payment exists nothing is updated, but the result stays successful.
		/// </summary>
		private retInserirViagem ProcessarRetornoIntegrarViagem(Transacao pTransacao, string pJsonRetorno, fnc_pef_adiantamento_frotapropria_select pPef) {
			retInserirViagem ret = new retInserirViagem();
			System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
			serializer.MaxJsonLength = 500000000;

			try {
				ret = serializer.Deserialize<retInserirViagem>(pJsonRetorno);

				// Throwing here sends a server-side rejection to the same catch as a parse
				// failure; both end with `sucesso` false.
				if (!ret.sucesso)
					throw new Exception("Ocorreu erro ao consumir o webservice: " + ret.descricao);

				using (pagamentoeletronicofreteRepositorio repPagamento = new pagamentoeletronicofreteRepositorio(pTransacao.getContext())) {
					var pagamento = repPagamento.Get(x => x.grupo == pPef.grupo && x.empresa == pPef.empresa && x.sequencia == pPef.sequenciapef).FirstOrDefault();

					if (pagamento != null) {
						pagamento.idviagemadministradora = ret.id;

						repPagamento.Atualizar(pagamento);
						repPagamento.SaveAll();
					}
				}
			}
			catch {
				// `Deserialize` can leave `ret` null, so a fresh object is created before the
				// flags are set.
				if (ret == null)
					ret = new retInserirViagem();
				ret.sucesso = false;
				// `descricao` is replaced by the whole raw reply, so the stored return row and the
				// caller's message carry the full JSON. This also happens if the server accepted
				// the trip but saving the payment update failed.
				ret.descricao = pJsonRetorno;
				return ret;
			}

			return ret;
		}

		/// <summary>
		/// Writes one return row recording the description returned for the trip. Failures are
		/// logged and swallowed, so they never change what `InserirViagem` or `ContratoFrete`
		/// return.
		/// </summary>
		private void GravarRetornoWS(Transacao pTransacao, retInserirViagem pRetornoWS, Repositorio.Entidades.IxlaNorWS.PEF.Extratta.TipoProcessamento pTipoProcessamento, fnc_pef_adiantamento_frotapropria_select pPef) {
			try {
				using (pagamentoeletronicofrete_retornoRepositorio repRetorno = new pagamentoeletronicofrete_retornoRepositorio(pTransacao.getContext())) {
					pagamentoeletronicofrete_retorno retorno = new pagamentoeletronicofrete_retorno() {
						sequencia = pPef.sequenciapef,
						grupo = pPef.grupo,
						empresa = pPef.empresa,
						sequenciaretorno = repRetorno.GeraSequencia(pPef.grupo, pPef.empresa, pPef.sequenciapef),
						operacao = (int)pTipoProcessamento,
						codigoretornoadministradora = null,
						mensagemretornoadministradora = pRetornoWS.descricao,
						situacao = 2,
						dtinc = DateTime.Now
					};

					repRetorno.Adicionar(retorno);

					repRetorno.SaveAll();
				}
			} catch (Exception exc) {
				log.GravarLog(enuTipoLog.Error, ToString() + ".GravarRetornoWS", exc, true, EventoWindowsLog, EventoWindowsFonte);
			}
		}

		/// <summary>
		/// Builds the trip request body; `GerarContratoFrete` produces the identical structure.
		/// Steps that throw, such as document, toll or favored-party validation, abort the whole
		/// build.
		/// </summary>
		public envInserirViagem GerarInserirViagem(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pPef) {
			envInserirViagem jsonEnvio = new envInserirViagem();

			string numeroCartaoPedagio = null;

			//Contratante
			jsonEnvio.contratante.documento.numero = pPef.cnpjfilialmatriz;

			//Unidade
			if (pPef.cnpjfilialmatriz != pPef.cnpjfilialcontratante) {
				// Type 88 is used for a contracting branch abroad, the same code used for "other"
				// document types elsewhere in this class.
				if (pPef.filialcontratanteexterior == 1)
					jsonEnvio.unidade.documento.tipo = (TipoDocumentoPessoa)88;
				else
					jsonEnvio.unidade.documento.tipo = TipoDocumentoPessoa.CNPJ;

				jsonEnvio.unidade.documento.numero = pPef.cnpjfilialcontratante;
			}

			//Id cliente(Nosso Numero)
			jsonEnvio.idCliente = pPef.sequenciapef;

			//Contrato
			jsonEnvio.contrato.numero = 0;

			//Cartao
			jsonEnvio.cartao = GerarCartaoPEF(transacao, pPef, out numeroCartaoPedagio);

			//Veiculo
			jsonEnvio.veiculoPlaca = pPef.veiculo;
			jsonEnvio.veiculoCategoria = pPef.categoriaveiculo;

			//Data de Partida
			jsonEnvio.dtPartida = pPef.dtprevisaosaida;

			//Origem e Destino
			if (pPef.codigoibgecidadeorigem != null) {
				// An IBGE code, when present, takes precedence over the name fields, which are
				// then left unset.
				jsonEnvio.origemCidade.ibge = pPef.codigoibgecidadeorigem;
			} else {
				jsonEnvio.origemPais.nome = pPef.paisorigem;
				jsonEnvio.origemEstado.nome = pPef.uforigem;
				jsonEnvio.origemCidade.nome = pPef.cidadeorigem;
			}
			if (pPef.codigoibgecidadedestino != null) {
				jsonEnvio.destinoCidade.ibge = pPef.codigoibgecidadedestino;
			} else {
				jsonEnvio.destinoPais.nome = pPef.paisdestino;
				jsonEnvio.destinoEstado.nome = pPef.ufdestino;
				jsonEnvio.destinoCidade.nome = pPef.cidadedestino;
			}
			
			//Pedagio
			jsonEnvio.pedagio = GerarPedagio(transacao, pPef, numeroCartaoPedagio, false);

			//Viagems
			jsonEnvio.documentoN = GerarDocumentosViagem(transacao, pPef);

			//Parcelas
			jsonEnvio.parcelaN = GerarParcelasPEF(transacao, pPef);

			return jsonEnvio;
		}

		/// <summary>
		/// Turns each instalment row from `fnc_pef_adiantamento_frotapropria_select_parcelasFuncao`
		/// (called with last argument 1) into a `Parcela`. Every instalment carries the PEF's
		/// `documentoViagem` as client number and same-day settlement. No rows gives an empty list.
		/// </summary>
		private List<Parcela> GerarParcelasPEF(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pPef) {
			List<Parcela> listaParcela = new List<Parcela>();

			fnc_pef_adiantamento_frotapropria_select_parcelasFuncao funcParcelas = new fnc_pef_adiantamento_frotapropria_select_parcelasFuncao(transacao.getContext());
			var parcelas = funcParcelas.Executar(pPef.grupo, pPef.empresa, pPef.sequenciapef, 1);

			foreach (var linhaItem in parcelas) {
				Parcela parc = new Parcela();
				parc.numeroCliente = pPef.documentoViagem;
				parc.efetivacaoTipo = TipoEfetivacao.MESMO_DIA;
				parc.valor = linhaItem.valor;
				parc.data = linhaItem.dtVencimento;

				// Administrator status "4" overrides the internal status with
				// `DEPOSITO_CONFIRMADO`; otherwise the internal status integer is cast straight to
				// `StatusParcela`, so its values must match that enum's numbering.
				if (linhaItem.situacaoPefAdministradora == "4") {
					parc.statusID = StatusParcela.DEPOSITO_CONFIRMADO;
				}
				else
					parc.statusID = (StatusParcela)linhaItem.situacaoPefInterno;

				// The subtype starts as `ADIANTAMENTO` and changes only for the two combined
				// toll/balance calculation types; the other listed cases and any unlisted type
				// keep `ADIANTAMENTO`.
				SubTipoParcela subTipo = SubTipoParcela.ADIANTAMENTO;

				switch (linhaItem.tipoCalculo) {
					case TipoCalculo.percentualmaispedagio: subTipo = SubTipoParcela.SALDOMAISPEDAGIO; break;
					case TipoCalculo.pedagiomaissaldo: subTipo = SubTipoParcela.PEDAGIOMAISSALDO; break;
					case TipoCalculo.pedagiosimsaldonao: subTipo = SubTipoParcela.ADIANTAMENTO; break;
					case TipoCalculo.pedagionaosaldosim: subTipo = SubTipoParcela.ADIANTAMENTO; break;
					default: break;
				}

				parc.tipo = subTipo;
				listaParcela.Add(parc);
			}

			return listaParcela;
		}

		/// <summary>
		/// Converts each transport document of the PEF into a `DocumentoViagem`. A document type
		/// with no mapping throws `NotImplementedException`, which aborts the whole payload. When
		/// `pPef.viagem` is 2, series, cargo details and up to three parties (sender, recipient,
		/// consignee) are added from the cadastro table.
		/// </summary>
		private List<DocumentoViagem> GerarDocumentosViagem(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pPef) {
			List<DocumentoViagem> listaViagem = new List<DocumentoViagem>();

			fnc_pef_adiantamento_frotapropria_select_documentosFuncao funcDocumentos = new fnc_pef_adiantamento_frotapropria_select_documentosFuncao(transacao.getContext());
			List<Repositorio.Entidades.Funcoes.fnc_pef_adiantamento_frotapropria_select_documentos> listaPefDocumentos = funcDocumentos.Executar(pPef.grupo, pPef.empresa, pPef.sequenciapef);
			foreach (fnc_pef_adiantamento_frotapropria_select_documentos doc in listaPefDocumentos) {
				DocumentoViagem viagem = new DocumentoViagem();

				TipoDocumento tipoDocumento = doc.tipoDocumento;

				// Several internal types are sent under a shared code. Simplified CT-e,
				// cancellation CT-e and NFie go as `CTeComplementar`, and all three MDF-e modes go
				// as `MDFeAquaviario`.
				switch (tipoDocumento) {
					case TipoDocumento.CTeComplementar:
						viagem.tipo = TipoDocumentoViagem.CTeComplementar;
						break;
					case TipoDocumento.CTe:
						viagem.tipo = TipoDocumentoViagem.CTe;
						break;
					case TipoDocumento.CTeSimp:
					case TipoDocumento.CTeAnulacao:
					case TipoDocumento.NFie:
						viagem.tipo = TipoDocumentoViagem.CTeComplementar;
						break;
					case TipoDocumento.MDFeAquaviario:
					case TipoDocumento.MDFeFerroviario:
					case TipoDocumento.MDFeRodoviario:
						viagem.tipo = TipoDocumentoViagem.MDFeAquaviario;
						break;
					case TipoDocumento.NFs: //WebService Disponível, porém não Homologado!
						viagem.tipo = TipoDocumentoViagem.NFServicoTransporte;
						break;
					case TipoDocumento.ctMultiModal:
						viagem.tipo = TipoDocumentoViagem.ctMultimodal;
						break;
					default:
						throw new NotImplementedException(string.Format("Tipo de documento {0} não está implementado na composicao da viagem de PEF", doc.tipoDocumento));
				}

				// A complementary CT-e is identified by its issuer's CNPJ/CPF code; every other
				// document by its sequential number.
				if (doc.tipoDocumento == TipoDocumento.CTeComplementar)
					viagem.numero = doc.cnpjcpfcodigoemissordocumento.ToString();
				else
					viagem.numero = doc.sequencialDocumento.ToString();

				// Series letters and cargo species are mandatory here and raise an exception
				// naming the document. `quantidade`, `pesoCubado` and `peso` are read with
				// `.Value`, so a null in any of them also throws.
				if (pPef.viagem == 2) { //Caso contratação de frete
					if (string.IsNullOrEmpty(doc.serieSigla))
						throw new Exception(string.Format("Sigla da série não informada no {0} de número {1}. Verifique o cadastro de séries.", doc.tipoDocumento, doc.sequencialDocumento));

					if (string.IsNullOrEmpty(doc.especieMercadoria))
						throw new Exception(string.Format("Espécie de Mercadoria não informada no(a) {0} de número {1}. O preenchimento deste campo é obrigatório", doc.tipoDocumento, doc.sequencialDocumento));

					viagem.serie = doc.serieSigla;
					viagem.quantidade = doc.quantidade.Value;
					viagem.especie = doc.especieMercadoria;
					viagem.cubagem = doc.pesoCubado.Value;
					viagem.natureza = doc.codigoNaturezaMercadoria;
					viagem.peso = doc.peso.Value;
					viagem.mercadoriaValor = doc.valorMercadoria;

					// Each party is optional: an empty code or a code not found in cadastro simply
					// adds no party.
					if (!string.IsNullOrEmpty(doc.cnpjcpfcodigoremetente)) {
						using (cadastroRepositorio repCadastro = new cadastroRepositorio(transacao.getContext())) {
							var dadosCadastroPF = repCadastro.Get(x => x.codigo == doc.cnpjcpfcodigoremetente).FirstOrDefault();

							if (dadosCadastroPF != null) {
								PessoaFiscal pessoaFiscal = new PessoaFiscal();
								pessoaFiscal.tipo = TipoPessoFiscal.REMETENTE;

								// Cadastro type 1 is sent as CPF; any other type as CNPJ.
								if (Convert.ToInt32(dadosCadastroPF.tipo) == 1)
									pessoaFiscal.documento.tipo = TipoDocumentoPessoa.CPF;
								else
									pessoaFiscal.documento.tipo = TipoDocumentoPessoa.CNPJ;

								pessoaFiscal.documento.numero = dadosCadastroPF.codigo;
								pessoaFiscal.nome = dadosCadastroPF.razaosocial;
								pessoaFiscal.endereco.logradouro = dadosCadastroPF.endereco;

								// A null street number, or one equal to 0, is sent as 1.
								if (dadosCadastroPF.numero == null || dadosCadastroPF.numero.Equals(0))
									pessoaFiscal.endereco.numero = Convert.ToInt32(1);
								else
									pessoaFiscal.endereco.numero = Convert.ToInt32(dadosCadastroPF.numero);

								if (!string.IsNullOrEmpty(dadosCadastroPF.complemento))
									pessoaFiscal.endereco.complemento = dadosCadastroPF.complemento;

								pessoaFiscal.endereco.bairro = dadosCadastroPF.bairro;

								Repositorio.DAL.Repositorios.cidade_parametroRepositorio repCidadeParametro = new cidade_parametroRepositorio(transacao.getContext());
								// The IBGE city code comes from `cidade_parametro`, matched by
								// country, state and city name; with no match the code is left
								// unset.
								var cidadeParam = repCidadeParametro.Get(x => x.pais == dadosCadastroPF.pais && x.uf == dadosCadastroPF.uf && x.nome == dadosCadastroPF.cidade).FirstOrDefault();

								if (cidadeParam != null)
									pessoaFiscal.endereco.cidade.ibge = cidadeParam.codigoibge;

								// The CEP goes through an integer and is left-padded to 8 digits,
								// e.g. "1310100" becomes "01310100".
								if (dadosCadastroPF.cep != null)
									pessoaFiscal.endereco.cep = Convert.ToInt32(dadosCadastroPF.cep).ToString().PadLeft(8, '0');

								viagem.pessoafiscalN.Add(pessoaFiscal);
							}
						}
					}

					// Same lookup and field mapping as the sender block, tagged as recipient.
					if (!string.IsNullOrEmpty(doc.cnpjcpfcodigodestinatario)) {
						using (cadastroRepositorio repCadastro = new cadastroRepositorio(transacao.getContext())) {
							var dadosCadastroPF = repCadastro.Get(x => x.codigo == doc.cnpjcpfcodigodestinatario).FirstOrDefault();

							if (dadosCadastroPF != null) {
								PessoaFiscal pessoaFiscal = new PessoaFiscal();
								pessoaFiscal.tipo = TipoPessoFiscal.DESTINATARIO;

								if (Convert.ToInt32(dadosCadastroPF.tipo) == 1)
									pessoaFiscal.documento.tipo = TipoDocumentoPessoa.CPF;
								else
									pessoaFiscal.documento.tipo = TipoDocumentoPessoa.CNPJ;

								pessoaFiscal.documento.numero = dadosCadastroPF.codigo;
								pessoaFiscal.nome = dadosCadastroPF.razaosocial;
								pessoaFiscal.endereco.logradouro = dadosCadastroPF.endereco;

								if (dadosCadastroPF.numero == null || dadosCadastroPF.numero.Equals(0))
									pessoaFiscal.endereco.numero = Convert.ToInt32(1);
								else
									pessoaFiscal.endereco.numero = Convert.ToInt32(dadosCadastroPF.numero);

								if (!string.IsNullOrEmpty(dadosCadastroPF.complemento))
									pessoaFiscal.endereco.complemento = dadosCadastroPF.complemento;

								pessoaFiscal.endereco.bairro = dadosCadastroPF.bairro;

								Repositorio.DAL.Repositorios.cidade_parametroRepositorio repCidadeParametro = new cidade_parametroRepositorio(transacao.getContext());
								var cidadeParam = repCidadeParametro.Get(x => x.pais == dadosCadastroPF.pais && x.uf == dadosCadastroPF.uf && x.nome == dadosCadastroPF.cidade).FirstOrDefault();

								if (cidadeParam != null)
									pessoaFiscal.endereco.cidade.ibge = cidadeParam.codigoibge;

								if (dadosCadastroPF.cep != null)
									pessoaFiscal.endereco.cep = Convert.ToInt32(dadosCadastroPF.cep).ToString().PadLeft(8, '0');

								viagem.pessoafiscalN.Add(pessoaFiscal);
							}
						}
					}


					// Same lookup and field mapping again, tagged as consignee; all three parties
					// go into one `pessoafiscalN` list in sender, recipient, consignee order.
					if (!string.IsNullOrEmpty(doc.cnpjcpfcodigoconsignatario)) {
						using (cadastroRepositorio repCadastro = new cadastroRepositorio(transacao.getContext())) {
							var dadosCadastroPF = repCadastro.Get(x => x.codigo == doc.cnpjcpfcodigoconsignatario).FirstOrDefault();

							if (dadosCadastroPF != null) {
								PessoaFiscal pessoaFiscal = new PessoaFiscal();
								pessoaFiscal.tipo = TipoPessoFiscal.CONSIGNATARIO;

								if (Convert.ToInt32(dadosCadastroPF.tipo) == 1)
									pessoaFiscal.documento.tipo = TipoDocumentoPessoa.CPF;
								else
									pessoaFiscal.documento.tipo = TipoDocumentoPessoa.CNPJ;

								pessoaFiscal.documento.numero = dadosCadastroPF.codigo;
								pessoaFiscal.nome = dadosCadastroPF.razaosocial;
								pessoaFiscal.endereco.logradouro = dadosCadastroPF.endereco;

								if (dadosCadastroPF.numero == null || dadosCadastroPF.numero.Equals(0))
									pessoaFiscal.endereco.numero = Convert.ToInt32(1);
								else
									pessoaFiscal.endereco.numero = Convert.ToInt32(dadosCadastroPF.numero);

								if (!string.IsNullOrEmpty(dadosCadastroPF.complemento))
									pessoaFiscal.endereco.complemento = dadosCadastroPF.complemento;

								pessoaFiscal.endereco.bairro = dadosCadastroPF.bairro;

								Repositorio.DAL.Repositorios.cidade_parametroRepositorio repCidadeParametro = new cidade_parametroRepositorio(transacao.getContext());
								var cidadeParam = repCidadeParametro.Get(x => x.pais == dadosCadastroPF.pais && x.uf == dadosCadastroPF.uf && x.nome == dadosCadastroPF.cidade).FirstOrDefault();

								if (cidadeParam != null)
									pessoaFiscal.endereco.cidade.ibge = cidadeParam.codigoibge;

								if (dadosCadastroPF.cep != null)
									pessoaFiscal.endereco.cep = Convert.ToInt32(dadosCadastroPF.cep).ToString().PadLeft(8, '0');

								viagem.pessoafiscalN.Add(pessoaFiscal);
							}
						}
					}
				}
				listaViagem.Add(viagem);
			}

			return listaViagem;
		}

		/// <summary>
		/// Builds the toll block. With `pAlterando` false, the first-submission flags and status
		/// are set; with true, only the value is filled. Callers here always pass false, and
		/// `numeroCartaoPedagio` is not read in this method.
		/// </summary>
		private Pedagio GerarPedagio(Transacao transacao, fnc_pef_adiantamento_frotapropria_select pPef, string numeroCartaoPedagio, bool pAlterando = false) {
			Pedagio jsonPedagio = new Pedagio();

			//Caso seja a primeira vez que o registro será enviado
			if (!pAlterando) {
				jsonPedagio.obterRota = false;
				jsonPedagio.solucao.id = SolucaoPedagio.EXTRATTA; 

				//Validar se ser a forma de pagamento for vale pedagio
				if (pPef.roteirizarvalepedagio == 1) {
					if (string.IsNullOrEmpty(pPef.caminhovalepedagio))
						throw new Exception(string.Format("Caminho do vale pedágio não foi definido. Está informação é obrigatória para utilização da forma de pagamento TAG."));

					jsonPedagio.caminho = CaminhoPedagio.MAIS_BARATO;

					jsonPedagio.idaVolta = pPef.idavoltavalepedagio == 1 ? true : false;

					jsonPedagio.roteirizar = true;
					jsonPedagio.obterPraca = true;
				}
				else {
					jsonPedagio.roteirizar = false;
					jsonPedagio.obterPraca = false;
				}
				
				jsonPedagio.obterUF = false;

				// A `valepedagio_parametro` row must exist for the group, company, branch and
				// unit, because its release flag is read without a null check. A value of 1 starts
				// the toll as awaiting release; anything else as awaiting decision.
				using (valepedagio_parametroRepositorio repParam = new valepedagio_parametroRepositorio(transacao.getContext())) {
					var parametro = repParam.Get(x => x.grupo == pPef.grupo && x.empresa == pPef.empresa && x.filial == pPef.filial && x.unidade == pPef.unidade).FirstOrDefault();

					if (parametro.liberarvalepedagioautomaticamente == 1)
						jsonPedagio.statusId = StatusPedagio.AGUARDANDO_LIBERACAO; //Caso seja liberar emissão vale pedagio automaticamente
					else
						jsonPedagio.statusId = StatusPedagio.AGUARDANDO_DELIBERACAO_DISPONIBILIZACAO; //Caso não for liberar emissão vale pedagio automaticamente
				}
			}

			//Valor Pedagio
			if (pPef.valortotalpedagio > 0 && pPef.formapagamentovalepedagio != 2)
				jsonPedagio.valor = pPef.valortotalpedagio;

			return jsonPedagio;
		}

		/// <summary>
		/// Fills the advance card and its holder, and through `numeroCartaoPedagio` returns the
		/// card chosen for tolls. Only the advance beneficiary is placed in `listaFavorecido`, so
		/// the toll card lookup can search only that one entry.
		/// </summary>
		private Cartao GerarCartaoPEF(Transacao pTransacao, fnc_pef_adiantamento_frotapropria_select pPef, out string numeroCartaoPedagio) {
			Cartao cartao = new Cartao();

			List<Favorecido> listaFavorecido = new List<Favorecido>();

			cartao.numero = pPef.numerocartaoadiantamento;

			//Preenchendo o portador
			cartao.portador = PortadorPEF(pTransacao, pPef, pPef.cnpjcpfcodigofavorecidoadiantamento);
			
			//Caso o favorecido do adiantamento seja um proprietário(codigo 2), preencher o nome da empresa - dados do proprietário!
			if (pPef.tipofavorecidoadiantamento == 2) {
				cartao.empresacnpj = pPef.cnpjcpfcodigofavorecidoadiantamento;
				cartao.empresanome = pPef.nomefavorecidoadiantamento;
				cartao.empresarntrc = pPef.numerorntrcfavorecidoadiantamento;
			}

			//Passar somente o favorecido do adiantamento
			Favorecido favorecido = new Favorecido();
			favorecido = GerarRegistroFavorecido(pTransacao, pPef, pPef.cnpjcpfcodigofavorecidoadiantamento, FiguraFavorecidoXml.ADIANTAMENTO);

			listaFavorecido.Add(favorecido);

			listaFavorecido = listaFavorecido.OrderBy(x => (int)x.tipo).ToList();

			// Returns the card number of the first favored party of the given type, or null when
			// there is none or its number is empty or "0".
			Func<TipoFavorecido, string> obterNumeroCartao = tipoFavorecido => {
				string numeroCartao = null;
				Favorecido favorecidoCartao = listaFavorecido.Where(x => x.tipo == tipoFavorecido).FirstOrDefault();

				if (favorecidoCartao != null && !string.IsNullOrEmpty(favorecidoCartao.cartao.numero) && favorecidoCartao.cartao.numero != "0")
					numeroCartao = favorecidoCartao.cartao.numero;

				return numeroCartao;
			};

			// An owner's card is preferred. If it has none, the driver's card is used only when it
			// begins with "419807"; with no owner present, the driver's card is taken without that
			// check.
			if (listaFavorecido.Exists(x => x.tipo == TipoFavorecido.PROPRIETARIO)) {
				numeroCartaoPedagio = obterNumeroCartao(TipoFavorecido.PROPRIETARIO);

				if (String.IsNullOrEmpty(numeroCartaoPedagio)) {
					numeroCartaoPedagio = obterNumeroCartao(TipoFavorecido.CONDUTOR);

					if (!String.IsNullOrEmpty(numeroCartaoPedagio)) {
						if (!numeroCartaoPedagio.StartsWith("419807"))
							numeroCartaoPedagio = null;
					}
				}
			}
			else
				numeroCartaoPedagio = obterNumeroCartao(TipoFavorecido.CONDUTOR);

			return cartao;
		}

		/// <summary>
		/// Preenche o tag Portador do XML
		/// </summary>
		private Portador PortadorPEF(Transacao pTransacao, fnc_pef_adiantamento_frotapropria_select pPef, string cnpjCpfCadastro) {
			Portador portador = new Portador();

			using (cadastroRepositorio repCadastro = new cadastroRepositorio(pTransacao.getContext())) {
				var dadosCadastroPF = repCadastro.Get(x => x.codigo == cnpjCpfCadastro).FirstOrDefault();

				cadastro dadoscadastroPF = null;

				// Both branches assign the same record; the legal-entity branch only adds a check
				// that its code is not null.
				if (dadosCadastroPF.tipo == 2) { //Caso o cadastro seja uma pessoa jurídica
					if (dadosCadastroPF.codigo == null)
						throw new Exception(string.Format("Portador pessoa jurídica é obrigatório informar o responsável - CNPJ: \"{0}\".", dadosCadastroPF.codigo));

					dadoscadastroPF = dadosCadastroPF;
				}
				else
					dadoscadastroPF = dadosCadastroPF;


				portador.documentonumero = dadoscadastroPF.codigo;

				//Atribuido conforme banco
				switch (Convert.ToInt32(dadoscadastroPF.tipo)) {
					case 1:  //PESSOA FISICA
						portador.documentotipo = TipoDocumentoPessoa.CPF;
						break;
					case 2: //PESSOA JURIDICA
						portador.documentotipo = TipoDocumentoPessoa.CNPJ;
						break;
					default: //OUTROS? ONDE ESTÁ 88 NA DESCRIÇÃO - O TIPO OUTROS É NONE
						portador.documentotipo = (TipoDocumentoPessoa)88;
						break;
				}

				portador.nome = dadoscadastroPF.razaosocial;

				if (!string.IsNullOrEmpty(dadoscadastroPF.identidade))
					portador.rg = dadoscadastroPF.identidade;

				// The RG issuing state is sent only together with an RG number.
				if (!string.IsNullOrEmpty(dadoscadastroPF.identidade) && !string.IsNullOrEmpty(dadoscadastroPF.ufexpedicaoidentidade))
					portador.ufrg = dadoscadastroPF.ufexpedicaoidentidade;

				if (dadoscadastroPF.dtnascimento != null)
					portador.dtNascimento = Convert.ToDateTime(dadoscadastroPF.dtnascimento);

				portador.enderecologradouro = dadoscadastroPF.endereco;

				if (dadoscadastroPF.numero != null)
					portador.endereconumero = Convert.ToInt32(dadoscadastroPF.numero);

				if (!string.IsNullOrEmpty(dadoscadastroPF.complemento))
					portador.enderecocomplemento = dadoscadastroPF.complemento;

				portador.enderecobairro = dadoscadastroPF.bairro;

				if (!string.IsNullOrEmpty(dadoscadastroPF.pais)) {
					using (paisRepositorio repPais = new paisRepositorio(pTransacao.getContext())) {
						// The country code is translated to its name from the `pais` table; the
						// name is sent only when the row has one.
						var dadosPais = repPais.Get(x => x.codigo == dadoscadastroPF.pais).FirstOrDefault();

						if (!string.IsNullOrEmpty(dadosPais.nome))
							portador.enderecopais = dadosPais.nome;
					}
				}

				if (!string.IsNullOrEmpty(dadoscadastroPF.uf))
					portador.enderecouf = dadoscadastroPF.uf;

				portador.enderecocidade = dadoscadastroPF.cidade;

				if (dadoscadastroPF.cep != null)
					portador.enderecocep = Convert.ToInt32(dadoscadastroPF.cep).ToString().PadLeft(8, '0');

				// Phone and mobile area codes are trimmed and passed through `LPad` with width 3
				// and '0'.
				if (!string.IsNullOrEmpty(dadoscadastroPF.dddfone))
					portador.telefoneddd = Convert.ToString(dadoscadastroPF.dddfone).Trim().LPad(3, '0');

				if (!string.IsNullOrEmpty(dadoscadastroPF.fonesemddd))
					portador.telefonenumero = dadoscadastroPF.fonesemddd;

				if (!string.IsNullOrEmpty(dadoscadastroPF.dddcelular))
					portador.celularddd = Convert.ToString(dadoscadastroPF.dddcelular).Trim().LPad(3, '0');

				if (!string.IsNullOrEmpty(dadoscadastroPF.celularsemddd))
					portador.celularnumero = dadoscadastroPF.celularsemddd;

				if (!string.IsNullOrEmpty(dadoscadastroPF.email))
					portador.email = dadoscadastroPF.email;
			}

			return portador;
		}

		/// <summary>
		/// Registro generico de favorecidos
		/// </summary>
		private Favorecido GerarRegistroFavorecido(Transacao pTransacao, fnc_pef_adiantamento_frotapropria_select pPef, string cnpjCpfCadastro, FiguraFavorecidoXml pFiguraFavorecido) {
			Favorecido favorecido = new Favorecido();

			//Abre a tabela cadastro para pegar as informações do favorecido
			using (cadastroRepositorio repCadastro = new cadastroRepositorio(pTransacao.getContext())) {
				var dadosCadastro = repCadastro.Get(x => x.codigo == cnpjCpfCadastro).FirstOrDefault();

				Documento documentoFavorecido = new Documento();

				// The first document is always the main CPF/CNPJ (type 88 for other cadastro
				// types); RG and ANTT documents are appended after it only when their data exist.
				documentoFavorecido.numero = dadosCadastro.codigo;

				//Atribuido conforme banco
				switch (Convert.ToInt32(dadosCadastro.tipo)) {
					case 1:  //PESSOA FISICA
						documentoFavorecido.tipo = TipoDocumentoPessoa.CPF;
						break;
					case 2: //PESSOA JURIDICA
						documentoFavorecido.tipo = TipoDocumentoPessoa.CNPJ;
						break;
					default: //OUTROS? ONDE ESTÁ 88 NA DESCRIÇÃO - O TIPO OUTROS É NONE
						documentoFavorecido.tipo = (TipoDocumentoPessoa)88;
						break;
				}

				favorecido.documentoN.Add(documentoFavorecido);

				if (!string.IsNullOrEmpty(dadosCadastro.identidade) && !string.IsNullOrEmpty(dadosCadastro.ufexpedicaoidentidade)) {
					documentoFavorecido = new Documento();
					documentoFavorecido.tipo = TipoDocumentoPessoa.RG;
					documentoFavorecido.numero = dadosCadastro.identidade;
					documentoFavorecido.uf = dadosCadastro.ufexpedicaoidentidade;

					favorecido.documentoN.Add(documentoFavorecido);
				}

				if (!string.IsNullOrEmpty(dadosCadastro.numerorntrc)) {
					documentoFavorecido = new Documento();
					// RNTRC is sent as an autonomous ANTT registration for cadastro type 1 and as
					// a company registration otherwise.
					documentoFavorecido.tipo = dadosCadastro.tipo == 1 ? TipoDocumentoPessoa.ANTT_AUTONOMO : TipoDocumentoPessoa.ANTT_EMPRESA;
					documentoFavorecido.numero = dadosCadastro.numerorntrc;

					favorecido.documentoN.Add(documentoFavorecido);
				}

				favorecido.nome = dadosCadastro.razaosocial;

				if (dadosCadastro.dtnascimento != null)
					favorecido.dtNascimento = Convert.ToDateTime(dadosCadastro.dtnascimento);

				favorecido.endereco.logradouro = dadosCadastro.endereco;

				// A null street number is sent as 1; unlike the document parties, 0 is sent as is.
				if (dadosCadastro.numero != null)
					favorecido.endereco.numero = Convert.ToInt32(dadosCadastro.numero);
				else
					favorecido.endereco.numero = Convert.ToInt32(1);

				if (!string.IsNullOrEmpty(dadosCadastro.complemento))
					favorecido.endereco.complemento = dadosCadastro.complemento;

				favorecido.endereco.bairro = dadosCadastro.bairro;

				Repositorio.DAL.Repositorios.cidade_parametroRepositorio repCidadeParametro = new cidade_parametroRepositorio(pTransacao.getContext());
				var cidadeParam = repCidadeParametro.Get(x => x.pais == dadosCadastro.pais && x.uf == dadosCadastro.uf && x.nome == dadosCadastro.cidade).FirstOrDefault();

				if (cidadeParam != null)
					favorecido.endereco.cidade.ibge = cidadeParam.codigoibge;

				if (dadosCadastro.cep != null)
					favorecido.endereco.cep = Convert.ToInt32(dadosCadastro.cep).ToString().PadLeft(8, '0');

				if (!string.IsNullOrEmpty(dadosCadastro.dddfone))
					favorecido.telefone.ddd = Convert.ToString(dadosCadastro.dddfone).Trim().LPad(3, '0');

				if (!string.IsNullOrEmpty(dadosCadastro.fonesemddd))
					favorecido.telefone.numero = dadosCadastro.fonesemddd;

				if (!string.IsNullOrEmpty(dadosCadastro.dddcelular))
					favorecido.celular.ddd = Convert.ToString(dadosCadastro.dddcelular).Trim().LPad(3, '0');

				if (!string.IsNullOrEmpty(dadosCadastro.celularsemddd))
					favorecido.celular.numero = dadosCadastro.celularsemddd;

				if (!string.IsNullOrEmpty(dadosCadastro.email))
					favorecido.email = dadosCadastro.email;

				//Se for pessoa jurídica preencher as informações os dados da pessoa Jurídica
				if (dadosCadastro.tipo == 2) {
					favorecido.empresa.cnpj = dadosCadastro.codigo;
					favorecido.empresa.nome = dadosCadastro.razaosocial;
				}

				if (pFiguraFavorecido == FiguraFavorecidoXml.ADIANTAMENTO) {
					// The party's role is sent as the text of `tipofavorecidoadiantamento`.
					favorecido.tipoStr = pPef.tipofavorecidoadiantamento.ToString();

					// Payment form 1 pays onto the advance card; any other value means account
					// deposit and requires bank, agency, account and agency digit, each checked in
					// that order and raising its own message. Account type 1 is checking; anything
					// else is savings.
					if (pPef.formapagamentoadiantamento == 1) { //Cartão eletrônico
						favorecido.meioPagamento = MeioPagamento.CARTAO;
						favorecido.cartao.numero = pPef.numerocartaoadiantamento;
					}
					else { //Depósito em conta
						favorecido.meioPagamento = MeioPagamento.CONTA;

						if (pPef.bancodepositofreteadiantamento == 0)
							throw new Exception(string.Format("O meio de pagamento é \"Deposito em Conta\" mas o código do banco não foi informado"));

						if (string.IsNullOrEmpty(pPef.agenciadepositofreteadiantamento))
							throw new Exception(string.Format("O meio de pagamento é \"Deposito em Conta\" mas o número da agência não foi informado"));

						if (string.IsNullOrEmpty(pPef.contadepositofreteadiantamento))
							throw new Exception(string.Format("O meio de pagamento é \"Deposito em Conta\" mas o número da conta não foi informado"));

						if (string.IsNullOrEmpty(pPef.digitoagenciadepositofreteadiantamento))
							throw new Exception(string.Format("O meio de pagamento é \"Deposito em Conta\" mas o digito da agência não foi informado"));

						favorecido.conta.banco = pPef.bancodepositofreteadiantamento;
						favorecido.conta.agencia = pPef.agenciadepositofreteadiantamento;
						favorecido.conta.agenciaDigito = pPef.digitoagenciadepositofreteadiantamento;
						favorecido.conta.numero = pPef.contadepositofreteadiantamento;

						if (pPef.tipocontadepositofreteadiantamento == 1)
							favorecido.conta.tipoConta = TipoConta.CORRENTE;
						else
							favorecido.conta.tipoConta = TipoConta.POUPANCA;
					}
				}
				else {
					throw new NotImplementedException(string.Format("Figura de Favorecido \"{0}\" não implementada no bloco de favorecidos.", pFiguraFavorecido.ToString()));
				}
			}

			return favorecido;
		}
	}
}
