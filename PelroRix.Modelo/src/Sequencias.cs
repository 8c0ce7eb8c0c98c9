/*
 * Counter row per table and company. Anexar reads the ANEXOS row, creates one when missing,
 * increments Sequencia, sets StatusTransacao to 1, writes it back and uses the new value as the
 * attachment code.
 */
using System;

namespace PelroRix.Modelo
{
    public class Sequencias
    {
        #region Variáveis
        private string tabela;
        /// <summary>
        /// A short, while company codes elsewhere are int, so Anexar casts the code down when
        /// creating a row.
        /// </summary>
        private short empresa;
        private int sequencia;
        private int statusTransacao;
        private string transacaoEmpresas;
        #endregion

        #region Propriedades
        public string Tabela
        {
            get { return tabela; }
            set { tabela = value; }
        }

        public short Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }

        public int Sequencia
        {
            get { return sequencia; }
            set { sequencia = value; }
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
