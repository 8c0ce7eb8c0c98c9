/*
 * Plain data holder for one attachment row: the file bytes and path, keyed by company, attachment
 * code and sequence within that code, plus a type code and transaction fields.
 * ServicoCartaCorrecao.Anexar fills every property before GravarAnexo. Codigo comes from the
 * note's CodAnexo and Sequencia from PegaProximoAnexo, so several files can share one code.
 */
using System;

namespace PelroRix.Modelo
{
    public class Anexos
    {
        #region Variáveis
        private int empresa;
        private int codigo;
        private short sequencia;
        private short codTipoAnexo;
        private string caminhoArquivo;
        /// <summary>
        /// Whole file content in memory. Anexar passes the UTF-8 bytes of the processed event XML.
        /// </summary>
        private byte[] arquivo;
        private int statusTransacao;
        private string transacaoEmpresas;
        #endregion

        #region Propriedades
        public int Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }

        public short Sequencia
        {
            get { return sequencia; }
            set { sequencia = value; }
        }

        public short CodTipoAnexo
        {
            get { return codTipoAnexo; }
            set { codTipoAnexo = value; }
        }

        public string CaminhoArquivo
        {
            get { return caminhoArquivo; }
            set { caminhoArquivo = value; }
        }

        public byte[] Arquivo
        {
            get { return arquivo; }
            set { arquivo = value; }
        }

        public int StatusTransacao
        {
            get { return statusTransacao; }
            set { statusTransacao = value; }
        }

        public string TransacaoEmpresas
        {
            get { return transacaoEmpresas; }
            set { transacaoEmpresas = value; }
        }
        #endregion
    }
}
