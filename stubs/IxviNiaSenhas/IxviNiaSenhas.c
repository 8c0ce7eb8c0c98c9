/*
 * Stand-in da biblioteca nativa de senhas IxviNiaSenhas.dll, compilado com gcc em
 * libIxviNiaSenhas.so ao lado do PelroRix.exe (o DllImport do Mono acha o arquivo por esse nome).
 *
 * Codificação própria deste stand-in (não é a do fabricante):
 *  - Senha de usuário (ValidarSenhaUsuario): cada byte b[i] da senha vira dois dígitos hexadecimais
 *    maiúsculos de  b[i] ^ ((codUsuario + 7 * i) & 0xFF).  Ex.: usuário 1, senha "abc" -> "606A6C".
 *  - Senha de conexão (DecodificaString): cada caractere UTF-16 c[i] vira quatro dígitos hexadecimais
 *    maiúsculos de  c[i] ^ chave[i % tamanho da chave].
 */
#include <stdlib.h>
#include <string.h>
#include <stdint.h>

static int hex(char c)
{
    if (c >= '0' && c <= '9') return c - '0';
    if (c >= 'A' && c <= 'F') return c - 'A' + 10;
    if (c >= 'a' && c <= 'f') return c - 'a' + 10;
    return -1;
}

/* BOOL do Win32: 1 quando a senha digitada confere com a gravada */
int ValidarSenhaUsuario(int codUsuario, const char *senhaDigitada, const char *senhaCriptografada)
{
    size_t n, i;
    if (senhaDigitada == NULL || senhaCriptografada == NULL) return 0;
    n = strlen(senhaDigitada);
    if (n == 0 || strlen(senhaCriptografada) != 2 * n) return 0;
    for (i = 0; i < n; i++)
    {
        int a = hex(senhaCriptografada[2 * i]), b = hex(senhaCriptografada[2 * i + 1]);
        if (a < 0 || b < 0) return 0;
        if ((((unsigned char)senhaDigitada[i]) ^ ((codUsuario + 7 * (int)i) & 0xFF)) != (a << 4 | b)) return 0;
    }
    return 1;
}

static size_t tamanho16(const uint16_t *s)
{
    size_t n = 0;
    while (s[n]) n++;
    return n;
}

/* Devolve uma cadeia UTF-16 nova (malloc), que o marshaler do Mono libera */
uint16_t *DecodificaString(const uint16_t *senhaCriptografada, const uint16_t *chave)
{
    size_t n = senhaCriptografada ? tamanho16(senhaCriptografada) / 4 : 0;
    size_t k = chave ? tamanho16(chave) : 0;
    uint16_t *saida = malloc((n + 1) * sizeof(uint16_t));
    size_t i, j;
    for (i = 0; i < n; i++)
    {
        unsigned v = 0;
        for (j = 0; j < 4; j++)
        {
            int d = hex((char)senhaCriptografada[4 * i + j]);
            v = (v << 4) | (unsigned)(d < 0 ? 0 : d);
        }
        saida[i] = (uint16_t)(v ^ (k ? chave[i % k] : 0));
    }
    saida[n] = 0;
    return saida;
}
