/*
 * Holds the settings of one named database connection, each property simply reading and writing
 * its backing field. Identity, hashing and display all rest on NomeConexao alone. A static helper
 * passes an encoded password and the class's fixed key to a native routine; nothing in the class
 * calls it on its own, so callers decide when to decode, for example from
 * FlagSenhasCriptografadas.
 */
using System;
using System.Runtime.InteropServices;

namespace PelroRix.Modelo
{
    public class Conexoes
    {
        #region Enum Defines

        /// <summary>
        /// Values are pinned to 0 and 1, so stored integers map back to members; an unset field
        /// defaults to SqlServer.
        /// </summary>
        public enum TipoServidor
        {
            SqlServer = 0, FireBird = 1
        }

        #endregion

        #region Declarations

        /// <summary>
        /// The same key goes with every decode call and is shared by all instances.
        /// </summary>
        private const string ChavePrivada  = "<CHAVE_PRIVADA>";
        private string _NomeConexao;
        private TipoServidor _tipoServidor;
        private string _ServerName;
        private string _DataBase;
        private string _UserName;
        private string _Password;
        /// <summary>
        /// These flags are ints, not bools, and nothing in this class interprets their values.
        /// </summary>
        private int _FlagMultiCamada;
        private string _ServidorAplicacao;
        private int _Porta;
        private int _FlagSenhasCriptografadas;
        private string _StringConexao;

        #endregion Declarations

        #region DLLImports

        /// <summary>
        /// The native routine takes and returns Unicode strings with stdcall; a missing DLL or
        /// entry point throws at the first call, not at load.
        /// </summary>
        [DllImport("IxviNiaSenhas.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern string DecodificaString(string SenhaCriptografada, string Chave);

        #endregion

        #region Methods

        public string NomeConexao
        {
            get { return _NomeConexao; }
            set { _NomeConexao = value; }
        }
        public TipoServidor tipoServidor
        {
            get { return _tipoServidor; }
            set { _tipoServidor = value; }
        }
        public string ServerName
        {
            get { return _ServerName; }
            set { _ServerName = value; }
        }
        public string DataBase
        {
            get { return _DataBase; }
            set { _DataBase = value; }
        }
        public string UserName
        {
            get { return _UserName; }
            set { _UserName = value; }
        }
        public string Password
        {
            get { return _Password; }
            set { _Password = value; }
        }
        public int FlagMultiCamada
        {
            get { return _FlagMultiCamada; }
            set { _FlagMultiCamada = value; }
        }
        public string ServidorAplicacao
        {
            get { return _ServidorAplicacao; }
            set { _ServidorAplicacao = value; }
        }
        public int Porta
        {
            get { return _Porta; }
            set { _Porta = value; }
        }
        public int FlagSenhasCriptografadas
        {
            get { return _FlagSenhasCriptografadas; }
            set { _FlagSenhasCriptografadas = value; }
        }
        public string StringConexao
        {
            get { return _StringConexao; }
            set { _StringConexao = value; }
        }

        #endregion Methods

        #region Functions

        /// <summary>
        /// With NomeConexao unset this returns null.
        /// </summary>
        public override string ToString()
        {
            return NomeConexao;
        }

        /// <summary>
        /// Equality looks only at NomeConexao, so two connections with the same name are equal
        /// whatever their server, database or credentials. An argument that is not a Conexoes
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            Conexoes outra = obj as Conexoes;
            if (outra != null)
            {
                return outra.NomeConexao == NomeConexao;
            }
            return false;
        }

        /// <summary>
        /// This matches Equals by hashing only the name, with a null name giving 0; renaming an
        /// instance held in a hashed collection makes it unreachable by lookup.
        /// </summary>
        public override int GetHashCode()
        {
            return NomeConexao != null ? NomeConexao.GetHashCode() : 0;
        }

        /// <summary>
        /// Every exception becomes an empty string, so a failed decode looks the same as an empty
        /// password.
        /// </summary>
        public static string DecodificaSenha(string SenhaCriptografada)
        {
            try
            {
                return DecodificaString(SenhaCriptografada, ChavePrivada);
            }
            catch
            {
                return string.Empty;
            }
        }

        #endregion Functions
    }
}
