/*
 * Builds a version 4.00 CT-e transport document from one flat row of type
 * fnc_documentoeletronicolote_retornar_cte400, plus rows read through the transaction's context,
 * and returns it as an XmlDocument. GerarEnvioCTe calls GerarCTe. GerarCTe first stores a date
 * from fnc_define_horariolocalFuncao in dtFilial, then fills infCte section by section through the
 * Retorna* builders. Most builders read only the row; the ones for notes, previous documents,
 * linked multimodal keys and emitter registry records also query repositories. Optional groups
 * come back as null when their source columns are empty. Validation messages collect in Mensagens
 * instead of stopping the build, while bad fiscal-note models, unknown enum names and nulls read
 * through .Value throw exceptions.
 */
using Repositorio.DAL.Funcoes;
using Repositorio.DAL.Repositorios;
using Repositorio.DAL.Repositorios.Base;
using Repositorio.Entidades.IxlaNorWS.DratevioVirtual2;
using Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400;
using Repositorio.Entidades.Funcoes;
using Repositorio.Entidades.Repositorios;
using Repositorio.Services.Maintenance;
using Repositorio.Util.Helpers;
using Repositorio.Util.Structs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.Script.Serialization;
using System.Xml;

namespace Repositorio.Services.IxlaNorWS.DratevioVirtual2IWS.CTe400
{
    /// <summary>
    /// Carries state across its methods. dtFilial is refreshed on every GerarCTe call and read
    /// later by the note builders. Mensagens is never cleared here, so an instance reused for
    /// several documents keeps the messages of earlier ones unless the caller empties the list.
    /// </summary>
    public class XmlEnvio
    {
        #region Private Variables

        /// <summary>
        /// Chooses which party's address columns RetornaEnderecoGenerico copies. Each member
        /// matches one family of row columns ending in tomador, destinatario, recebedor, expedidor
        /// or remetente.
        /// </summary>
        private enum TipoPessoaCTe
        {
            Tomador,
            Destinatario,
            Recebedor,
            Expedidor,
            Remetente
        }

        /// <summary>
        /// Replaced in GerarCTe by the converted result of fnc_define_horariolocalFuncao. It then
        /// serves as the emission-date fallback in RetornaInfCTeNormInfDocInfNF and
        /// RetornaInfCTeNormInfDocInfOutros when a note row has no dtemissao. The DateTime.Now
        /// initializer only matters if those builders run before GerarCTe has assigned the field.
        /// </summary>
        private DateTime dtFilial = DateTime.Now;
        #endregion

        #region Public Properties

        /// <summary>
        /// Receives validation messages from ValidarCTe and ValidarModal and the messages passed up
        /// by the road and multimodal builders. GerarEnvioCTe returns XML even when entries were
        /// added here, so callers must inspect this list to learn whether the document passed
        /// validation.
        /// </summary>
        public List<MessageWithComplement> Mensagens { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Starts with an empty list so every builder and validator can append without a null
        /// check.
        /// </summary>
        public XmlEnvio()
        {
            Mensagens = new List<MessageWithComplement>();
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Main entry point. It builds the object tree with GerarCTe, validates it, serializes it
        /// to text, removes default namespace declarations with
        /// Util.Helpers.Xml.RemoveDefaultNamespaces and parses the text into a new XmlDocument.
        /// Validation runs on the same tree that is serialized, so each message refers to content
        /// that is actually written out.
        /// </summary>
        public XmlDocument GerarEnvioCTe(
            Repositorio.DAL.Contexto.Transacao pTransacao,
            Repositorio.Services.Maintenance.LogIncluir plog,
            fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            XmlDocument xml = new XmlDocument();
            TCTe enviCTe = GerarCTe(pTransacao, plog, pCTeEnvio);

            // The boolean result is not used; any problems found show up only as entries in
            // Mensagens, and the build continues either way.
            ValidarCTe(pCTeEnvio, enviCTe);
            string retial = enviCTe.Serialize();

            // Namespace stripping runs only when serialization produced text.
            if (retial != null)
                retial = Util.Helpers.Xml.RemoveDefaultNamespaces(retial);

            xml.LoadXml(retial);

            return xml;
        }

        public Repositorio.Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400.TCTe
               GerarCTe(
                   Repositorio.DAL.Contexto.Transacao pTransacao,
                   LogIncluir plog,
                   fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTe cte = new TCTe();
            // Must come before RetornaInfCte, because the note builders read dtFilial as their
            // default emission date. The call passes grupo, empresa and filial from the row with
            // the fixed arguments 1, null, 1, 1, 1, and Convert.ToDateTime turns the returned
            // value into a DateTime. A null grupo, empresa or filial throws
            // InvalidOperationException through .Value.
            this.dtFilial = Convert.ToDateTime(new fnc_define_horariolocalFuncao(pTransacao.getContext())
                                                   .Executar(pCTeEnvio.grupo.Value, 
                                                   pCTeEnvio.empresa.Value, 
                                                   pCTeEnvio.filial.Value, 
                                                   1, 
                                                   null, 
                                                   1, 
                                                   1, 
                                                   1));
            
            // infCte is built from the row and the repositories, while infCTeSupl depends only on
            // the row's qrcodecte column.
            cte.infCte = RetornaInfCte(pTransacao, plog, pCTeEnvio);
            cte.infCTeSupl = RetornaInfCteSupl(pCTeEnvio);

            // No signature is produced here; the returned tree is unsigned.
            cte.Signature = null;

            return cte;
        }

        #endregion

        #region Private Methods

        #region Metodos Gerais

        /// <summary>
        /// Copies one party's address from the row, chosen by pTipoPessoaCTe. Every case fills the
        /// same fields from that party's own columns: street, number, complement, district, city
        /// code as text, city name, CEP and country code and name. The UF text is mapped once after
        /// the switch. For example, Recebedor reads enderecorecebedor, numeroenderecorecebedor, and
        /// so on, through to ufrecebedor and paisrecebedor.
        /// </summary>
        private TEndereco RetornaEnderecoGenerico(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio,
                                                  TipoPessoaCTe pTipoPessoaCTe)
        {
            pTipoPessoaCTe.ToString();

            TEndereco enderecoGenerico = new TEndereco();

            string UF = null;

            switch (pTipoPessoaCTe)
            {
                case TipoPessoaCTe.Tomador:

                    enderecoGenerico.xLgr = pCTeEnvio.enderecotomador;
                    enderecoGenerico.nro = pCTeEnvio.numeroenderecotomador;
                    enderecoGenerico.xCpl = pCTeEnvio.complementotomador;
                    enderecoGenerico.xBairro = pCTeEnvio.bairrotomador;
                    enderecoGenerico.cMun = Convert.ToString(pCTeEnvio.codigoibgecidadetomador);
                    enderecoGenerico.xMun = pCTeEnvio.cidadetomador;
                    enderecoGenerico.CEP = pCTeEnvio.ceptomador;
                    UF = pCTeEnvio.uftomador;
                    enderecoGenerico.cPais = pCTeEnvio.paisbacentomador;
                    enderecoGenerico.xPais = pCTeEnvio.paistomador;

                    break;
                case TipoPessoaCTe.Destinatario:
                    enderecoGenerico.xLgr = pCTeEnvio.enderecodestinatario;
                    enderecoGenerico.nro = pCTeEnvio.numeroenderecodestinatario;
                    enderecoGenerico.xCpl = pCTeEnvio.complementodestinatario;
                    enderecoGenerico.xBairro = pCTeEnvio.bairrodestinatario;
                    enderecoGenerico.cMun = Convert.ToString(pCTeEnvio.codigoibgecidadedestinatario);
                    enderecoGenerico.xMun = pCTeEnvio.cidadedestinatario;
                    enderecoGenerico.CEP = pCTeEnvio.cepdestinatario;
                    UF = pCTeEnvio.ufdestinatario;
                    enderecoGenerico.cPais = pCTeEnvio.paisbacendestinatario;
                    enderecoGenerico.xPais = pCTeEnvio.paisdestinatario;


                    break;
                case TipoPessoaCTe.Recebedor:
                    enderecoGenerico.xLgr = pCTeEnvio.enderecorecebedor;
                    enderecoGenerico.nro = pCTeEnvio.numeroenderecorecebedor;
                    enderecoGenerico.xCpl = pCTeEnvio.complementorecebedor;
                    enderecoGenerico.xBairro = pCTeEnvio.bairrorecebedor;
                    enderecoGenerico.cMun = Convert.ToString(pCTeEnvio.codigoibgecidaderecebedor);
                    enderecoGenerico.xMun = pCTeEnvio.cidaderecebedor;
                    enderecoGenerico.CEP = pCTeEnvio.ceprecebedor;
                    UF = pCTeEnvio.ufrecebedor;
                    enderecoGenerico.cPais = pCTeEnvio.paisbacenrecebedor;
                    enderecoGenerico.xPais = pCTeEnvio.paisrecebedor;
                    break;
                case TipoPessoaCTe.Expedidor:
                    enderecoGenerico.xLgr = pCTeEnvio.enderecoexpedidor;
                    enderecoGenerico.nro = pCTeEnvio.numeroenderecoexpedidor;
                    enderecoGenerico.xCpl = pCTeEnvio.complementoexpedidor;
                    enderecoGenerico.xBairro = pCTeEnvio.bairroexpedidor;
                    enderecoGenerico.cMun = Convert.ToString(pCTeEnvio.codigoibgecidadeexpedidor);
                    enderecoGenerico.xMun = pCTeEnvio.cidadeexpedidor;
                    enderecoGenerico.CEP = pCTeEnvio.cepexpedidor;
                    UF = pCTeEnvio.ufexpedidor;
                    enderecoGenerico.cPais = pCTeEnvio.paisbacenexpedidor;
                    enderecoGenerico.xPais = pCTeEnvio.paisexpedidor;
                    break;
                case TipoPessoaCTe.Remetente:
                    enderecoGenerico.xLgr = pCTeEnvio.enderecoremetente;
                    enderecoGenerico.nro = pCTeEnvio.numeroenderecoremetente;
                    enderecoGenerico.xCpl = pCTeEnvio.complementoremetente;
                    enderecoGenerico.xBairro = pCTeEnvio.bairroremetente;
                    enderecoGenerico.cMun = Convert.ToString(pCTeEnvio.codigoibgecidaderemetente);
                    enderecoGenerico.xMun = pCTeEnvio.cidaderemetente;
                    enderecoGenerico.CEP = pCTeEnvio.cepremetente;
                    UF = pCTeEnvio.ufremetente;
                    enderecoGenerico.cPais = pCTeEnvio.paisbacenremetente;
                    enderecoGenerico.xPais = pCTeEnvio.paisremetente;
                    break;
            }
            // UF is set by whichever case ran and converted once through
            // EnumHelper.EnumValueOf<TUf>, so all five parties use the same TUf mapping.
            enderecoGenerico.UF = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TUf>(UF);

            return enderecoGenerico;
        }

        #endregion

        #region Valida XML

        private bool ValidarLote(TCTe enviCTe)
        {
            bool retorno = true;

            using (var serializacao = new Serializacao())
            {
                serializacao.PreSerialize(enviCTe, PreSerializeOptions.ValidarLote);
                foreach (var item in serializacao.Mensagens)
                {
                    retorno = false;

                    Mensagens.Add(MessageWithComplement.NewMessage(item, string.Format("Nro.Lote {0}", 0)));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Runs Serializacao.PreSerialize with PreSerializeOptions.ValidarCTe over the whole tree
        /// and wraps each returned message in a MessageWithComplement. It returns true only when
        /// PreSerialize reports nothing. The Serializacao instance is disposed by the using block
        /// after its messages have been copied.
        /// </summary>
        private bool ValidarCTe(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio, TCTe pCTe)
        {
            bool retorno = true;

            using (var serializacao = new Serializacao())
            {
                serializacao.PreSerialize(pCTe, PreSerializeOptions.ValidarCTe);
                foreach (var item in serializacao.Mensagens)
                {
                    retorno = false;

                    // The guard checks that the tree has an ide group, but the complement text
                    // takes filial, unidade and numero from the source row. Without ide, the
                    // message is added with no complement.
                    if (pCTe != null && pCTe.infCte != null && pCTe.infCte.ide != null)
                        Mensagens.Add(MessageWithComplement.NewMessage(item, string.Format("Filial {0}, Unidade {1}, CT-e Nro. {2}", pCTeEnvio.filial, pCTeEnvio.unidade, pCTeEnvio.numero)));
                    else
                        Mensagens.Add(MessageWithComplement.NewMessage(item));
                }
            }

            return retorno;
        }

        /// <summary>
        /// Validates only the road modal object, using the same ValidarCTe option as the full
        /// document. A null modal counts as invalid without adding any message, which makes
        /// GerarXmlModal return null for the modal element. Messages found here are added without
        /// the branch and number complement.
        /// </summary>
        private bool ValidarModal(fnc_documentoeletronicolote_retornar_cte400 cteEnvio, rodo pModal)
        {
            if (pModal == null)
                return false;

            bool retorno = true;


            using (var serializacao = new Serializacao())
            {
                serializacao.PreSerialize(pModal, PreSerializeOptions.ValidarCTe);
                foreach (var item in serializacao.Mensagens)
                {
                    retorno = false;

                    Mensagens.Add(MessageWithComplement.NewMessage(item));
                }
            }

            return retorno;
        }

        #endregion

        #region Monta XML

        #region Monta CTe/InfCte

        /// <summary>
        /// Builds infCte with versao "4.00" and Id formed from "CTe" plus the access key, so a
        /// 44-character key gives a 47-character Id. The sections are then filled one by one; only
        /// infCTeNorm, infCteSub and the document queries depend on tipocte and tiposervico.
        /// </summary>
        private TCTeInfCte RetornaInfCte(Repositorio.DAL.Contexto.Transacao pTransacao, LogIncluir plog, fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCte infCte = new TCTeInfCte();

            infCte.versao = "4.00";
            infCte.Id = "CTe" + pCTeEnvio.chaveacesso;

            infCte.ide = RetornaInfCteIde(pTransacao, plog, pCTeEnvio);
            infCte.compl = RetornaInfCteCompl(pCTeEnvio);
            infCte.emit = RetornaInfCteEmit(pCTeEnvio);
            infCte.rem = RetornaInfCteRem(pCTeEnvio);
            infCte.exped = RetornaInfCteExped(pCTeEnvio);
            infCte.receb = RetornaInfCteReceb(pCTeEnvio);
            infCte.dest = RetornaInfCteDest(pCTeEnvio);
            infCte.vPrest = RetornaInfCteVPrest(pCTeEnvio);
            infCte.imp = RetornaInfCteImp(pCTeEnvio);

            // tipocte 0 or 3 produces a normal infCTeNorm, 1 produces the complement group, and
            // any other value leaves Item unset. tipocte.Value throws InvalidOperationException
            // when the column is null.
            if (pCTeEnvio.tipocte.Value.
                In(new[] { 0, 3 }))
            {
                infCte.Item = RetornaInfCTeNorm(pTransacao, plog, pCTeEnvio);
            }
            else
                if (pCTeEnvio.tipocte == 1)
            {
                infCte.Item = RetornaInfCteInfCteComp(pCTeEnvio);
            }

            // autXML and infRespTec are each null when their source columns are empty.
            infCte.autXML = RetornaAutXML(pCTeEnvio);
            infCte.infRespTec = RetornaInfRespTec(pCTeEnvio);

            return infCte;
        }

        #region Monta InfCte/Compl

        /// <summary>
        /// Fills the complement group. xObs, xEmi and both characteristic texts are copied
        /// unchanged from the row, and ObsCont is built from the JSON column by RetornaObsCont.
        /// </summary>
        private TCTeInfCteCompl RetornaInfCteCompl(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteCompl infCteCompl = new TCTeInfCteCompl();

            infCteCompl.xObs = pCTeEnvio.observacoesgerais;
            infCteCompl.ObsCont = RetornaObsCont(pCTeEnvio);
            infCteCompl.xEmi = pCTeEnvio.funcionarioemissor;
            infCteCompl.fluxo = RetornaInfCteComplFluxo(pCTeEnvio);
            infCteCompl.Entrega = RetornaInfCteComplEntrega(pCTeEnvio);
            infCteCompl.ObsFisco = RetornaInfCteComplObsFisco(pCTeEnvio);
            infCteCompl.xCaracAd = pCTeEnvio.caracteristicaadicional;
            infCteCompl.xCaracSer = pCTeEnvio.caracteristicaadicionalservico;
            return infCteCompl;
        }

        /// <summary>
        /// Parses observacoescontribuinte as a JSON array of Generico with JavaScriptSerializer and
        /// turns each entry into an ObsCont, with xCampo from nome and xTexto from valor cut to at
        /// most 160 characters. The list is created lazily, so an empty column, or an array whose
        /// only entry is an empty ObservacaoDigitada, gives null rather than an empty list.
        /// </summary>
        private List<TCTeInfCteComplObsCont> RetornaObsCont(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            List<TCTeInfCteComplObsCont> perilRetial = null;
            JavaScriptSerializer js = new JavaScriptSerializer();
            if (!string.IsNullOrEmpty(pCTeEnvio.observacoescontribuinte))
            {
                List<Generico> listaCamposGenericos = js.Deserialize<List<Generico>>(pCTeEnvio.observacoescontribuinte);

                // Deixa a ObservacaoDigitada como o primeiro da lista
                Generico observacaoDigitada = listaCamposGenericos.Where(x => x.nome == "ObservacaoDigitada").FirstOrDefault();

                // Only the first entry named ObservacaoDigitada goes to the front of the list. Any
                // later entries with that name are dropped, because the loop below excludes every
                // entry with that name. An ObservacaoDigitada with null or empty valor is skipped
                // entirely.
                if (observacaoDigitada != null)
                {
                    if (!string.IsNullOrEmpty(observacaoDigitada.valor))
                    {
                        if (perilRetial == null)
                            perilRetial = new List<TCTeInfCteComplObsCont>();

                        TCTeInfCteComplObsCont campoGenerico = new TCTeInfCteComplObsCont();
                        campoGenerico.xCampo = "ObservacaoDigitada";
                        // The length test uses the trimmed value, but Substring cuts the untrimmed
                        // value before trimming. Example: 5 leading spaces plus 170 letters trims
                        // to 170, which is over 160, so the first 160 raw characters are kept (5
                        // spaces and 155 letters); trimming then leaves 155 letters.
                        campoGenerico.xTexto = observacaoDigitada.valor.Trim().Length > 160 ? observacaoDigitada.valor.Substring(0, 160).Trim() : observacaoDigitada.valor.Trim();

                        perilRetial.Add(campoGenerico);
                    }
                }

                // The other entries keep their JSON order and come after the typed observation.
                // Their names are copied as xCampo without any length limit.
                foreach (var observacaoContribuinte in listaCamposGenericos.Where(x => x.nome != "ObservacaoDigitada"))
                {
                    if (perilRetial == null)
                        perilRetial = new List<TCTeInfCteComplObsCont>();

                    TCTeInfCteComplObsCont campoGenerico = new TCTeInfCteComplObsCont();
                    campoGenerico.xCampo = observacaoContribuinte.nome;
                    // A null valor becomes an empty xTexto. Here the 160 test uses the untrimmed
                    // length, so a 200-character value becomes its first 160 characters, then
                    // trimmed.
                    campoGenerico.xTexto = Convert.ToString(observacaoContribuinte.valor) == null ? "" : (Convert.ToString(observacaoContribuinte.valor).Length > 160 ? Convert.ToString(observacaoContribuinte.valor).Substring(0, 160).Trim() : Convert.ToString(observacaoContribuinte.valor).Trim());
                    perilRetial.Add(campoGenerico);
                }
            }

            return perilRetial;
        }

        private TCTeInfCteComplFluxo RetornaInfCteComplFluxo(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            return null;
        }

        private TCTeInfCteComplEntrega RetornaInfCteComplEntrega(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            return null;
        }

        private List<TCTeInfCteComplObsFisco> RetornaInfCteComplObsFisco(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            return null;
        }

        private TCTeInfCteComplxCaracAd RetornaInfCteComplXCaracAd(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteComplxCaracAd caracAd = null;
            if (!string.IsNullOrEmpty(pCTeEnvio.caracteristicaadicional))
            {
                caracAd = new TCTeInfCteComplxCaracAd();
                caracAd.xCaracAd = pCTeEnvio.caracteristicaadicional;
            }

            return caracAd;
        }

        #endregion

        #region Monta InfCte/Dest

        /// <summary>
        /// Emits the receiver only when its document number is present; otherwise it returns null.
        /// A 14-character value is tagged as CNPJ, and any other length, such as 11, is tagged as
        /// CPF. The address comes from the destinatario columns through RetornaEnderecoGenerico.
        /// </summary>
        private TCTeInfCteDest RetornaInfCteDest(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            if (!string.IsNullOrEmpty(pCTeEnvio.cnpjcpfcodigodestinatario))
            {
                TCTeInfCteDest infCteDest = new TCTeInfCteDest();
                infCteDest.Item = pCTeEnvio.cnpjcpfcodigodestinatario;
                infCteDest.ItemElementName = pCTeEnvio.cnpjcpfcodigodestinatario.Length == 14 ? ItemChoiceType4.CNPJ : ItemChoiceType4.CPF;
                infCteDest.IE = pCTeEnvio.inscricaoestadualdestinatario;
                infCteDest.xNome = pCTeEnvio.razaosocialdestinatario;
                infCteDest.fone = pCTeEnvio.fonedestinatario;

                // The SUFRAMA inscription is trimmed, and a value that is blank after trimming
                // becomes null, so spaces alone never reach ISUF.
                if (pCTeEnvio.inscricaosuframadestinatario != null)
                {
                    infCteDest.ISUF = string.IsNullOrEmpty(pCTeEnvio.inscricaosuframadestinatario.ToString().Trim()) ? null :
                                                    pCTeEnvio.inscricaosuframadestinatario.ToString().Trim();
                }
                infCteDest.enderDest = RetornaEnderecoGenerico(pCTeEnvio, TipoPessoaCTe.Destinatario);
                infCteDest.email = pCTeEnvio.emaildestinatario;
                return infCteDest;
            }

            return null;
        }

        #endregion

        #region Monta InfCte/Emit

        /// <summary>
        /// The issuer group is always built, unlike the other parties. CRT is mapped from
        /// codigoregimetributario through EnumHelper.EnumValueOf&lt;TCRT&gt;, and IEST is copied
        /// even when empty.
        /// </summary>
        private TCTeInfCteEmit RetornaInfCteEmit(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteEmit infCteEmit = new TCTeInfCteEmit();

            infCteEmit.CNPJ = pCTeEnvio.cnpjemitente;
            infCteEmit.IE = pCTeEnvio.inscricaoestadualemitente;
            infCteEmit.IEST = pCTeEnvio.inscricaoestadualemitenteST;
            infCteEmit.xNome = pCTeEnvio.nomeempresa;
            infCteEmit.enderEmit = RetornaEnderEmit(pCTeEnvio);
            infCteEmit.CRT = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCRT>(pCTeEnvio.codigoregimetributario);

            return infCteEmit;
        }

        /// <summary>
        /// The issuer address uses the TUF_sem_EX enum, while the other parties use TUf. It has no
        /// country fields, and the city code comes from ToString on codigoibgecidadeemitente.
        /// </summary>
        private TEndeEmi RetornaEnderEmit(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TEndeEmi enderEmit = new TEndeEmi();

            enderEmit.xLgr = pCTeEnvio.enderecoemitente;
            enderEmit.nro = pCTeEnvio.numeroenderecoemitente;
            enderEmit.xCpl = pCTeEnvio.complementoemitente;
            enderEmit.xBairro = pCTeEnvio.bairroemitente;
            enderEmit.cMun = pCTeEnvio.codigoibgecidadeemitente.ToString();
            enderEmit.xMun = pCTeEnvio.cidadeemitente;
            enderEmit.CEP = pCTeEnvio.cepemitente;
            enderEmit.UF = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TUF_sem_EX>(pCTeEnvio.ufemitente);

            return enderEmit;
        }

        #endregion

        #region Monta InfCte/Exped

        /// <summary>
        /// Builds the shipper (expedidor) group only when its document is filled, using the same
        /// 14-character CNPJ rule as the other parties and the expedidor address columns.
        /// </summary>
        private TCTeInfCteExped RetornaInfCteExped(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            if (!string.IsNullOrEmpty(pCTeEnvio.cnpjcpfcodigoexpedidor))
            {
                return new TCTeInfCteExped
                {
                    Item = pCTeEnvio.cnpjcpfcodigoexpedidor,
                    ItemElementName = pCTeEnvio.cnpjcpfcodigoexpedidor.Length == 14 ? Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400.ItemChoiceType2.CNPJ : Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400.ItemChoiceType2.CPF,
                    IE = pCTeEnvio.inscricaoestadualexpedidor,
                    xNome = pCTeEnvio.razaosocialexpedidor,
                    fone = pCTeEnvio.foneexpedidor,
                    enderExped = RetornaEnderecoGenerico(pCTeEnvio, TipoPessoaCTe.Expedidor),
                    email = pCTeEnvio.emailexpedidor
                };
            }

            return null;
        }

        #endregion

        #region Monta InfCte/Ide

        /// <summary>
        /// Builds the identification group. Codes for state, model, emission form, environment,
        /// CT-e type, process, modal, service and pickup are mapped through EnumHelper.EnumValueOf.
        /// Each nullable column read through .Value (codigoibgeuf, ambienteemissao, tipocte,
        /// processoemissao, tiposervico, clienteretiradestino, indicadorIEtomador) throws
        /// InvalidOperationException when null.
        /// </summary>
        private TCTeInfCteIde RetornaInfCteIde(Repositorio.DAL.Contexto.Transacao pTransacao, LogIncluir plog, fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteIde infCteIde = new TCTeInfCteIde();

            infCteIde.cUF = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCodUfIBGE>(pCTeEnvio.codigoibgeuf.Value);

            // cCT is taken from the access key itself: zero-based index 35, length 8. In a
            // 44-character key these are the eight characters just before the final check digit,
            // which goes separately into cDV from digitochaveacesso.
            infCteIde.cCT = pCTeEnvio.chaveacesso.Substring(35, 8);

            // CFOP and nCT come from ToString on numeric columns, so they carry no leading zeros
            // or padding.
            infCteIde.CFOP = pCTeEnvio.naturezaoperacao.ToString();

            infCteIde.natOp = pCTeEnvio.naturezaoperacaodescricao;

            infCteIde.mod = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TModCT>(pCTeEnvio.modelo);

            infCteIde.serie = pCTeEnvio.seriesigla;

            infCteIde.nCT = pCTeEnvio.numero.ToString();



            // dhEmi uses the same function as dtFilial but passes 2, the row's dtemissao and 1, 1,
            // 5, and assigns the returned value directly without Convert.ToDateTime.
            infCteIde.dhEmi = 
                new fnc_define_horariolocalFuncao(pTransacao.getContext())
                .Executar(pCTeEnvio.grupo.Value, 
                pCTeEnvio.empresa.Value, 
                pCTeEnvio.filial.Value, 
                2, 
                pCTeEnvio.dtemissao, 
                1, 
                1, 
                5);

            // tpImp is set only when orientacaoformulario has a value; otherwise the member keeps
            // its default.
            if (pCTeEnvio.orientacaoformulario.HasValue)
                infCteIde.tpImp = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteIdeTpImp>(pCTeEnvio.orientacaoformulario.Value);

            infCteIde.tpEmis = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteIdeTpEmis>(pCTeEnvio.formaemissao);

            infCteIde.cDV = pCTeEnvio.digitochaveacesso;
            infCteIde.tpAmb = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TAmb>(pCTeEnvio.ambienteemissao.Value);

            infCteIde.tpCTe = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TFinCTe>(pCTeEnvio.tipocte.Value);

            infCteIde.procEmi = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TProcEmi>(pCTeEnvio.processoemissao.Value);

            infCteIde.verProc = pCTeEnvio.versaosistema;

            // indGlobalizado is a value-type member, and XmlSerializer writes it only when
            // indGlobalizadoSpecified is true. So the flag is set together with Item1 only when
            // indicadorcteglobalizado is 1, and in every other case the element is left out.
            if (pCTeEnvio.indicadorcteglobalizado == 1)
            {
                infCteIde.indGlobalizadoSpecified = true;
                infCteIde.indGlobalizado = TCTeInfCteIdeIndGlobalizado.Item1;
            }

            // The sending municipality and UF are the issuer's city and state, the same values
            // used in enderEmit.
            infCteIde.cMunEnv = pCTeEnvio.codigoibgecidadeemitente.ToString();

            infCteIde.xMunEnv = pCTeEnvio.cidadeemitente;

            infCteIde.UFEnv = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TUf>(pCTeEnvio.ufemitente);

            infCteIde.modal = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TModTransp>(pCTeEnvio.tipofretemodal);

            infCteIde.tpServ = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteIdeTpServ>(pCTeEnvio.tiposervico.Value);

            // Start and end of the service come from separate columns, each with its city code as
            // text, city name and UF mapped to TUf.
            infCteIde.cMunIni = pCTeEnvio.codigoibgecidadeinicio.ToString();

            infCteIde.xMunIni = pCTeEnvio.cidadeinicio;

            infCteIde.UFIni = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TUf>(pCTeEnvio.ufinicio);

            infCteIde.cMunFim = pCTeEnvio.codigoibgecidadefim.ToString();

            infCteIde.xMunFim = pCTeEnvio.cidadefim;

            infCteIde.UFFim = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TUf>(pCTeEnvio.uffim);

            infCteIde.retira = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteIdeRetira>(pCTeEnvio.clienteretiradestino.Value);

            infCteIde.indIEToma = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteIdeIndIEToma>(pCTeEnvio.indicadorIEtomador.Value);
            // The tomador choice (toma3 or toma4) is built by RetornaInfCteIdeToma.
            infCteIde.Item = RetornaInfCteIdeToma(pCTeEnvio);


            bool CTeEmissaoContingencia = pCTeEnvio.contingencia.Value;

            return infCteIde;
        }

        /// <summary>
        /// Returns one of two element types for the Item choice. tomadorservico 0, 1, 2 or 3 points
        /// to a party already present in the document through toma3. Any other value builds a full
        /// toma4 with code Outros and the tomador's own identification and address.
        /// tomadorservico.Value throws InvalidOperationException if null.
        /// </summary>
        private object RetornaInfCteIdeToma(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            if (pCTeEnvio.tomadorservico.Value.In(new[] { 0, 1, 2, 3 }))
            {
                TCTeInfCteIdeToma3 toma3 = new TCTeInfCteIdeToma3();
                toma3.toma = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteIdeToma3Toma>(pCTeEnvio.tomadorservico.Value);

                return toma3;
            }
            {
                TCTeInfCteIdeToma4 toma4 = new TCTeInfCteIdeToma4();
                toma4.toma = TCTeInfCteIdeToma4Toma.Outros;
                toma4.Item = pCTeEnvio.cnpjcpfcodigotomador;
                // On this path cnpjcpfcodigotomador must be set, because its Length is read
                // directly; 14 characters mean CNPJ, anything else means CPF.
                toma4.ItemElementName = pCTeEnvio.cnpjcpfcodigotomador.Length == 14 ? ItemChoiceType.CNPJ : ItemChoiceType.CPF;
                toma4.IE = pCTeEnvio.inscricaoestadualtomador;
                toma4.xNome = pCTeEnvio.razaosocialtomador;
                toma4.xFant = pCTeEnvio.nomefantasiatomador;
                toma4.fone = pCTeEnvio.fonetomador;
                toma4.enderToma = RetornaEnderecoGenerico(pCTeEnvio, TipoPessoaCTe.Tomador);
                toma4.email = pCTeEnvio.emailtomador;

                return toma4;
            }
        }

        #endregion

        #region Monta InfCte/Imp

        /// <summary>
        /// Builds the tax group. vTotTrib comes from somaValorIcms through ToXmlValue(true), and
        /// ICMS and ICMSUFFim are each null when their builders find nothing to emit.
        /// </summary>
        private TCTeInfCteImp RetornaInfCteImp(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteImp infCteImp = new TCTeInfCteImp();

            infCteImp.vTotTrib = pCTeEnvio.somaValorIcms.Value.ToXmlValue(true);
            infCteImp.infAdFisco = pCTeEnvio.observacaoicms;
            infCteImp.ICMS = RetornaImpICMS(pCTeEnvio);
            infCteImp.ICMSUFFim = RetornaImpICMSFim(pCTeEnvio);

            return infCteImp;
        }

        /// <summary>
        /// Chooses the ICMS variant from the text in gruposituacaotributariaxml, which must match
        /// the tag name exactly, for example "ICMS20". Any unmatched value, including null, makes
        /// the whole TImp null, so the ICMS element is left out.
        /// </summary>
        private TImp RetornaImpICMS(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImp impICMS = new TImp();

            // Esse switch deve ser chamado com o nome que fica dentro da Tag da Situação Tributária que deve ser enviado no XML
            switch (pCTeEnvio.gruposituacaotributariaxml)
            {
                case "ICMS00":
                    impICMS.Item = RetornaImpICMS00(pCTeEnvio);
                    break;
                case "ICMS20":
                    impICMS.Item = RetornaImpICMS20(pCTeEnvio);
                    break;
                case "ICMS45":
                    impICMS.Item = RetornaImpICMS45(pCTeEnvio);
                    break;
                case "ICMS60":
                    impICMS.Item = RetornaImpICMS60(pCTeEnvio);
                    break;
                case "ICMS90":
                    impICMS.Item = RetornaImpICMS90(pCTeEnvio);
                    break;
                case "ICMSOutraUF":
                    impICMS.Item = RetornaImpICMOutraUF(pCTeEnvio);
                    break;
                case "ICMSSN":
                    impICMS.Item = RetornaImpICMSSN(pCTeEnvio);
                    break;
                default:
                    impICMS = null;
                    break;
            }
            return impICMS;
        }

        /// <summary>
        /// Full taxation: CST fixed to 00, with base, rate and amount from the row. Each .Value
        /// throws InvalidOperationException when its column is null.
        /// </summary>
        private TImpICMS00 RetornaImpICMS00(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImpICMS00 ICMS00 = new TImpICMS00();
            ICMS00.CST = TImpICMS00CST.Item00;
            ICMS00.vBC = pCTeEnvio.valorbasecalculoicms.Value.ToXmlValue();
            ICMS00.pICMS = pCTeEnvio.percaliquotaicms.Value.ToXmlValue();
            ICMS00.vICMS = pCTeEnvio.valoricms.Value.ToXmlValue();

            return ICMS00;
        }

        private TImpICMS20 RetornaImpICMS20(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImpICMS20 ICMS20 = new TImpICMS20();
            ICMS20.CST = TImpICMS20CST.Item20;
            // pRedBC is the complement of percbasecalculoicms. If the base is 80 percent of the
            // value, the reduction written is 100 - 80 = 20. A base of 100 gives a reduction of 0.
            ICMS20.pRedBC = (100 - pCTeEnvio.percbasecalculoicms.Value).ToXmlValue();
            ICMS20.vBC = pCTeEnvio.valorbasecalculoicms.Value.ToXmlValue();
            ICMS20.pICMS = pCTeEnvio.percaliquotaicms.Value.ToXmlValue();
            ICMS20.vICMS = pCTeEnvio.valoricms.Value.ToXmlValue();

            return ICMS20;
        }

        /// <summary>
        /// The CST is mapped from situacaotributariaicms instead of being fixed, because this group
        /// covers several situations; no amounts are filled.
        /// </summary>
        private TImpICMS45 RetornaImpICMS45(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImpICMS45 ICMS45 = new TImpICMS45();
            ICMS45.CST = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TImpICMS45CST>(pCTeEnvio.situacaotributariaicms);

            return ICMS45;
        }

        /// <summary>
        /// Tax already retained by substitution: CST fixed to 60, with retained base, amount, rate
        /// and presumed credit, all required to be non-null.
        /// </summary>
        private TImpICMS60 RetornaImpICMS60(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImpICMS60 ICMS60 = new TImpICMS60();
            ICMS60.CST = TImpICMS60CST.Item60;
            ICMS60.vBCSTRet = pCTeEnvio.valorbasecalculoicmssubstituicaotributaria.Value.ToXmlValue();
            ICMS60.vICMSSTRet = pCTeEnvio.valoricmssubstituicaotributaria.Value.ToXmlValue();
            ICMS60.pICMSSTRet = pCTeEnvio.percaliquotaicmssubstituicaotributaria.Value.ToXmlValue();
            ICMS60.vCred = pCTeEnvio.valorcreditopresumido.Value.ToXmlValue();

            return ICMS60;
        }

        private TImpICMS90 RetornaImpICMS90(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImpICMS90 ICMS90 = new TImpICMS90();
            ICMS90.CST = TImpICMS90CST.Item90;
            // The reduction is left out when percbasecalculoicms is 0; otherwise it is the
            // complement. Example: 60 becomes 40, and 0 becomes null, with no element.
            ICMS90.pRedBC = pCTeEnvio.percbasecalculoicms.Value != 0 ? (100 - pCTeEnvio.percbasecalculoicms.Value).ToXmlValue() : null;
            ICMS90.vBC = pCTeEnvio.valorbasecalculoicms.Value.ToXmlValue();
            ICMS90.pICMS = pCTeEnvio.percaliquotaicms.Value.ToXmlValue();
            ICMS90.vICMS = pCTeEnvio.valoricms.Value.ToXmlValue();
            ICMS90.vCred = pCTeEnvio.valorcreditopresumido.Value.ToXmlValue();
            return ICMS90;
        }

        private TImpICMSOutraUF RetornaImpICMOutraUF(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImpICMSOutraUF ICMSOutrasUF = new TImpICMSOutraUF();
            ICMSOutrasUF.CST = TImpICMSOutraUFCST.Item90;
            // Unlike the ICMS20 and ICMS90 groups, the reduction here is copied as stored, not as
            // 100 minus the value, and it is null when zero. The column names
            // valorbasecalculooicmsutrauf and percreducaobasecalculoicmsoutrauf are used as they
            // stand.
            ICMSOutrasUF.pRedBCOutraUF = pCTeEnvio.percreducaobasecalculoicmsoutrauf.Value != 0 ?  pCTeEnvio.percreducaobasecalculoicmsoutrauf.Value.ToXmlValue() : null;
            ICMSOutrasUF.vBCOutraUF = pCTeEnvio.valorbasecalculooicmsutrauf.Value.ToXmlValue();
            ICMSOutrasUF.pICMSOutraUF = pCTeEnvio.percaliquotaicmsoutrauf.Value.ToXmlValue();
            ICMSOutrasUF.vICMSOutraUF = pCTeEnvio.valoricmsoutrauf.Value.ToXmlValue();

            return ICMSOutrasUF;
        }

        /// <summary>
        /// Simples Nacional is flagged with indSN Item1 only; no values are filled.
        /// </summary>
        private TImpICMSSN RetornaImpICMSSN(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TImpICMSSN impICMSSN = new TImpICMSSN();
            impICMSSN.indSN = TImpICMSSNIndSN.Item1;

            return impICMSSN;
        }

        /// <summary>
        /// Reads autXML as a JSON array of Generico; each valor becomes an authorized document,
        /// tagged CNPJ when it has 14 characters and CPF otherwise. The result is null when the
        /// column is empty or the array has no entries.
        /// </summary>
        private List<TCTeInfCteAutXML> RetornaAutXML(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            List<TCTeInfCteAutXML> listaAutXML = null;
            if (!string.IsNullOrEmpty(pCTeEnvio.autXML))
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                List<Generico> Generico = js.Deserialize<List<Generico>>(pCTeEnvio.autXML);
                foreach (var outroAutorizado in Generico)
                {
                    if (listaAutXML == null)
                        listaAutXML = new List<TCTeInfCteAutXML>();

                    TCTeInfCteAutXML autXML = new TCTeInfCteAutXML();

                    if (Convert.ToString(outroAutorizado.valor).Length == 14)
                        autXML.ItemElementName = ItemChoiceType8.CNPJ;
                    else
                        autXML.ItemElementName = ItemChoiceType8.CPF;

                    autXML.Item = Convert.ToString(outroAutorizado.valor);
                    listaAutXML.Add(autXML);
                }
            }

            return listaAutXML;
        }

        /// <summary>
        /// The interstate sharing group is emitted only when valorbasecalculoufterminoprestacao is
        /// greater than zero. A null base compares as false and also gives null. Once the base is
        /// positive, all seven values must be non-null, since each is read through .Value.
        /// </summary>
        private TCTeInfCteImpICMSUFFim RetornaImpICMSFim(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteImpICMSUFFim imp = new TCTeInfCteImpICMSUFFim();
            if (pCTeEnvio.valorbasecalculoufterminoprestacao > 0)
            {
                imp.vBCUFFim = pCTeEnvio.valorbasecalculoufterminoprestacao.Value.ToXmlValue();
                imp.pFCPUFFim = pCTeEnvio.percicmsfundocombatepobreza.Value.ToXmlValue();
                imp.pICMSUFFim = pCTeEnvio.aliquotainternaufterminoprestacao.Value.ToXmlValue();
                imp.pICMSInter = pCTeEnvio.aliquotainterestadualufenvolvidas.Value.ToXmlValue();
                imp.vFCPUFFim = pCTeEnvio.valoricmsfundocombatepobreza.Value.ToXmlValue();
                imp.vICMSUFFim = pCTeEnvio.valoricmspartilhaufterminoprestacao.Value.ToXmlValue();
                imp.vICMSUFIni = pCTeEnvio.valoricmspartilhaufinicioprestacao.Value.ToXmlValue();
                return imp;
            }

            return null;
        }

        #endregion

        #region Monta InfCteInfCTeComp

        /// <summary>
        /// A complement CT-e (tipocte 1) references only the key of the document it complements.
        /// </summary>
        private TCTeInfCteInfCteComp RetornaInfCteInfCteComp(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfCteComp infCteinfCteComp = new TCTeInfCteInfCteComp();
            infCteinfCteComp.chCTe = pCTeEnvio.chaveacessoctecomplementado;
            return infCteinfCteComp;
        }

        /// <summary>
        /// Built only for tipocte 3. When numeronfentrada is greater than zero, the Item is a
        /// tomaICMS group. Otherwise it is the plain text of chaveacessocteentrada. indAlteraToma
        /// is written only when indicadoralteratomador is 1, through its Specified flag.
        /// </summary>
        private TCTeInfCteInfCTeNormInfCteSub RetornaInfCTeNormInfCteSub(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfCTeNormInfCteSub infcteSub = new TCTeInfCteInfCTeNormInfCteSub();
            infcteSub.chCte = pCTeEnvio.chaveacessoctesubstituido;
            if (pCTeEnvio.numeronfentrada > 0)
                infcteSub.Item = RetornaInfCTeNormInfCteSubTomaICMS(pCTeEnvio);
            else
                infcteSub.Item = pCTeEnvio.chaveacessocteentrada;

            if (pCTeEnvio.indicadoralteratomador == 1)
            {
                infcteSub.indAlteraToma = TCTeInfCteInfCTeNormInfCteSubIndAlteraToma.Item1;
                infcteSub.indAlteraTomaSpecified = true;
            }
            else infcteSub.indAlteraTomaSpecified = false;

            return infcteSub;
        }

        /// <summary>
        /// With no NF-e key, the paper note is referenced through refNF, built from the
        /// cnpjcpfcodigonfentrada, model, series, number, value and date columns. With a key,
        /// refNFe carries just that key. In the paper case the earlier Item assignment is
        /// overwritten by refNf before return.
        /// </summary>
        private TCTeInfCteInfCTeNormInfCteSubTomaICMS RetornaInfCTeNormInfCteSubTomaICMS(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfCTeNormInfCteSubTomaICMS tomaIcms = new TCTeInfCteInfCTeNormInfCteSubTomaICMS();
            if (string.IsNullOrEmpty(pCTeEnvio.chaveacessonfeentrada))
            {
                tomaIcms.ItemElementName = ItemChoiceType7.refNF;
                tomaIcms.Item = pCTeEnvio.chaveacessonfeentrada;

                TCTeInfCteInfCTeNormInfCteSubTomaICMSRefNF refNf = new TCTeInfCteInfCTeNormInfCteSubTomaICMSRefNF();

                // cnpjcpfcodigonfentrada must be non-null on the paper path, since its Length is
                // read; 14 characters select CNPJ.
                refNf.ItemElementName = pCTeEnvio.cnpjcpfcodigonfentrada.Length == 14 ? ItemChoiceType6.CNPJ : ItemChoiceType6.CPF;
                refNf.Item = pCTeEnvio.cnpjcpfcodigonfentrada;
                refNf.mod = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<Entidades.IxlaNorWS.DratevioVirtual2.CTe.v400.TModDoc>(pCTeEnvio.modelonfentrada);
                refNf.serie = pCTeEnvio.seriesiglanfentrada;
                refNf.nro = pCTeEnvio.numeronfentrada.ToString();
                refNf.valor = pCTeEnvio.valornfentrada.Value.ToXmlValue();
                refNf.dEmi = pCTeEnvio.dtemissaonfentrada.Value.ToString("yyyy-MM-dd");
                tomaIcms.Item = refNf;
            }
            else
            {
                tomaIcms.ItemElementName = ItemChoiceType7.refNFe;
                tomaIcms.Item = pCTeEnvio.chaveacessonfeentrada;
            }
            return tomaIcms;
        }

        #endregion

        #region Monta InfCte/InfRespTec

        /// <summary>
        /// Built only when cnpjresptec is filled. Empty contact, email and phone become null
        /// instead of empty strings. The CSRT hash is added only when csrt is present.
        /// </summary>
        private TCTeInfCteInfRespTec RetornaInfRespTec(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfRespTec respTec = null;
            if (!string.IsNullOrEmpty(pCTeEnvio.cnpjresptec))
            {
                respTec = new TCTeInfCteInfRespTec();
                respTec.CNPJ = pCTeEnvio.cnpjresptec;

                respTec.xContato = !string.IsNullOrEmpty(pCTeEnvio.contatoresptec) ? pCTeEnvio.contatoresptec : null;
                respTec.email = !string.IsNullOrEmpty(pCTeEnvio.emailresptec) ? pCTeEnvio.emailresptec : null;
                respTec.fone = !string.IsNullOrEmpty(pCTeEnvio.foneresptec) ? pCTeEnvio.foneresptec : null;

                if (!string.IsNullOrEmpty(pCTeEnvio.csrt))
                {
                    // The hash input is csrt followed by the full access key, encoded as ASCII, so
                    // any non-ASCII character becomes '?'. SHA-1 yields 20 bytes, which Base64
                    // turns into a 28-character hashCSRT. idCSRT is copied from indcsrt, or null
                    // when empty.
                    byte[] origem = Encoding.ASCII.GetBytes(pCTeEnvio.csrt + pCTeEnvio.chaveacesso);

                    SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
                    var retornoHash = sha1.ComputeHash(origem);

                    respTec.idCSRT = !string.IsNullOrEmpty(pCTeEnvio.indcsrt) ? pCTeEnvio.indcsrt : null;
                    respTec.hashCSRT = Convert.ToBase64String(retornoHash);
                }
                else
                {
                    respTec.idCSRT = null;
                    respTec.hashCSRT = null;
                }
            }

            return respTec;
        }

        #endregion

        #region Monta infCte/infNorm

        /// <summary>
        /// Builds the normal-CT-e body, with the document groups chosen by tiposervico. 4 drops
        /// infDoc and docAnt and instead looks up the linked multimodal key. 3 keeps docAnt but
        /// drops infDoc. Any other value, including null, builds both.
        /// </summary>
        private TCTeInfCteInfCTeNorm RetornaInfCTeNorm(Repositorio.DAL.Contexto.Transacao pTransacao, LogIncluir plog, fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfCTeNorm infCteNorm = new TCTeInfCteInfCTeNorm();

            infCteNorm.infCarga = RetornaInfCTeNormInfCarga(pCTeEnvio);
            if (pCTeEnvio.tiposervico == 4)
            {
                infCteNorm.infDoc = null;
                infCteNorm.docAnt = null;
            }
            else
            {
                if (pCTeEnvio.tiposervico != 3)
                    infCteNorm.infDoc = RetornaInfCTeNormInfDoc(pTransacao, plog, pCTeEnvio);
                else
                    infCteNorm.infDoc = null;

                infCteNorm.docAnt = RetornaInfCTeNormEmiDocAnt(pTransacao, plog, pCTeEnvio);
            }
            // infCarga, cobr and infModal are always built. veicNovos is always null, and the
            // substitution and globalized groups depend on tipocte 3 and indicadorcteglobalizado
            // 1.
            infCteNorm.veicNovos = null;
            infCteNorm.cobr = RetornaInfCTeNormCobr(pCTeEnvio);
            infCteNorm.infModal = RetornaInfCTeNormInfModal(pCTeEnvio);
            infCteNorm.infCteSub = pCTeEnvio.tipocte == 3 ? RetornaInfCTeNormInfCteSub(pCTeEnvio) : null;
            infCteNorm.infGlobalizado = (pCTeEnvio.indicadorcteglobalizado == 1) ?
                                    RetornaInfCTeNormInfGlobalizado(pCTeEnvio) : null;

            infCteNorm.infServVinc = pCTeEnvio.tiposervico == 4 ?
                                     RetornaInfCTeNormInfServVinc(pTransacao, plog, pCTeEnvio) : null;

            return infCteNorm;
        }

        /// <summary>
        /// vCarga is always written, from valortotalmercadoria.Value. vCargaAverb is set only when
        /// the insured value is greater than zero, so null or 0 leave it out.
        /// </summary>
        private TCTeInfCteInfCTeNormInfCarga RetornaInfCTeNormInfCarga(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfCTeNormInfCarga infCarga = new TCTeInfCteInfCTeNormInfCarga();
            infCarga.vCarga = pCTeEnvio.valortotalmercadoria.Value.ToXmlValue();
            infCarga.proPred = pCTeEnvio.naturezamercadoria;
            infCarga.infQ = RetornaInfCTeNormInfCargaInfQ(pCTeEnvio);

            if (pCTeEnvio.valortotalmercadoriaefeitoseguro > 0)
                infCarga.vCargaAverb = pCTeEnvio.valortotalmercadoriaefeitoseguro.Value.ToXmlValue();

            return infCarga;
        }

        /// <summary>
        /// Adds one quantity entry for each positive measure, in a fixed order: volume, weight,
        /// measured weight, cubed weight and unit count. Null or zero values are skipped, so a row
        /// with none of them gives an empty list rather than null.
        /// </summary>
        private List<TCTeInfCteInfCTeNormInfCargaInfQ> RetornaInfCTeNormInfCargaInfQ(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            List<TCTeInfCteInfCTeNormInfCargaInfQ> retorno = new List<TCTeInfCteInfCTeNormInfCargaInfQ>();

            if (pCTeEnvio.quantidadem3 > 0)
                retorno.Add(new TCTeInfCteInfCTeNormInfCargaInfQ
                {
                    cUnid = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteInfCTeNormInfCargaInfQCUnid>(pCTeEnvio.unidademedidam3),
                    qCarga = pCTeEnvio.quantidadem3.Value.ToXmlValue(4),
                    tpMed = pCTeEnvio.tipomedidam3,
                });

            if (pCTeEnvio.peso > 0)
                retorno.Add(new TCTeInfCteInfCTeNormInfCargaInfQ
                {
                    cUnid = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteInfCTeNormInfCargaInfQCUnid>(pCTeEnvio.unidademedidapeso),
                    qCarga = pCTeEnvio.peso.Value.ToXmlValue(4),
                    tpMed = pCTeEnvio.tipomedidapeso,
                });

            // Measured weight reuses unidademedidapeso for its unit but has its own
            // tipomedidapesoaferido.
            if (pCTeEnvio.pesoaferido > 0)
                retorno.Add(new TCTeInfCteInfCTeNormInfCargaInfQ
                {
                    cUnid = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteInfCTeNormInfCargaInfQCUnid>(pCTeEnvio.unidademedidapeso),
                    qCarga = pCTeEnvio.pesoaferido.Value.ToXmlValue(4),
                    tpMed = pCTeEnvio.tipomedidapesoaferido,
                });

            if (pCTeEnvio.pesocubado > 0)
                retorno.Add(new TCTeInfCteInfCTeNormInfCargaInfQ
                {
                    cUnid = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteInfCTeNormInfCargaInfQCUnid>(pCTeEnvio.unidademedidapesocubado),
                    qCarga = pCTeEnvio.pesocubado.Value.ToXmlValue(4),
                    tpMed = pCTeEnvio.tipomedidapesocubado,
                });

            // The unit count takes its description from especiemercadoria instead of a tipomedida
            // column.
            if (pCTeEnvio.quantidade > 0)
                retorno.Add(new TCTeInfCteInfCTeNormInfCargaInfQ
                {
                    cUnid = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteInfCTeNormInfCargaInfQCUnid>(pCTeEnvio.unidademedida),
                    qCarga = pCTeEnvio.quantidade.Value.ToXmlValue(4),
                    tpMed = pCTeEnvio.especiemercadoria,
                });

            return retorno;
        }

        /// <summary>
        /// Loads every note linked to this CT-e and classifies it by model: "55" becomes infNFe,
        /// "00", "10" and "99" become infOutros, and "01" and "04" become infNF. A missing model, a
        /// "55" note without a key, or any other model (for example "57") throws
        /// InvalidOperationException and aborts the whole generation.
        /// </summary>
        private TCTeInfCteInfCTeNormInfDoc RetornaInfCTeNormInfDoc(Repositorio.DAL.Contexto.Transacao pTransacao, LogIncluir plog, fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfCTeNormInfDoc infDoc = new TCTeInfCteInfCTeNormInfDoc();

            List<conhecimento_notafiscal> ListaconhecimentoNotafiscal = null;
            using (conhecimento_notafiscalRepositorio conhecimentoNotafiscal = new conhecimento_notafiscalRepositorio(pTransacao.getContext()))
            {
                // The notes are matched on the full key of the CT-e: grupo, empresa, filial,
                // unidade, diferenciadornumero, serie and numero. The repository is disposed
                // before the loop, since ToList has already materialized the rows.
                ListaconhecimentoNotafiscal = conhecimentoNotafiscal.Get(x => x.grupo == pCTeEnvio.grupo && x.empresa == pCTeEnvio.empresa
                                                            && x.filial == pCTeEnvio.filial && x.unidade == pCTeEnvio.unidade && x.diferenciadornumero == pCTeEnvio.diferenciadornumero
                                                            && x.serie == pCTeEnvio.serie && x.numero == pCTeEnvio.numero).ToList();
            }
            foreach (var pConhecimentoNF in ListaconhecimentoNotafiscal)
            {
                if (pConhecimentoNF.modelo == null)
                {
                    throw new InvalidOperationException(string.Format("Modelo de Nota Fiscal não informado na NF {0} do CT-e {1}."
                                                                        , pConhecimentoNF.numeronotafiscal
                                                                        , pCTeEnvio.numero));
                }

                // This check runs before the classification below, so a model-55 note that reaches
                // RetornaInfCTeNormInfDocInfNFe always has a non-empty key.
                if (pConhecimentoNF.modelo.In(new[] { "55" }) && string.IsNullOrEmpty(pConhecimentoNF.chaveacessonfe))
                {
                    throw new InvalidOperationException(string.Format("Conhecimento {0}: Modelo da nota fiscal {1} é 55 (eletrônica) mas a Chave de Acesso do NFe não foi informada."
                                                                        , pCTeEnvio.numero
                                                                        , pConhecimentoNF.numeronotafiscal));
                }

                /*
                 * 00 – declaração;
                 * 01 – Nota Fiscal;
                 * 04 – Nota Fiscal de Produtor;
                 * 10 – conhecimento;
                 * 55 – Nota Fiscal Eletrônica;
                 * 99 – outros
                 */
                if (pConhecimentoNF.modelo.In(new[] { "55" }))
                {
                    infDoc.Items.Add(RetornaInfCTeNormInfDocInfNFe(pConhecimentoNF));
                }
                else if (pConhecimentoNF.modelo.In(new[] { "00", "10", "99" }))
                {
                    infDoc.Items.Add(RetornaInfCTeNormInfDocInfOutros(pConhecimentoNF));
                }
                else if (pConhecimentoNF.modelo.In(new[] { "01", "04" }))
                {
                    infDoc.Items.Add(RetornaInfCTeNormInfDocInfNF(pConhecimentoNF));
                }
                else
                {

                    throw new InvalidOperationException(string.Format("Modelo {0} da nota fiscal {1} inválido."
                                                                        , pConhecimentoNF.modelo
                                                                        , pConhecimentoNF.numeronotafiscal));
                }
            }

            return infDoc;
        }

        /// <summary>
        /// Loads the previous documents of this CT-e, using the same composite key as the notes,
        /// and groups them by issuer document. Each issuer found in the registry becomes one
        /// emiDocAnt. Returns null when there are no rows, and an empty list when rows exist but no
        /// issuer is found.
        /// </summary>
        private List<TCTeInfCteInfCTeNormEmiDocAnt> RetornaInfCTeNormEmiDocAnt(Repositorio.DAL.Contexto.Transacao pTransacao, LogIncluir plog, fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            List<TCTeInfCteInfCTeNormEmiDocAnt> Retorno = null;

            List<conhecimento_documentoanterior> ListadocumentoAnterior = null;
            using (conhecimento_documentoanteriorRepositorio documentoAnteriorRepositorio = new conhecimento_documentoanteriorRepositorio(pTransacao.getContext()))
            {
                ListadocumentoAnterior = documentoAnteriorRepositorio.Get(x => x.grupo == pCTeEnvio.grupo && x.empresa == pCTeEnvio.empresa
                                                            && x.filial == pCTeEnvio.filial && x.unidade == pCTeEnvio.unidade && x.diferenciadornumero == pCTeEnvio.diferenciadornumero
                                                            && x.serie == pCTeEnvio.serie && x.numero == pCTeEnvio.numero).ToList();
            }


            if (ListadocumentoAnterior.Any())
            {
                Retorno = new List<TCTeInfCteInfCTeNormEmiDocAnt>();
            }

            // Grouping by cnpjcpfcodigoemissor puts all previous documents of one issuer under a
            // single emiDocAnt.
            var CTeInfCteInfCTeNormEmiDocAnt =
                from doc in ListadocumentoAnterior
                group doc by doc.cnpjcpfcodigoemissor into g
                select new { key = g.Key, g };

            foreach (var dadosDocAnterior in CTeInfCteInfCTeNormEmiDocAnt)
            {
                List<TCTeInfCteInfCTeNormEmiDocAntIdDocAnt> listaAnterior = new List<TCTeInfCteInfCTeNormEmiDocAntIdDocAnt>();
                // Each issuer gets exactly one idDocAnt, whose Items mix paper and electronic
                // entries in row order.
                TCTeInfCteInfCTeNormEmiDocAntIdDocAnt IdDocAnt = new TCTeInfCteInfCTeNormEmiDocAntIdDocAnt();
                IdDocAnt.Items = new List<object>();
                foreach (conhecimento_documentoanterior item in dadosDocAnterior.g)
                {
                    // tipoemissao 1 marks a paper document; every other value, including null, is
                    // treated as electronic and contributes only its access key.
                    if (item.tipoemissao == 1)
                    {
                        TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap papel = new TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPap
                        {
                            tpDoc = (TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPapTpDoc)Enum.Parse(typeof(TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntPapTpDoc), "Item" + item.modelo),
                            serie = item.seriedocumento,
                            subser = item.subseriedocumento,
                            nDoc = item.numerodocumento,
                            dEmi = item.dtemissao.Value.ToString("yyyy-MM-dd")
                        };
                        IdDocAnt.Items.Add(papel);
                    }
                    else
                    {
                        TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntEle Relemento = new TCTeInfCteInfCTeNormEmiDocAntIdDocAntIdDocAntEle
                        {
                            chCTe = item.chaveacesso
                        };
                        IdDocAnt.Items.Add(Relemento);
                    }
                }
                listaAnterior.Add(IdDocAnt);

                cadastro dadosEmitente = null;
                // A new registry repository is opened for each issuer group and looked up by the
                // issuer document. When Find returns null, that issuer's previous documents are
                // dropped without any message.
                using (cadastroRepositorio cadastroRepositorio = new cadastroRepositorio(pTransacao.getContext()))
                    dadosEmitente = cadastroRepositorio.Find(dadosDocAnterior.key);

                if (dadosEmitente != null)
                {
                    TCTeInfCteInfCTeNormEmiDocAnt DocAnt = new TCTeInfCteInfCTeNormEmiDocAnt();
                    DocAnt.Item = dadosDocAnterior.key;

                    DocAnt.IE = dadosEmitente.inscricaoestadual;
                    // The registry's uf text must match a TUf member name exactly, because
                    // Enum.Parse here is case-sensitive.
                    DocAnt.UF = (TUf)Enum.Parse(typeof(TUf), dadosEmitente.uf);
                    DocAnt.xNome = dadosEmitente.razaosocial.ToString().Trim();
                    DocAnt.idDocAnt = listaAnterior;
                    Retorno.Add(DocAnt);
                }
            }

            return Retorno;
        }

        /// <summary>
        /// Builds a paper-note reference (models 01 and 04). The order and packing-list numbers are
        /// trimmed and copied only when present, and each monetary field is set only when its
        /// column is non-null. The emission date falls back to dtFilial when the note has none.
        /// </summary>
        private TCTeInfCteInfCTeNormInfDocInfNF RetornaInfCTeNormInfDocInfNF(conhecimento_notafiscal pConhecimentoNF)
        {
            TCTeInfCteInfCTeNormInfDocInfNF infDoc = new TCTeInfCteInfCTeNormInfDocInfNF();
            if (!string.IsNullOrEmpty(pConhecimentoNF.numeroromaneio))
            {
                infDoc.nRoma = pConhecimentoNF.numeroromaneio.Trim();
            }
            if (!string.IsNullOrEmpty(pConhecimentoNF.numeropedido))
            {
                infDoc.nPed = pConhecimentoNF.numeropedido.Trim();
            }
            if (pConhecimentoNF.modelo != null)
            {
                infDoc.mod = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TModNF>(pConhecimentoNF.modelo);
            }
            infDoc.serie = pConhecimentoNF.serienotafiscal;
            infDoc.nDoc = pConhecimentoNF.numeronotafiscal.ToString();
            infDoc.dEmi = pConhecimentoNF.dtemissao != null ? pConhecimentoNF.dtemissao.Value.ToString("yyyy-MM-dd") : dtFilial.ToString("yyyy-MM-dd");

            if (pConhecimentoNF.valorbasecalculoicms != null)
            {
                infDoc.vBC = pConhecimentoNF.valorbasecalculoicms.Value.ToXmlValue();
            }
            if (pConhecimentoNF.valoricms != null)
            {
                infDoc.vICMS = pConhecimentoNF.valoricms.Value.ToXmlValue();
            }
            if (pConhecimentoNF.valorbasecalculoicmssubstituicaotributaria != null)
            {
                infDoc.vBCST = pConhecimentoNF.valorbasecalculoicmssubstituicaotributaria.Value.ToXmlValue();
            }
            if (pConhecimentoNF.valoricmssubstituicaotributaria != null)
            {
                infDoc.vST = pConhecimentoNF.valoricmssubstituicaotributaria.Value.ToXmlValue();
            }
            if (pConhecimentoNF.valorproduto != null)
            {
                infDoc.vProd = pConhecimentoNF.valorproduto.Value.ToXmlValue();
            }
            if (pConhecimentoNF.valormercadoria != null)
            {
                infDoc.vNF = pConhecimentoNF.valormercadoria.Value.ToXmlValue();
            }
            if (pConhecimentoNF.peso != null)
            {
                // Weight is formatted with three decimals and the invariant culture, so 12.5
                // becomes "12.500" whatever the thread culture.
                infDoc.nPeso = pConhecimentoNF.peso.Value.ToString("0.000", CultureInfo.InvariantCulture);
            }
            // A null naturezaoperacao falls back to 5102.
            infDoc.nCFOP = (pConhecimentoNF.naturezaoperacao ?? 5102).ToString();

            infDoc.Items = null;

            return infDoc;
        }

        /// <summary>
        /// An electronic note is referenced by its access key only; the key is guaranteed non-empty
        /// by the check in RetornaInfCTeNormInfDoc.
        /// </summary>
        private TCTeInfCteInfCTeNormInfDocInfNFe RetornaInfCTeNormInfDocInfNFe(conhecimento_notafiscal pConhecimentoNF)
        {
            return new TCTeInfCteInfCTeNormInfDocInfNFe()
            {
                chave = pConhecimentoNF.chaveacessonfe,

                Items = null
            };
        }

        /// <summary>
        /// Builds the reference for other document types (models 00, 10 and 99), mapping the model
        /// to tpDoc. The emission date falls back to dtFilial, as in the paper-note builder.
        /// </summary>
        private TCTeInfCteInfCTeNormInfDocInfOutros RetornaInfCTeNormInfDocInfOutros(conhecimento_notafiscal pConhecimentoNF)
        {
            TCTeInfCteInfCTeNormInfDocInfOutros infDoc = new TCTeInfCteInfCTeNormInfDocInfOutros();

            infDoc.nDoc = pConhecimentoNF.numeronotafiscal.ToString();
            if (pConhecimentoNF.modelo != null)
            {
                infDoc.tpDoc = DrateVio.Virtual.OpenAccess.EnumHelper.EnumValueOf<TCTeInfCteInfCTeNormInfDocInfOutrosTpDoc>(pConhecimentoNF.modelo);
            }
            infDoc.dEmi = pConhecimentoNF.dtemissao != null ? pConhecimentoNF.dtemissao.Value.ToString("yyyy-MM-dd") : dtFilial.ToString("yyyy-MM-dd");

            // vDocFisc is written only for a non-null, non-zero product value, so a zero-value
            // document leaves the element out.
            if (pConhecimentoNF.valorproduto != null && pConhecimentoNF.valorproduto != 0)
                infDoc.vDocFisc = pConhecimentoNF.valorproduto.Value.ToXmlValue();

            if (pConhecimentoNF.modelo != null && pConhecimentoNF.modelo != "99")
            {
                pConhecimentoNF.descricaooutros = pConhecimentoNF.descricaooutros;
            }

            infDoc.Items = null;

            return infDoc;
        }

        /// <summary>
        /// Reads duplicatas as a JSON array of Generico, one installment per entry: nome becomes
        /// nDup, valornumerico becomes vDup and valordatahora becomes dVenc in yyyy-MM-dd. fat
        /// stays null. The result is null when the column is empty or the array is empty.
        /// </summary>
        private TCTeInfCteInfCTeNormCobr RetornaInfCTeNormCobr(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCteInfCTeNormCobr retorno = null;

            if (!string.IsNullOrEmpty(pCTeEnvio.duplicatas))
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                List<Generico> Generico = js.Deserialize<List<Generico>>(pCTeEnvio.duplicatas);
                foreach (var genericos in Generico)
                {
                    if (retorno == null)
                    {
                        retorno = new TCTeInfCteInfCTeNormCobr();
                        retorno.fat = null;
                    }

                    TCTeInfCteInfCTeNormCobrDup dupricatas = new TCTeInfCteInfCTeNormCobrDup();
                    dupricatas.nDup = genericos.nome;
                    // Every entry needs both valornumerico and valordatahora; a missing one throws
                    // InvalidOperationException through .Value.
                    dupricatas.vDup = genericos.valornumerico.Value.ToXmlValue();
                    dupricatas.dVenc = genericos.valordatahora.Value.ToString("yyyy-MM-dd");

                    retorno.dup.Add(dupricatas);
                }
            }

            return retorno;
        }

        /// <summary>
        /// Called only for globalized CT-es. Even then, the group is emitted only when
        /// observacoescteglobalizado has text.
        /// </summary>
        private TCTeInfCteInfCTeNormInfGlobalizado RetornaInfCTeNormInfGlobalizado(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            if (!string.IsNullOrEmpty(pCTeEnvio.observacoescteglobalizado))
            {
                return new TCTeInfCteInfCTeNormInfGlobalizado
                {
                    xObs = pCTeEnvio.observacoescteglobalizado,
                };
            }
            else
            {

                return null;
            }
        }

        /// <summary>
        /// Wraps the serialized modal element with versaoModal fixed to "4.00". Any may be null
        /// when the modal is not supported or fails validation.
        /// </summary>
        private TCTeInfCteInfCTeNormInfModal RetornaInfCTeNormInfModal(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            return new TCTeInfCteInfCTeNormInfModal()
            {
                versaoModal = "4.00",
                Any = GerarXmlModal(pCTeEnvio)
            };
        }

        /// <summary>
        /// Only tipofretemodal "01" (road) and "06" (multimodal) produce an element; any other code
        /// returns null. Each modal object is serialized to text and parsed again, so that its root
        /// XmlElement can go into the Any slot.
        /// </summary>
        private XmlElement GerarXmlModal(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            if (pCTeEnvio.tipofretemodal == "01")
            {
                XmlModal modal = new XmlModal();
                rodo rodo = modal.RetornaModalRodoviario(pCTeEnvio);

                // The road builder's messages are appended before validation, so they appear ahead
                // of ValidarModal's messages. When validation fails, the modal element is null but
                // the CT-e is still built.
                this.Mensagens.AddRange(modal.Mensagens);
                if (ValidarModal(pCTeEnvio, rodo) == true)
                {
                    string modalRodo = rodo.Serialize();
                    XmlDocument modeRodoxml = new XmlDocument();
                    modeRodoxml.LoadXml(modalRodo);
                    return modeRodoxml.DocumentElement;
                }
                else return null;
            }
            else if (pCTeEnvio.tipofretemodal == "06")
            {
                // The multimodal object is not passed through ValidarModal; only its builder's
                // messages are collected, and a null object gives no element.
                XmlMultiModal multimodalmodal = new XmlMultiModal();
                multimodal multimodal = multimodalmodal.RetornaMultiModal(pCTeEnvio);
                this.Mensagens.AddRange(multimodalmodal.Mensagens);
                if (multimodal != null)
                {
                    string modalMulti = multimodal.Serialize();
                    XmlDocument modeMultiXml = new XmlDocument();
                    modeMultiXml.LoadXml(modalMulti);
                    return modeMultiXml.DocumentElement;
                }
                else return null;
            }

            return null;
        }

        /// <summary>
        /// Used when tiposervico is 4. It looks for the previous-document row with sequencia 1 and
        /// returns a one-item list holding that row's access key. Other rows are ignored, and if
        /// several rows have sequencia 1, Find takes the first. Without such a row the result is
        /// null.
        /// </summary>
        private List<TCTeInfCteInfCTeNormInfCTeMultimodal> RetornaInfCTeNormInfServVinc(Repositorio.DAL.Contexto.Transacao pTransacao, LogIncluir plog, fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            List<conhecimento_documentoanterior> ListadocumentoAnterior = null;
            using (conhecimento_documentoanteriorRepositorio documentoAnteriorRepositorio = new conhecimento_documentoanteriorRepositorio(pTransacao.getContext()))
            {
                ListadocumentoAnterior = documentoAnteriorRepositorio.Get(x => x.grupo == pCTeEnvio.grupo && x.empresa == pCTeEnvio.empresa
                                                            && x.filial == pCTeEnvio.filial && x.unidade == pCTeEnvio.unidade && x.diferenciadornumero == pCTeEnvio.diferenciadornumero
                                                            && x.serie == pCTeEnvio.serie && x.numero == pCTeEnvio.numero).ToList();
            }
            if (ListadocumentoAnterior.Exists(x => x.sequencia == 1))
            {
                List<TCTeInfCteInfCTeNormInfCTeMultimodal> listaTeInfCteInfCTeNormInfCTeMultimodals = new List<TCTeInfCteInfCTeNormInfCTeMultimodal>();
                listaTeInfCteInfCTeNormInfCTeMultimodals.Add(new TCTeInfCteInfCTeNormInfCTeMultimodal
                {
                    chCTeMultimodal = ListadocumentoAnterior.Find(x => x.sequencia == 1).chaveacesso
                });
                return listaTeInfCteInfCTeNormInfCTeMultimodals;
            }

            return null;
        }

        #endregion

        #region Monta infCte/Receb

        /// <summary>
        /// Builds the receiver (recebedor) group only when its document is filled, tagged CNPJ for
        /// 14 characters and CPF otherwise, with the recebedor address columns.
        /// </summary>
        private TCTeInfCteReceb RetornaInfCteReceb(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            if (!string.IsNullOrEmpty(pCTeEnvio.cnpjcpfcodigorecebedor))
            {
                return new TCTeInfCteReceb
                {
                    Item = pCTeEnvio.cnpjcpfcodigorecebedor,
                    ItemElementName = pCTeEnvio.cnpjcpfcodigorecebedor.Length == 14 ? ItemChoiceType3.CNPJ : ItemChoiceType3.CPF,
                    IE = pCTeEnvio.inscricaoestadualrecebedor,
                    xNome = pCTeEnvio.razaosocialrecebedor,
                    fone = pCTeEnvio.fonerecebedor,
                    enderReceb = RetornaEnderecoGenerico(pCTeEnvio, TipoPessoaCTe.Recebedor),
                    email = pCTeEnvio.emailrecebedor
                };
            }

            return null;
        }

        #endregion

        #region Monta infCte/Rem

        /// <summary>
        /// Builds the sender (remetente) group only when its document is filled; unlike the shipper
        /// and receiver, it also carries the trade name from nomefantasiaremetente.
        /// </summary>
        private TCTeInfCteRem RetornaInfCteRem(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            if (!string.IsNullOrEmpty(pCTeEnvio.cnpjcpfcodigoremetente))
            {
                return new TCTeInfCteRem
                {
                    Item = pCTeEnvio.cnpjcpfcodigoremetente,
                    ItemElementName = pCTeEnvio.cnpjcpfcodigoremetente.Length == 14 ? ItemChoiceType1.CNPJ : ItemChoiceType1.CPF,
                    IE = pCTeEnvio.inscricaoestadualremetente,
                    xNome = pCTeEnvio.razaosocialremetente,
                    xFant = pCTeEnvio.nomefantasiaremetente,
                    fone = pCTeEnvio.foneremetente,
                    enderReme = RetornaEnderecoGenerico(pCTeEnvio, TipoPessoaCTe.Remetente),
                    email = pCTeEnvio.emailremetente
                };
            }

            return null;
        }

        #endregion       

        #region Monta InfCTeSupl

        /// <summary>
        /// infCTeSupl exists only when the row already carries QR code text; nothing is generated
        /// here.
        /// </summary>
        private TCTeInfCTeSupl RetornaInfCteSupl(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            TCTeInfCTeSupl plat = null;
            if (!string.IsNullOrEmpty(pCTeEnvio.qrcodecte))
            {
                plat = new TCTeInfCTeSupl();
                plat.qrCodCTe = pCTeEnvio.qrcodecte;
            }
            return plat;
        }

        #endregion

        #region Monta InfCteVPrest

        /// <summary>
        /// Totals are formatted through ToXmlValue(2). valortotalprestacao and valorareceber must
        /// be non-null, and the component list is never null.
        /// </summary>
        private TCTeInfCteVPrest RetornaInfCteVPrest(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            return new TCTeInfCteVPrest
            {
                vTPrest = pCTeEnvio.valortotalprestacao.Value.ToXmlValue(2),
                vRec = pCTeEnvio.valorareceber.Value.ToXmlValue(2),
                Comp = RetornaVPrestComp(pCTeEnvio),
            };
        }

        /// <summary>
        /// Components come first from the taxas JSON, one per entry, with valor copied as stored
        /// and not reformatted. Then up to four formula values are added, each only when greater
        /// than zero. Example: two taxa entries, valorfreteformulaa 10 and valorfreteformulab 0
        /// give three components.
        /// </summary>
        private List<TCTeInfCteVPrestComp> RetornaVPrestComp(fnc_documentoeletronicolote_retornar_cte400 pCTeEnvio)
        {
            List<TCTeInfCteVPrestComp> listaComp = new List<TCTeInfCteVPrestComp>();
            if (!string.IsNullOrEmpty(pCTeEnvio.taxas))
            {
                JavaScriptSerializer js = new JavaScriptSerializer();
                List<Generico> Generico = js.Deserialize<List<Generico>>(pCTeEnvio.taxas);

                foreach (var taxa in Generico)
                {
                    TCTeInfCteVPrestComp taxaPrest = new TCTeInfCteVPrestComp();
                    taxaPrest.xNome = taxa.nome;
                    taxaPrest.vComp = taxa.valor;

                    listaComp.Add(taxaPrest);
                }
            }

            if (pCTeEnvio.valorfreteformulaa > 0)
            {
                listaComp.Add(new TCTeInfCteVPrestComp
                {
                    xNome = pCTeEnvio.nomevalorfreteformulaa,
                    vComp = pCTeEnvio.valorfreteformulaa.Value.ToXmlValue()
                });
            }

            if (pCTeEnvio.valorfreteformulab > 0)
            {
                listaComp.Add(new TCTeInfCteVPrestComp
                {
                    xNome = pCTeEnvio.nomevalorfreteformulab,
                    vComp = pCTeEnvio.valorfreteformulab.Value.ToXmlValue()
                });
            }

            if (pCTeEnvio.valorfreteformulac > 0)
            {
                listaComp.Add(new TCTeInfCteVPrestComp
                {
                    xNome = pCTeEnvio.nomevalorfreteformulac,
                    vComp = pCTeEnvio.valorfreteformulac.Value.ToXmlValue()
                });
            }

            if (pCTeEnvio.valorfreteformulad > 0)
            {
                listaComp.Add(new TCTeInfCteVPrestComp
                {
                    xNome = pCTeEnvio.nomevalorfreteformulad,
                    vComp = pCTeEnvio.valorfreteformulad.Value.ToXmlValue()
                });
            }

            return listaComp;
        }

        #endregion

        #endregion

        #endregion

        #endregion
    }
}
