/*
 * One 1024-bit key pair is made on first use and never stored, so only this process can decrypt
 * its own output.
 */
using System;
using System.Security.Cryptography;
using System.Text;

// RSA加密解密, 本进程共用一对密钥
public class RSACryptoService
{
    private static readonly RSA rsa = RSA.Create(1024);

    public string Encrypt(string source)
    {
        return Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes(source), RSAEncryptionPadding.Pkcs1));
    }

    public string Decrypt(string source)
    {
        return Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(source), RSAEncryptionPadding.Pkcs1));
    }
}
