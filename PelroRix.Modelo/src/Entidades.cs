/*
 * Plain data holder for an entity's registration data: code, corporate name, address parts, postal
 * code, city and state, tax number, registration number, phone and person type. Every value is a
 * string with a plain get/set pair and no validation, so formatting and empty values are left to
 * whoever loads or saves it.
 */
using System;

namespace PelroRix.Modelo
{
    public class Entidades
    {
        #region Variáveis
        /// <summary>
        /// A string, the same type as NotasFiscais.CodEntidade.
        /// </summary>
        private string codEntidade;
        private string razaoSocial;
        private string endereco;
        private string bairro;
        private string cep;
        private string nomeCidade;
        private string uf;
        /// <summary>
        /// Kept as given, so leading zeros and any mask characters survive; the same holds for Cep.
        /// </summary>
        private string cnpj;
        private string numInscricao;
        private string telefone;
        /// <summary>
        /// Free text; no set of allowed values is enforced here.
        /// </summary>
        private string tipoPessoa;
        #endregion

        #region Propriedades
        public string CodEntidade
        {
            get { return codEntidade; }
            set { codEntidade = value; }
        }

        public string RazaoSocial
        {
            get { return razaoSocial; }
            set { razaoSocial = value; }
        }

        public string Endereco
        {
            get { return endereco; }
            set { endereco = value; }
        }

        public string Bairro
        {
            get { return bairro; }
            set { bairro = value; }
        }

        public string Cep
        {
            get { return cep; }
            set { cep = value; }
        }

        public string NomeCidade
        {
            get { return nomeCidade; }
            set { nomeCidade = value; }
        }

        public string UF
        {
            get { return uf; }
            set { uf = value; }
        }

        public string CNPJ
        {
            get { return cnpj; }
            set { cnpj = value; }
        }

        public string NumInscricao
        {
            get { return numInscricao; }
            set { numInscricao = value; }
        }

        public string Telefone
        {
            get { return telefone; }
            set { telefone = value; }
        }

        public string TipoPessoa
        {
            get { return tipoPessoa; }
            set { tipoPessoa = value; }
        }
        #endregion
    }
}
