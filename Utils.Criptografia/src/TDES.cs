using System;
using System.Text;
using System.Security.Cryptography;

namespace Utils.Criptografia
{
    public static class TDES
    {
      /// <summary>
      /// Key from the password's UTF-8 bytes: up to 8 bytes gives 16, 9 to 23 gives 24 padded with
      /// spaces, 24 or more keeps only the first 24. Example: "curta" (5 bytes) becomes 5 bytes
      /// plus 11 spaces.
      /// </summary>
      private static byte[] GetKey(string password)
      {
          byte[] bytes = System.Text.Encoding.UTF8.GetBytes(password);
          // Com até 8 bytes a chave fica com 16 (K1 e K2): com 24, K2 e K3 seriam só espaços e o TripleDES a recusaria como fraca
          byte[] key = new byte[bytes.Length <= 8 ? 16 : 24];

          if (bytes.Length < 24)
          {// Qtd total de bytes menor do que 24 ?
             // Sim....
             // Preenche com espaço a direita
             Array.Copy(bytes, key, bytes.Length);
             for (int i = bytes.Length; i < key.Length; i++)
                key[i] = (byte)' ';
          }
          else
          {// Nao.... 
             // Escreve os 24 1os bytes da senha
             Array.Copy(bytes, key, 24);
          }

          // Retorna 16 ou 24 bytes da senha
          return key;
      }

      public static string Encrypt(string data, string password)
      {
        try
        {
          using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
          {
            // ECB with no IV means the same text and password always give the same Base64, and the
            // fixed ciphertext in the tests relies on that.
            des.Mode = CipherMode.ECB;
            des.Key = GetKey(password);
            des.Padding = PaddingMode.PKCS7;
            using (ICryptoTransform cTransform = des.CreateEncryptor())
            {
              Byte[] baData = Encoding.UTF8.GetBytes(data);
              return Convert.ToBase64String(cTransform.TransformFinalBlock(baData, 0, baData.Length));
            }
          }
        }
        catch (Exception e)
        {
          // Every failure, a null argument included, comes out as ApplicationException carrying
          // only the inner message.
          throw new ApplicationException(string.Format("Erro ao criptografar. {0}", e.Message));
        }
      }

      public static string Decrypt(string data, string password)
      {
        try
        {
          using (TripleDESCryptoServiceProvider des = new TripleDESCryptoServiceProvider())
          {
            des.Mode = CipherMode.ECB;
            des.Key = GetKey(password);
            des.Padding = PaddingMode.PKCS7;
            using (ICryptoTransform cTransform = des.CreateDecryptor())
            {
              Byte[] baData = Convert.FromBase64String(data);
              return Encoding.UTF8.GetString(cTransform.TransformFinalBlock(baData, 0, baData.Length));
            }
          }
        }
        catch (Exception e)
        {
          throw new ApplicationException(string.Format("Erro ao descriptografar. {0}", e.Message));
        }
      }

    }
}
