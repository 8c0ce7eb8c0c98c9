/*
 * Queries and updates fiscal notes in NotasFiscais for a company. ListarNotas builds a filtered
 * listing whose selection rule depends on whether NotasFiscais has a FlagEmissaoPropria column,
 * which ChecaEmissaoPropria looks up in the server catalog on every call. The listing also
 * reports, for each note, whether a matching record exists in CartaCorrecaoEletronica. The other
 * methods fetch entity or note details and set a note's CodAnexo, all through one ExecutorSql, so
 * queries with no rows return null and errors surface as ApplicationException.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using PelroRix.Modelo;

namespace PelroRix.Repositorio
{
    public class RepositorioNotas
    {
        private ExecutorSql Executor;

        /// <summary>
        /// Set at the start of each ListarNotas call and read only there, to choose the query
        /// variant.
        /// </summary>
        private bool flagEmissaoPropria;

        public RepositorioNotas()
        {
            Executor = new ExecutorSql();
        }

        /// <summary>
        /// Executa a consulta das notas de acordo com os filtros informados
        /// </summary>
        /// <param name="flGeradas"></param>
        /// <param name="ControleInicial"></param>
        /// <param name="ControleFinal"></param>
        /// <param name="EntidadeInicial"></param>
        /// <param name="EntidadeFinal"></param>
        /// <param name="NotaInicial"></param>
        /// <param name="NotaFinal"></param>
        /// <returns></returns>
        public DataTable ListarNotas(DateTime dtInicial, DateTime dtFinal, int flGeradas,
                                     int ControleInicial, int ControleFinal, 
                                     string EntidadeInicial, string EntidadeFinal, 
                                     int NotaInicial, int NotaFinal, string SerieNF, int empresa)
        {
            StringBuilder Comando = new StringBuilder();
            Dictionary<string, object> Parametros = new Dictionary<string, object>();


            //Checa se o campo FlagEmissaoPropria existe no banco de dados; se não existir, monta o comando
            //de uma maneira, se existir, de outra.
            flagEmissaoPropria = ChecaEmissaoPropria();

            // The two variants differ only in which notes qualify. Without the column, a note
            // counts when TipoControle is 2, when TipoControle is 1 and either its operation has
            // TipoMovimento 1 or its CodPedido is nonzero, or when the entity's city has CodEstado
            // 'EX'. With the column, only notes flagged FlagEmissaoPropria = 1 qualify.
            if (!flagEmissaoPropria)
            {
                Comando.AppendLine("Select NF.TipoControle, NF.CodControle, NF.NumDocumento, ");
                Comando.AppendLine("NF.DataMovimento, E.RazaoSocial, NF.ValorTotalNota, NF.CodAnexo, ");
                Comando.AppendLine("NF.ChaveAcessoNFe, NF.CodEntidade, E.Email, NF.Serie, O.TipoMovimento, ");
                Comando.AppendLine("Case When Exists(Select * from CartaCorrecaoEletronica CC ");
                Comando.AppendLine("        where CC.TipoControle = NF.TipoControle ");
                Comando.AppendLine("          and CC.CodControle  = NF.CodControle ");
                Comando.AppendLine("          and CC.Empresa      = NF.Empresa )");
                // CCeGerada comes back as the text 'true' or 'false', not as a boolean column, so
                // readers must compare or parse the string.
                Comando.AppendLine("then 'true' else 'false' end as CCeGerada ");
                Comando.AppendLine("from NotasFiscais NF ");
                Comando.AppendLine("left join Entidades E on E.Codigo = NF.CodEntidade ");
                Comando.AppendLine("left join Operacoes O on O.Codigo = NF.CodOperacao ");
                Comando.AppendLine("left join Cidades CID on CID.Codigo = E.CodCidade ");
                Comando.AppendLine("where NF.DataMovimento between @P1 and @P2 ");
                Comando.AppendLine("  and (((NF.TipoControle = 2) or (NF.TipoControle = 1 and O.TipoMovimento = 1)");
                Comando.AppendLine("         or (NF.TipoControle = 1 and NF.CodPedido <> 0))");
                Comando.AppendLine("        or (Cid.CodEstado = 'EX')) ");
                Comando.AppendLine("  and NF.Empresa = @P3 ");
                // Both variants also require a matching company, a non-empty access key and a note
                // that is not cancelled, plus inclusive BETWEEN ranges on control number, entity
                // code and document number.
                Comando.AppendLine("  and NF.ChaveAcessoNFe <> ''");
                Comando.AppendLine("  and NF.FlagCancelada = 0 ");
                Comando.AppendLine("  and NF.CodControle between @P4 and @P5 ");
                // Entity codes are strings, so this range is a text comparison. It follows numeric
                // order only when the codes share a fixed width.
                Comando.AppendLine("  and NF.CodEntidade between @P6 and @P7 ");
                Comando.AppendLine("  and NF.NumDocumento between @P8 and @P9 ");
            }
            else
            {
                Comando.AppendLine("Select NF.TipoControle, NF.CodControle, NF.NumDocumento, ");
                Comando.AppendLine("NF.DataMovimento, E.RazaoSocial, NF.ValorTotalNota, NF.CodAnexo, ");
                Comando.AppendLine("NF.ChaveAcessoNFe, NF.CodEntidade, E.Email, NF.Serie, O.TipoMovimento, ");
                Comando.AppendLine("Case When Exists(Select * from CartaCorrecaoEletronica CC ");
                Comando.AppendLine("        where CC.TipoControle = NF.TipoControle ");
                Comando.AppendLine("          and CC.CodControle  = NF.CodControle ");
                Comando.AppendLine("          and CC.Empresa      = NF.Empresa )");
                Comando.AppendLine("then 'true' else 'false' end as CCeGerada ");
                Comando.AppendLine("from NotasFiscais NF ");
                Comando.AppendLine("left join Entidades E on E.Codigo = NF.CodEntidade ");
                Comando.AppendLine("left join Operacoes O on O.Codigo = NF.CodOperacao ");
                Comando.AppendLine("left join Cidades CID on CID.Codigo = E.CodCidade ");
                Comando.AppendLine("where NF.DataMovimento between @P1 and @P2 ");
                Comando.AppendLine("  and NF.FlagEmissaoPropria = 1 ");
                Comando.AppendLine("  and NF.Empresa = @P3 ");
                Comando.AppendLine("  and NF.ChaveAcessoNFe <> ''");
                Comando.AppendLine("  and NF.FlagCancelada = 0 ");
                Comando.AppendLine("  and NF.CodControle between @P4 and @P5 ");
                Comando.AppendLine("  and NF.CodEntidade between @P6 and @P7 ");
                Comando.AppendLine("  and NF.NumDocumento between @P8 and @P9 ");
            }

            // Only the exact, case-sensitive text 'TODAS' turns the series filter off; any other
            // value, 'todas' included, is compared against NF.Serie after trimming. The same test
            // below decides whether @P10 is added, which keeps the SQL and the parameter list in
            // step.
            if (!SerieNF.Equals("TODAS"))
                Comando.AppendLine("   and NF.Serie = @P10 ");

            // flGeradas 0 keeps only notes without a correction letter and 1 keeps only notes with
            // one. Any other value adds no condition, so both kinds are listed.
            switch (flGeradas)
            {
                case 0:     //Nao Gerados
                    Comando.AppendLine("  and Not Exists(Select * from CartaCorrecaoEletronica CC ");
                    Comando.AppendLine("          where CC.TipoControle = NF.TipoControle ");
                    Comando.AppendLine("            and CC.CodControle = NF.CodControle ");
                    Comando.AppendLine("            and CC.Empresa = NF.Empresa)");
                    break;
                case 1:     //Gerados
                    Comando.AppendLine("  and Exists(Select * from CartaCorrecaoEletronica CC ");
                    Comando.AppendLine("      where CC.TipoControle = NF.TipoControle ");
                    Comando.AppendLine("        and CC.CodControle = NF.CodControle ");
                    Comando.AppendLine("        and CC.Empresa = NF.Empresa)");
                    break;
            }

            // Newest first; notes on the same day are ordered by descending document number.
            Comando.AppendLine("order by NF.DataMovimento desc, NF.NumDocumento desc");
            
            // Date strips the time part from both bounds before they are bound.
            Parametros.Add("@P1", dtInicial.Date);
            Parametros.Add("@P2", dtFinal.Date);
            Parametros.Add("@P3", empresa);
            Parametros.Add("@P4", ControleInicial);
            Parametros.Add("@P5", ControleFinal);
            Parametros.Add("@P6", EntidadeInicial);
            Parametros.Add("@P7", EntidadeFinal);
            Parametros.Add("@P8", NotaInicial);
            Parametros.Add("@P9", NotaFinal);

            if (!SerieNF.Equals("TODAS"))
                Parametros.Add("@P10", SerieNF.Trim());

            return Executor.ExecutaComando(Comando.ToString(), Parametros);
        }


        /// <summary>
        /// Checa se campo flag emissaopropria em notafiscal existe
        /// caso exista vai executar um comando, se n vai executar outro
        /// </summary>
        /// <returns></returns>
        private bool ChecaEmissaoPropria()
        {
            try
            {
                StringBuilder Comando = new StringBuilder();

                // Firebird catalog query; the field and relation names are compared in upper case,
                // the form in which Firebird stores unquoted identifiers.
                if (Configuracoes.configSistema.tipoServidor == Conexoes.TipoServidor.FireBird)
                {
                    Comando.AppendLine("select RDB$RELATION_NAME, RDB$FIELD_NAME from RDB$RELATION_FIELDS ");
                    Comando.AppendLine("where RDB$FIELD_NAME    =  ('FLAGEMISSAOPROPRIA')  AND ");
                    Comando.AppendLine("      RDB$RELATION_NAME =  ('NOTASFISCAIS')");
                }
                else
                {
                    // SQL Server catalog query; a row in sys.columns with this name for the
                    // NotasFiscais object means the column exists.
                    Comando.AppendLine("Select * from sys.columns ");
                    Comando.AppendLine("where Name = N'FlagEmissaoPropria' and Object_ID = Object_ID(N'NotasFiscais') ");
                }

                DataTable dt = Executor.ExecutaComando(Comando.ToString());

                // ExecutaComando returns null when the catalog query finds no row, so null means
                // the column is absent and any row means it exists.
                if (dt == null)
                    return false;

                return true;
            }
            catch (Exception)
            {
                // Any error in the catalog query counts as the column being absent, so ListarNotas
                // falls back to the broader selection.
                return false;
            }
        }


        /// <summary>
        /// Obtem CEP, cidade, tipo de pessoa, CNPJ e estado da entidade informada
        /// </summary>
        /// <param name="CodEntidade"></param>
        /// <returns></returns>
        public DataTable PegaInformacoesEntidade(string CodEntidade)
        {
            StringBuilder Comando = new StringBuilder();
            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            Comando.Append("Select E.CEP, C.Nome, E.TipoPessoa, E.NumCNPJ, C.CodEstado ");
            Comando.Append("from Entidades E left join Cidades C on C.Codigo = ");
            // The left join keeps the entity when it has no city, leaving city name and state as
            // DBNull. A code with no matching entity gives null.
            Comando.Append("E.CodCidade where E.Codigo = @P1");

            Parametros.Add("@P1", CodEntidade);

            return Executor.ExecutaComando(Comando.ToString(), Parametros);
        }


        /// <summary>
        /// Obtem os dados da nota fiscal e da entidade da nota informada
        /// pela empresa, tipo de controle e codigo de controle.
        /// </summary>
        /// <param name="Empresa"></param>
        /// <param name="TipoControle"></param>
        /// <param name="NrControle"></param>
        /// <returns></returns>
        public DataTable ObterDadosNotaFiscal(int Empresa, int TipoControle, int NrControle)
        {
            StringBuilder Comando = new StringBuilder();
            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            Comando.Append("Select NF.NumDocumento, NF.Serie, NF.DataMovimento, NF.CodAnexo, ");
            Comando.Append("E.RazaoSocial, E.Endereco, E.Cep, C.Nome, C.CodEstado ");
            Comando.Append("from NotasFiscais NF left join Entidades E on E.Codigo = NF.CodEntidade ");
            Comando.Append("left join Cidades C on C.Codigo = E.CodCidade where NF.Empresa = @P1 ");
            // Empresa, TipoControle and CodControle together select one note. The same three
            // columns link notes to CartaCorrecaoEletronica in ListarNotas and select the row in
            // AtualizaCodAnexoNota.
            Comando.Append("and NF.TipoControle = @P2 and NF.CodControle = @P3");

            Parametros.Add("@P1", Empresa);
            Parametros.Add("@P2", TipoControle);
            Parametros.Add("@P3", NrControle);

            return Executor.ExecutaComando(Comando.ToString(), Parametros);
        }


        /// <summary>
        /// Atualiza o campo CodAnexo da notafiscal onde Empresa, Tipo e CodControle forem passados
        /// </summary>
        /// <param name="Empresa"></param>
        /// <param name="TipoControle"></param>
        /// <param name="NrControle"></param>
        /// <param name="CodAnexo"></param>
        /// <returns></returns>
        public bool AtualizaCodAnexoNota(int Empresa, int TipoControle, int NrControle, int CodAnexo)
        {
            StringBuilder Comando = new StringBuilder();
            Dictionary<string, object> Parametros = new Dictionary<string, object>();

            Comando.AppendLine("Update NotasFiscais set CodAnexo = @P4 ");
            Comando.AppendLine("Where Empresa = @P1 and TipoControle = @P2 ");
            Comando.AppendLine("and CodControle = @P3");

            Parametros.Add("@P1", Empresa);
            Parametros.Add("@P2", TipoControle);
            Parametros.Add("@P3", NrControle);
            Parametros.Add("@P4", CodAnexo);

            // Returns false, without error, when no note matches the three keys.
            return Executor.GravarRegistro(Comando.ToString(), Parametros);
        }
    }
}
