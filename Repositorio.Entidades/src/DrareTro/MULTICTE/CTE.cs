/*
 * Describes, as XmlSerializer-bound classes, parts of a CTe message: its start and end localities,
 * its drivers with their address and carrier, the carrier's certificate, and a holder for order
 * protocol numbers. No type holds logic: each property reads and writes one private backing field.
 * What a maintainer must keep in step is the XML shape that the attributes set, namely element
 * names, namespaces and nullability. Data links only by nesting: CTeMotoristas wraps a Motorista,
 * which points to a MotoristaEndereco and a MotoristaTransportador, and the transporter points to
 * a Certificado. Members typed as object take whatever the serializer builds for their element, so
 * callers must check the runtime type before use.
 */
namespace Repositorio.Entidades.DrareTro.MULTICTE {
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.WebService.CTe")]
    public partial class CTeLocalidadeFimPrestacao {
        /// <summary>
        /// The end and start localities share this shape. Every element here is qualified with the
        /// Dominio.ObjetosDeValor namespace, although the type itself sits in the WebService.CTe
        /// namespace. An incoming element that carries the type's namespace instead does not bind,
        /// and the member keeps its default. The bool behind Atualizar is false when its element is
        /// absent.
        /// </summary>
        private bool atualizarField;
        /// <summary>
        /// Unsigned, so negative or fractional text in the Codigo element makes deserialization
        /// throw rather than store a value. An absent element leaves 0.
        /// </summary>
        private uint codigoField;
        /// <summary>
        /// Typed as object. On reading, an xsi:nil element yields null, an element whose xsi:type
        /// names a known type yields that type's value, and untyped content arrives as an XmlNode
        /// array.
        /// </summary>
        private object codigoDocumentoField;
        /// <summary>
        /// CodigoIntegracao and Descricao are plain strings with no nullability flag, so a null
        /// value drops their element on writing.
        /// </summary>
        private string codigoIntegracaoField;
        private string descricaoField;
        /// <summary>
        /// Another unsigned value. An absent IBGE element leaves 0, which cannot be told apart from
        /// a 0 that was actually sent.
        /// </summary>
        private uint iBGEField;
        /// <summary>
        /// Reference to the country type. When null, the Pais element is left out on writing,
        /// because its attribute does not set IsNullable.
        /// </summary>
        private Pais paisField;
        /// <summary>
        /// Object-typed like CodigoDocumento, with the same runtime-type rules on reading.
        /// </summary>
        private object regiaoField;
        /// <summary>
        /// Kept as free text with no length or case check, so whatever the element holds is stored
        /// as is.
        /// </summary>
        private string siglaUFField;

        /// <summary>
        /// Value-type members such as this bool are always written, so a false value is emitted as
        /// an element rather than omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public bool Atualizar {
            get {
                return this.atualizarField;
            }
            set {
                this.atualizarField = value;
            }
        }
        
        /// <summary>
        /// Text above 4294967295 or below zero cannot fit a uint, so reading such a Codigo throws
        /// instead of truncating.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public uint Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <summary>
        /// IsNullable makes a null value come out as an empty element marked xsi:nil="true" instead
        /// of being skipped, so this element appears in every serialized instance.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor", IsNullable=true)]
        public object CodigoDocumento {
            get {
                return this.codigoDocumentoField;
            }
            set {
                this.codigoDocumentoField = value;
            }
        }
        
        /// <summary>
        /// Without IsNullable, a null string is omitted entirely, while an empty string is written
        /// as an empty element; a reader sees the two cases differently.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public string CodigoIntegracao {
            get {
                return this.codigoIntegracaoField;
            }
            set {
                this.codigoIntegracaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        /// <summary>
        /// The namespace must match exactly for the value to be read; otherwise IBGE stays 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public uint IBGE {
            get {
                return this.iBGEField;
            }
            set {
                this.iBGEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public Pais Pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
        
        /// <summary>
        /// Nil-able like CodigoDocumento, so null is sent as an xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor", IsNullable=true)]
        public object Regiao {
            get {
                return this.regiaoField;
            }
            set {
                this.regiaoField = value;
            }
        }
        
        /// <summary>
        /// SiglaUF is a plain string element, so casing and whitespace pass through unchanged on
        /// both reading and writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public string SiglaUF {
            get {
                return this.siglaUFField;
            }
            set {
                this.siglaUFField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.WebService.CTe")]
    public partial class CTeLocalidadeInicioPrestacao {
        /// <summary>
        /// Field for field the same as CTeLocalidadeFimPrestacao, with identical element names and
        /// namespaces. The two are separate classes with no shared base, so a value of one cannot
        /// be assigned to the other and must be mapped member by member.
        /// </summary>
        private bool atualizarField;
        /// <summary>
        /// Unsigned, with the same overflow and absent-element rules as the end locality's Codigo.
        /// </summary>
        private uint codigoField;
        private object codigoDocumentoField;
        private string codigoIntegracaoField;
        private string descricaoField;
        private uint iBGEField;
        private Pais paisField;
        private object regiaoField;
        private string siglaUFField;
        
        /// <summary>
        /// A false Atualizar is still written as an element, since bool members are never skipped.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public bool Atualizar {
            get {
                return this.atualizarField;
            }
            set {
                this.atualizarField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public uint Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <summary>
        /// Null is written as an xsi:nil element here because of IsNullable.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor", IsNullable=true)]
        public object CodigoDocumento {
            get {
                return this.codigoDocumentoField;
            }
            set {
                this.codigoDocumentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public string CodigoIntegracao {
            get {
                return this.codigoIntegracaoField;
            }
            set {
                this.codigoIntegracaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public string Descricao {
            get {
                return this.descricaoField;
            }
            set {
                this.descricaoField = value;
            }
        }
        
        /// <summary>
        /// An absent IBGE element leaves 0.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public uint IBGE {
            get {
                return this.iBGEField;
            }
            set {
                this.iBGEField = value;
            }
        }
        
        /// <summary>
        /// Omitted from the output when null.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public Pais Pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor", IsNullable=true)]
        public object Regiao {
            get {
                return this.regiaoField;
            }
            set {
                this.regiaoField = value;
            }
        }
        
        /// <summary>
        /// Free text, stored exactly as read.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor")]
        public string SiglaUF {
            get {
                return this.siglaUFField;
            }
            set {
                this.siglaUFField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.WebService.CTe")]
    public partial class CTeMotoristas {
        /// <summary>
        /// Wrapper with a single Motorista member, so each instance carries at most one driver.
        /// </summary>
        private Motorista motoristaField;
        
        /// <summary>
        /// The element is qualified with the Embarcador.Carga namespace. That matches the Motorista
        /// class's own type namespace but not this wrapper's WebService.CTe namespace.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Carga")]
        public Motorista Motorista {
            get {
                return this.motoristaField;
            }
            set {
                this.motoristaField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Carga")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Carga", IsNullable=false)]
    public partial class Motorista {
        /// <summary>
        /// Driver record that can also be a document root in the Embarcador.Carga namespace.
        /// Members without an explicit namespace take the type's namespace. Many members are
        /// object-typed, so a consumer must expect null, a typed value or an XmlNode array.
        /// </summary>
        private object ativoField;
        /// <summary>
        /// Held as ulong, so leading zeros in the text are not kept. Element text 01234567890 reads
        /// back as 1234567890 and is written out with ten digits.
        /// </summary>
        private ulong cPFField;
        private string categoriaCNHField;
        private uint codigoField;
        private string codigoIntegracaoField;
        private object dadosBancariosField;
        /// <summary>
        /// Dates in this record are strings, not DateTime, so no format is checked on reading and
        /// the text is written back exactly as stored.
        /// </summary>
        private string dataAdmissaoField;
        private object dataEmissaoRGField;
        private string dataHabilitacaoField;
        private string dataNascimentoField;
        private object dataSuspensaoFimField;
        private object dataSuspensaoInicioField;
        private object dataValidadeGRField;
        private string dataVencimentoHabilitacaoField;
        private object emailField;
        /// <summary>
        /// Nested address, whose own members are qualified with the Embarcador.Localidade
        /// namespace.
        /// </summary>
        private MotoristaEndereco enderecoField;
        private object escolaridadeField;
        private object estadoCivilField;
        private string estadoRGField;
        /// <summary>
        /// List-like members are typed as object, so untyped list content reaches callers as an
        /// XmlNode array rather than a typed list.
        /// </summary>
        private object listaContatosField;
        private object listaDadosBancariosField;
        private object motivoBloqueioField;
        private string nomeField;
        private object numeroCartaoField;
        private string numeroHabilitacaoField;
        private string numeroPISPASEPField;
        private object orgaoEmissorRGField;
        private string rgField;
        /// <summary>
        /// Carrier linked to the driver, with its own members in the Embarcador.Pessoas namespace.
        /// </summary>
        private MotoristaTransportador transportadorField;
        private string tipoMotoristaField;
        
        /// <summary>
        /// Nil-able object, so a null Ativo is written as an xsi:nil element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
            }
        }
        
        /// <summary>
        /// No XmlElement attribute, so the element is named CPF in the Embarcador.Carga namespace.
        /// An absent element leaves 0.
        /// </summary>
        public ulong CPF {
            get {
                return this.cPFField;
            }
            set {
                this.cPFField = value;
            }
        }
        
        /// <summary>
        /// Null strings without IsNullable, such as CategoriaCNH, are omitted on writing.
        /// </summary>
        public string CategoriaCNH {
            get {
                return this.categoriaCNHField;
            }
            set {
                this.categoriaCNHField = value;
            }
        }
        
        public uint Codigo {
            get {
                return this.codigoField;
            }
            set {
                this.codigoField = value;
            }
        }
        
        /// <summary>
        /// Unlike CategoriaCNH, a null here is written as a nil element, so the element is always
        /// present.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string CodigoIntegracao {
            get {
                return this.codigoIntegracaoField;
            }
            set {
                this.codigoIntegracaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object DadosBancarios {
            get {
                return this.dadosBancariosField;
            }
            set {
                this.dadosBancariosField = value;
            }
        }
        
        /// <summary>
        /// Kept as a string. An empty string and a null stay distinct: the first is written as an
        /// empty element and the second is omitted.
        /// </summary>
        public string DataAdmissao {
            get {
                return this.dataAdmissaoField;
            }
            set {
                this.dataAdmissaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object DataEmissaoRG {
            get {
                return this.dataEmissaoRGField;
            }
            set {
                this.dataEmissaoRGField = value;
            }
        }
        
        public string DataHabilitacao {
            get {
                return this.dataHabilitacaoField;
            }
            set {
                this.dataHabilitacaoField = value;
            }
        }
        
        public string DataNascimento {
            get {
                return this.dataNascimentoField;
            }
            set {
                this.dataNascimentoField = value;
            }
        }
        
        /// <summary>
        /// Start and end of the suspension are both object-typed and nil-able. Their date form is
        /// whatever the element's xsi:type gives, or raw nodes when it has none.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object DataSuspensaoFim {
            get {
                return this.dataSuspensaoFimField;
            }
            set {
                this.dataSuspensaoFimField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object DataSuspensaoInicio {
            get {
                return this.dataSuspensaoInicioField;
            }
            set {
                this.dataSuspensaoInicioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object DataValidadeGR {
            get {
                return this.dataValidadeGRField;
            }
            set {
                this.dataValidadeGRField = value;
            }
        }
        
        /// <summary>
        /// No parsing happens here, so comparing this with another date requires the caller to
        /// convert the text first.
        /// </summary>
        public string DataVencimentoHabilitacao {
            get {
                return this.dataVencimentoHabilitacaoField;
            }
            set {
                this.dataVencimentoHabilitacaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
        
        /// <summary>
        /// Without IsNullable, a null address drops the Endereco element on writing.
        /// </summary>
        public MotoristaEndereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object Escolaridade {
            get {
                return this.escolaridadeField;
            }
            set {
                this.escolaridadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object EstadoCivil {
            get {
                return this.estadoCivilField;
            }
            set {
                this.estadoCivilField = value;
            }
        }
        
        public string EstadoRG {
            get {
                return this.estadoRGField;
            }
            set {
                this.estadoRGField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object ListaContatos {
            get {
                return this.listaContatosField;
            }
            set {
                this.listaContatosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object ListaDadosBancarios {
            get {
                return this.listaDadosBancariosField;
            }
            set {
                this.listaDadosBancariosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object MotivoBloqueio {
            get {
                return this.motivoBloqueioField;
            }
            set {
                this.motivoBloqueioField = value;
            }
        }
        
        /// <summary>
        /// Plain string element with no length check.
        /// </summary>
        public string Nome {
            get {
                return this.nomeField;
            }
            set {
                this.nomeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object NumeroCartao {
            get {
                return this.numeroCartaoField;
            }
            set {
                this.numeroCartaoField = value;
            }
        }
        
        public string NumeroHabilitacao {
            get {
                return this.numeroHabilitacaoField;
            }
            set {
                this.numeroHabilitacaoField = value;
            }
        }
        
        public string NumeroPISPASEP {
            get {
                return this.numeroPISPASEPField;
            }
            set {
                this.numeroPISPASEPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public object OrgaoEmissorRG {
            get {
                return this.orgaoEmissorRGField;
            }
            set {
                this.orgaoEmissorRGField = value;
            }
        }
        
        /// <summary>
        /// RG is kept as text, so leading zeros and separators survive, unlike CPF.
        /// </summary>
        public string RG {
            get {
                return this.rgField;
            }
            set {
                this.rgField = value;
            }
        }
        
        /// <summary>
        /// Omitted on writing when null.
        /// </summary>
        public MotoristaTransportador Transportador {
            get {
                return this.transportadorField;
            }
            set {
                this.transportadorField = value;
            }
        }
        
        /// <summary>
        /// The property name starts in lower case and no ElementName is given, so the element is
        /// named tipoMotorista. XML names are case-sensitive, so an incoming TipoMotorista element
        /// does not bind and the field stays null.
        /// </summary>
        public string tipoMotorista {
            get {
                return this.tipoMotoristaField;
            }
            set {
                this.tipoMotoristaField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Carga")]
    public partial class MotoristaEndereco {
        /// <summary>
        /// Driver address whose elements are all qualified with the Embarcador.Localidade
        /// namespace, while the type itself is declared in Embarcador.Carga. Most members are
        /// nil-able, so their nulls appear as xsi:nil elements. Bairro, CEP, Logradouro, Numero and
        /// Telefone are not nil-able, so their nulls are omitted.
        /// </summary>
        private string bairroField;
        private string cEPField;
        private string cEPSemFormatoField;
        /// <summary>
        /// Reference to the city type, written as a nil element when null.
        /// </summary>
        private Cidade cidadeField;
        private string codigoIntegracaoField;
        private object codigoTelefonicoPaisField;
        private string complementoField;
        private object dDDTelefoneField;
        private object dadosComplementaresField;
        private object enderecoConcatenadoField;
        private string inscricaoEstadualField;
        /// <summary>
        /// Coordinates are object-typed, so a number sent without xsi:type is read as an XmlNode
        /// array, not as a numeric value.
        /// </summary>
        private object latitudeField;
        private string logradouroField;
        private object longitudeField;
        private string numeroField;
        private string telefoneField;
        private object telefone2Field;
        private object ufField;
        
        /// <summary>
        /// The attribute gives a namespace but no IsNullable, so a null Bairro drops the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidade")]
        public string Bairro {
            get {
                return this.bairroField;
            }
            set {
                this.bairroField = value;
            }
        }
        
        /// <summary>
        /// The namespace is written as two literals joined with +. The compiler folds them into one
        /// constant equal to the Localidade namespace of the other members.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e")]
        public string CEP {
            get {
                return this.cEPField;
            }
            set {
                this.cEPField = value;
            }
        }
        
        /// <summary>
        /// A nil-able second form of the postal code, stored separately from CEP; nothing here
        /// keeps the two in step.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public string CEPSemFormato {
            get {
                return this.cEPSemFormatoField;
            }
            set {
                this.cEPSemFormatoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public Cidade Cidade {
            get {
                return this.cidadeField;
            }
            set {
                this.cidadeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public string CodigoIntegracao {
            get {
                return this.codigoIntegracaoField;
            }
            set {
                this.codigoIntegracaoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object CodigoTelefonicoPais {
            get {
                return this.codigoTelefonicoPaisField;
            }
            set {
                this.codigoTelefonicoPaisField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public string Complemento {
            get {
                return this.complementoField;
            }
            set {
                this.complementoField = value;
            }
        }
        
        /// <summary>
        /// Object-typed area code. It receives null for a nil element, or whatever runtime type the
        /// serializer builds.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object DDDTelefone {
            get {
                return this.dDDTelefoneField;
            }
            set {
                this.dDDTelefoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object DadosComplementares {
            get {
                return this.dadosComplementaresField;
            }
            set {
                this.dadosComplementaresField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object EnderecoConcatenado {
            get {
                return this.enderecoConcatenadoField;
            }
            set {
                this.enderecoConcatenadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public string InscricaoEstadual {
            get {
                return this.inscricaoEstadualField;
            }
            set {
                this.inscricaoEstadualField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
            }
        }
        
        /// <summary>
        /// Not nil-able, so a null Logradouro is omitted on writing.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e")]
        public string Logradouro {
            get {
                return this.logradouroField;
            }
            set {
                this.logradouroField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e")]
        public string Numero {
            get {
                return this.numeroField;
            }
            set {
                this.numeroField = value;
            }
        }
        
        /// <summary>
        /// Telefone is a non-nil-able string, while Telefone2 is object-typed and nil-able, so the
        /// two phone numbers come back in different forms.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e")]
        public string Telefone {
            get {
                return this.telefoneField;
            }
            set {
                this.telefoneField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object Telefone2 {
            get {
                return this.telefone2Field;
            }
            set {
                this.telefone2Field = value;
            }
        }
        
        /// <summary>
        /// UF is object-typed here, unlike SiglaUF in the locality types, which is a string.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Localidad" +
            "e", IsNullable=true)]
        public object UF {
            get {
                return this.ufField;
            }
            set {
                this.ufField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Carga")]
    public partial class MotoristaTransportador {
        /// <summary>
        /// Carrier record nested in Motorista, with every element qualified with the
        /// Embarcador.Pessoas namespace. Its int, uint, ulong and bool members are value types, so
        /// they are always written and default to 0 or false when absent.
        /// </summary>
        private int atividadeField;
        private object ativoField;
        /// <summary>
        /// A ulong is wide enough for a fourteen-digit number. As with CPF, leading zeros in the
        /// text are lost on reading.
        /// </summary>
        private ulong cNPJField;
        /// <summary>
        /// Certificate details, omitted on writing when null since IsNullable is not set.
        /// </summary>
        private Certificado certificadoField;
        private object codigoDocumentoField;
        private string codigoIntegracaoField;
        private object dadosBancariosField;
        private string emailsField;
        private bool emissaoDocumentosForaDoSistemaField;
        private Endereco enderecoField;
        /// <summary>
        /// A uint tops out at 4294967295, so an IE element with a larger value makes
        /// deserialization throw. An absent element leaves 0.
        /// </summary>
        private uint ieField;
        /// <summary>
        /// InscricaoMunicipal shares IE's unsigned range and its absent-element default.
        /// </summary>
        private uint inscricaoMunicipalField;
        private object inscricaoSTField;
        private bool liberacaoParaPagamentoAutomaticoField;
        private string nomeFantasiaField;
        private string rNTRCField;
        private string razaoSocialField;
        private string regimeTributarioField;
        private bool simplesNacionalField;
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public int Atividade {
            get {
                return this.atividadeField;
            }
            set {
                this.atividadeField = value;
            }
        }
        
        /// <summary>
        /// Nil-able object, as Ativo is on Motorista.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas", IsNullable=true)]
        public object Ativo {
            get {
                return this.ativoField;
            }
            set {
                this.ativoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public ulong CNPJ {
            get {
                return this.cNPJField;
            }
            set {
                this.cNPJField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public Certificado Certificado {
            get {
                return this.certificadoField;
            }
            set {
                this.certificadoField = value;
            }
        }
        
        /// <summary>
        /// Object-typed but not nil-able, so a null CodigoDocumento is left out. The locality types
        /// instead write the same member as nil.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public object CodigoDocumento {
            get {
                return this.codigoDocumentoField;
            }
            set {
                this.codigoDocumentoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public string CodigoIntegracao {
            get {
                return this.codigoIntegracaoField;
            }
            set {
                this.codigoIntegracaoField = value;
            }
        }
        
        /// <summary>
        /// The namespace literal is joined with an empty string, giving the same Embarcador.Pessoas
        /// value as the other members.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas" +
            "", IsNullable=true)]
        public object DadosBancarios {
            get {
                return this.dadosBancariosField;
            }
            set {
                this.dadosBancariosField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public string Emails {
            get {
                return this.emailsField;
            }
            set {
                this.emailsField = value;
            }
        }
        
        /// <summary>
        /// Bool members like this are written even when false, so a receiver always gets an
        /// explicit value.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public bool EmissaoDocumentosForaDoSistema {
            get {
                return this.emissaoDocumentosForaDoSistemaField;
            }
            set {
                this.emissaoDocumentosForaDoSistemaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public Endereco Endereco {
            get {
                return this.enderecoField;
            }
            set {
                this.enderecoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public uint IE {
            get {
                return this.ieField;
            }
            set {
                this.ieField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public uint InscricaoMunicipal {
            get {
                return this.inscricaoMunicipalField;
            }
            set {
                this.inscricaoMunicipalField = value;
            }
        }
        
        /// <summary>
        /// Object-typed and not nil-able, so null drops the element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public object InscricaoST {
            get {
                return this.inscricaoSTField;
            }
            set {
                this.inscricaoSTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public bool LiberacaoParaPagamentoAutomatico {
            get {
                return this.liberacaoParaPagamentoAutomaticoField;
            }
            set {
                this.liberacaoParaPagamentoAutomaticoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public string NomeFantasia {
            get {
                return this.nomeFantasiaField;
            }
            set {
                this.nomeFantasiaField = value;
            }
        }
        
        /// <summary>
        /// RNTRC is the only string member here with IsNullable. A null RNTRC is sent as a nil
        /// element, while the other null strings are omitted.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas", IsNullable=true)]
        public string RNTRC {
            get {
                return this.rNTRCField;
            }
            set {
                this.rNTRCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public string RazaoSocial {
            get {
                return this.razaoSocialField;
            }
            set {
                this.razaoSocialField = value;
            }
        }
        
        /// <summary>
        /// RegimeTributario is free text; no set of allowed values is enforced here.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public string RegimeTributario {
            get {
                return this.regimeTributarioField;
            }
            set {
                this.regimeTributarioField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
        public bool SimplesNacional {
            get {
                return this.simplesNacionalField;
            }
            set {
                this.simplesNacionalField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.Embarcador.Pessoas", IsNullable=false)]
    public partial class Certificado {
        /// <summary>
        /// Certificate validity data that can also be its own document root in the
        /// Embarcador.Pessoas namespace. Nothing ties CertificadoAtivo to the dates, so an instance
        /// can hold an active flag outside the DataInicio to DataFim range.
        /// </summary>
        private bool certificadoAtivoField;
        /// <summary>
        /// DateTime values are read as xs:dateTime. Text that cannot be parsed makes
        /// deserialization throw, and an absent element leaves DateTime.MinValue.
        /// </summary>
        private System.DateTime dataFimField;
        private System.DateTime dataInicioField;
        
        public bool CertificadoAtivo {
            get {
                return this.certificadoAtivoField;
            }
            set {
                this.certificadoAtivoField = value;
            }
        }
        
        /// <summary>
        /// On writing, the DateTime's Kind decides the suffix: Utc adds Z, Local adds an offset,
        /// and Unspecified adds neither.
        /// </summary>
        public System.DateTime DataFim {
            get {
                return this.dataFimField;
            }
            set {
                this.dataFimField = value;
            }
        }
        
        public System.DateTime DataInicio {
            get {
                return this.dataInicioField;
            }
            set {
                this.dataInicioField = value;
            }
        }
    }
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.datacontract.org/2004/07/Dominio.ObjetosDeValor.WebService.CTe")]
    public partial class CTeProtocolosDePedidos {
        /// <summary>
        /// Holds one long bound to an element named int. The @ prefix lets the C# keyword serve as
        /// the property name, and the serializer uses the name without the @.
        /// </summary>
        private long intField;
        
        /// <summary>
        /// The Arrays namespace is the one data contract XML uses for items of primitive arrays, so
        /// this element matches one such item. Text outside the long range makes reading throw.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://schemas.microsoft.com/2003/10/Serialization/Arrays")]
        public long @int {
            get {
                return this.intField;
            }
            set {
                this.intField = value;
            }
        }
    }
}
