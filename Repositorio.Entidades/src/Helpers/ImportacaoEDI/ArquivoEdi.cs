/*
 * Builds an EDI import in memory. An ArquivoEdi holds RegistroEDI records, and each record is a
 * table name with a list of named, typed CampoEDI values. Records get dotted keys: a parent key, a
 * dot, then a three-digit segment. nextPK and nextFK supply the parts for the next record's key.
 * addCampo merges a field into a record by replacing it, adding to it or subtracting from it, and
 * reports failures through its returned string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using static Repositorio.Entidades.Helpers.Enums.EdiImportacao;

namespace Repositorio.Entidades.Helpers.ImportacaoEDI
{
    public class ArquivoEdi
    {
        public ArquivoEdi()
        {
            // Starts with an empty record list so records can be added without a null check.
            registros = new List<RegistroEDI>();
        }
        /// <summary>
        ///    Caso não seja informado automaticamente ele pressupões que é um novo arquivo.
        /// </summary>
        public string nomeArquivo { get; set; }

        /// <summary>
        ///    Caso não seja informado automaticamente ele pressupões que é um novo arquivo.
        /// </summary>
        public long? idArquivoEdiImportado { get; set; }
        public List<RegistroEDI> registros { get; set; }
    }

    public class CampoEDI
    {
        public string campo { get; set; }
        public object valor { get; set; }
        public TipoCampo tipo { get; set; }
        public string tabelaOrigem { get; set; }    
        public string colunaOrigem { get; set; }    
        public int ordem { get; set; }
    }

    public class RegistroEDI
    {
        public string pkRegistro { get; set; }
        public string fkRegistro { get; set; }
        
        public int ordem { get; set; }
        public string nomeTabela { get; set; }
        public List<CampoEDI> campos { get; set; }
        public long? idtabelaanterior { get; set; }
        public RegistroEDI(string pkRegistro, string fkRegistro, string nomeTabela, int ordem,bool gerarpkfk=true)
        {
            campos = new List<CampoEDI>();
            this.ordem = ordem;
            this.nomeTabela = nomeTabela;
            if (gerarpkfk)
            {
                this.fkRegistro = fkRegistro;
                // Builds the key as the parent key, a dot, then this segment, with an empty
                // segment defaulting to "001". For example, fk "001" with pk "002" gives
                // "001.002", and fk "" with pk "" gives "001".
                this.pkRegistro = (fkRegistro != "" ? fkRegistro + "." : "") + (pkRegistro != "" ? pkRegistro : "001");
            }
        }

        /// <summary>
        /// Leaves campos, pkRegistro and fkRegistro null; only idtabelaanterior is set.
        /// </summary>
        public RegistroEDI(long? idtabelaanterior)
        {
            this.idtabelaanterior = idtabelaanterior;
        }

        /// <summary>
        /// Returns only the incremented last segment, not the full dotted key: "001.002" gives
        /// "003", "007" gives "008" and an empty key gives "001". pkRegistro must be non-null with
        /// a numeric last segment, or Contains or int.Parse throws. D3 pads to three digits, but
        /// 999 yields "1000".
        /// </summary>
        public string nextPK()
        {
            var result = this.pkRegistro;
            var novopk = "";
            if (result.Contains("."))
            {
                var pk = result.Split('.');
                var finalpk = int.Parse(pk.Last()) + 1;
                novopk = finalpk.ToString("D3");
            }
            else
            {
                if (this.pkRegistro != "")
                    novopk = (int.Parse(this.pkRegistro) + 1).ToString("D3");
                else
                    novopk = "001";
            }
            return novopk;
        }

        /// <summary>
        /// Returns the parent key when one was set, otherwise this record's own key.
        /// </summary>
        public string nextFK()
        {
            if (this.fkRegistro != null)
                return this.fkRegistro;
            else
                return this.pkRegistro;
        }

        /// <summary>
        /// Returns an empty string on success and the exception message on any failure. Fields are
        /// matched by exact name, and only the first match is used.
        /// </summary>
        public string addCampo(CampoEDI campo, Entidades.Helpers.Enums.EdiImportacao.TipoOperacao tipoOperacao)
        {
            try
            {
                if (tipoOperacao == Entidades.Helpers.Enums.EdiImportacao.TipoOperacao.Substituir)
                {
                    if (this.campos.Where(x => x.campo == campo.campo).Count() > 0)
                        this.campos.Remove(this.campos.Where(x => x.campo == campo.campo).FirstOrDefault());

                    // The replacement is appended, so a replaced field moves to the end of the
                    // list.
                    this.campos.Add(campo);
                }
                else if (tipoOperacao == Entidades.Helpers.Enums.EdiImportacao.TipoOperacao.Somar)
                {
                    // Somar and Subtrair ignore non-numeric fields and still return an empty
                    // string.
                    if (campo.tipo == TipoCampo.Decimal || campo.tipo == TipoCampo.Inteiro)
                    {
                        if (this.campos.Where(x => x.campo == campo.campo).Count() > 0)
                        {
                            var camponovo = this.campos.Where(x => x.campo == campo.campo).FirstOrDefault();
                            // Changes the stored field in place. valor must box exactly a decimal
                            // or a long: 10.5m plus 2m stores 12.5m, while a boxed int raises
                            // InvalidCastException, whose message is returned.
                            if (camponovo.tipo == TipoCampo.Decimal && campo.tipo == TipoCampo.Decimal)
                                camponovo.valor = ((decimal)camponovo.valor + (decimal)campo.valor);
                            else if (camponovo.tipo == TipoCampo.Inteiro && campo.tipo == TipoCampo.Inteiro)
                                camponovo.valor = ((long)camponovo.valor + (long)campo.valor);
                            else
                                throw new Exception($"Tipo {camponovo.tipo.ToString()}do Campo ({camponovo.campo}) Diferente do Tipo {campo.tipo.ToString()}do Campo({campo.campo}) ");
                        }
                        else
                        {
                            this.campos.Add(campo);
                        }
                    }
                }
                else if (tipoOperacao == Entidades.Helpers.Enums.EdiImportacao.TipoOperacao.Subtrair)
                {
                    if (campo.tipo == TipoCampo.Decimal || campo.tipo == TipoCampo.Inteiro)
                    {
                        if (this.campos.Where(x => x.campo == campo.campo).Count() > 0)
                        {
                            var camponovo = this.campos.Where(x => x.campo == campo.campo).FirstOrDefault();
                            if (camponovo.tipo == TipoCampo.Decimal && campo.tipo == TipoCampo.Decimal)
                                camponovo.valor = ((decimal)camponovo.valor - (decimal)campo.valor);
                            else if (camponovo.tipo == TipoCampo.Inteiro && campo.tipo == TipoCampo.Inteiro)
                                camponovo.valor = ((long)camponovo.valor - (long)campo.valor);
                            else
                                throw new Exception($"Tipo {camponovo.tipo.ToString()}do Campo ({camponovo.campo}) Diferente do Tipo {campo.tipo.ToString()}do Campo({campo.campo}) ");
                        }
                        else
                        {
                            // With no existing field, the incoming one is added unchanged, so its
                            // value is not negated.
                            this.campos.Add(campo);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                return ex.Message;
            }

            return "";
        }
    }
}
