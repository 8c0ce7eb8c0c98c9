/*
 * Plain data holder for one invoice. ServicoCartaCorrecao identifies it per company by
 * TipoControle and CodControle, sends ChaveAcesso to the tax web services and builds the event Id
 * from it, and uses CodAnexo to group the note's attachments.
 */
using System;

namespace PelroRix.Modelo
{
    public class NotasFiscais
    {
        #region Variáveis
        private int tipoControle;
        private int codControle;
        private int numeroNF;
        private DateTime dataEmissao;
        private string codEntidade;
        private string nomeEntidade;
        /// <summary>
        /// Placed between "ID110110" and the two-digit event sequence to form the correction event
        /// Id.
        /// </summary>
        private string chaveAcesso;
        private decimal valorTotal;
        /// <summary>
        /// Zero means the note has no attachment code yet. Anexar then takes the next ANEXOS
        /// sequence, stores it here and updates the note in the database.
        /// </summary>
        private int codAnexo;
        #endregion

        #region Propriedades
        public int TipoControle
        {
            get { return tipoControle; }
            set { tipoControle = value; }
        }

        public int CodControle
        {
            get { return codControle; }
            set { codControle = value; }
        }

        public int NumeroNF
        {
            get { return numeroNF; }
            set { numeroNF = value; }
        }

        public DateTime DataEmissao
        {
            get { return dataEmissao; }
            set { dataEmissao = value; }
        }

        public string CodEntidade
        {
            get { return codEntidade; }
            set { codEntidade = value; }
        }

        public string NomeEntidade
        {
            get { return nomeEntidade; }
            set { nomeEntidade = value; }
        }

        public string ChaveAcesso
        {
            get { return chaveAcesso; }
            set { chaveAcesso = value; }
        }

        public decimal ValorTotal
        {
            get { return valorTotal; }
            set { valorTotal = value; }
        }

        public int CodAnexo
        {
            get { return codAnexo; }
            set { codAnexo = value; }
        }
        #endregion
    }
}
