/*
 * Carries a user's id, login, company, typed password and stored encrypted password. It checks the
 * password by passing three of these values to the native ValidarSenhaUsuario export. ValidaSenha
 * reads IdUsuario, SenhaDigitada and SenhaCriptografada, so those must be set before it is called.
 * Login and Empresa take no part in the check.
 */
using System;
using System.Runtime.InteropServices;


namespace PelroRix.Modelo
{
    public class Usuarios
    {
        /// <summary>
        /// CharSet.Ansi marshals both strings as ANSI character pointers. The DLL is loaded on the
        /// first call, and a missing DLL or export surfaces there as an exception.
        /// </summary>
        [DllImport("IxviNiaSenhas.dll", CharSet = CharSet.Ansi)]
        public static extern bool ValidarSenhaUsuario(int codUsuario, string senhaDigitada, string senhaCriptografada);

        #region Variáveis
        private int idUsuario = 0;
        private string login;
        private string senhaDigitada;
        private string senhaCriptografada;
        private int empresa = 0;
        #endregion
        #region Propriedades
        public int IdUsuario
        {
            get { return idUsuario; }
            set{ idUsuario = value; }
        }

        public string Login
        {
            get { return login; }
            set{ login = value; }
        }
    
        public string SenhaDigitada
        {
            get { return senhaDigitada; }
            set{ senhaDigitada = value; }
        }

        public string SenhaCriptografada
        {
            get { return senhaCriptografada; }
            set{ senhaCriptografada = value; }
        }

        public int Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }
        #endregion

        public bool ValidaSenha()
        {
            try
            {
                // The native result is returned unchanged, and any exception from the call is
                // rethrown by the catch.
                return ValidarSenhaUsuario(IdUsuario, SenhaDigitada, SenhaCriptografada);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
