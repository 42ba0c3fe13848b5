/*
 * Groups string and file cryptography helpers reached through Get(). Encrypto and Decrypto run the
 * Rijndael service with a key and IV built from the fixed strings by GetLegalKey and GetLegalIV,
 * and they produce or take Base64 text. EncryptFile, DecryptFile, SetPrefsString and
 * GetPrefsString apply that pair to whole text files and to PlayerPrefs values. The private
 * EncryptData and DecryptData stream files through DES with a key and IV supplied by the caller,
 * and the remaining methods wrap RSACryptoService, create an RSA key pair and return a Base64 MD5
 * digest.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// 加密类
/// </summary>
public class SecurityUtils : Singleton<SecurityUtils> {
    // 加密服务
    private SymmetricAlgorithm mobjCryptoService = new RijndaelManaged();
    // 加密key
    private string Key = "ENCRYPTION_KEY_PLACEHOLDER";
    // 加密iv
    private string DIV = "ENCRYPTION_IV_PLACEHOLDER";

    /// <summary>
    /// 加密文件
    /// </summary>
    public void EncryptFile(string inName, string outName)
    {
        // The output file holds the Base64 string that Encrypto returns.
        File.WriteAllText(outName, Encrypto(File.ReadAllText(inName)));
    }

    /// <summary>
    /// 解密文件
    /// </summary>
    public void DecryptFile(string inName, string outName)
    {
        // The input must be Base64 text as EncryptFile writes it, otherwise FromBase64String
        // throws FormatException.
        File.WriteAllText(outName, Decrypto(File.ReadAllText(inName)));
    }

   /// <summary>  
    /// 对称加密算法之DES加密  
   /// </summary>  
    private void EncryptData(string inName, string outName, byte[] desKey, byte[] desIV)
    {
        Debug.Log("desKey > " + desKey.Length + "  desIV >>  " +  desIV.Length );
        //Open the file as a FileStream object.
        FileStream fin = new FileStream(inName, FileMode.Open,FileAccess.Read);
        // The whole input is buffered in memory before encryption starts.
        byte[] inBlock = new byte[fin.Length];

        fin.Read(inBlock, 0, inBlock.Length);
        fin.Close();

        FileStream fout = new FileStream(outName, FileMode.OpenOrCreate,FileAccess.Write);
        // Truncates any existing file, which OpenOrCreate would otherwise leave with stale
        // trailing bytes.
        fout.SetLength(0);
        DES des = new DESCryptoServiceProvider();
        CryptoStream encStream = new CryptoStream(fout, des.CreateEncryptor(desKey, desIV),CryptoStreamMode.Write);
        encStream.Write(inBlock, 0, inBlock.Length);
        // Closing the CryptoStream writes the final padded block, so it has to happen before fout
        // is closed.
        encStream.Close();
        fout.Close();
    }

    /// <summary>  
    /// 对称加密算法之DES解密  
    /// </summary>  
    private void DecryptData(string inName, string outName, byte[] desKey, byte[] desIV)
    {
        Debug.Log("desKey > " + desKey + "  desIV >>  " + desIV);
        //Create the file streams to handle the input and output files.
        FileStream fin = new FileStream(inName, FileMode.Open, FileAccess.Read);
        FileStream fout = new FileStream(outName, FileMode.OpenOrCreate, FileAccess.Write);
        fout.SetLength(0);

        //Create variables to help with read and write.
        byte[] bin = new byte[100];
        //This is intermediate storage for the decryption.
        long rdlen = 0;
        //This is the total number of bytes written.
        long totlen = fin.Length;
        //This is the total length of the input file.
        int len;
        //This is the number of bytes to be written at a time.
        
        DES des = new DESCryptoServiceProvider();
        CryptoStream encStream = new CryptoStream(fout, des.CreateDecryptor(desKey, desIV), CryptoStreamMode.Write);

        //Read from the input file, then decrypt and write to the output file.
        while (rdlen < totlen)
        {
            // Decrypts in chunks of 100 bytes until the total read reaches the input length.
            len = fin.Read(bin, 0, 100);
            encStream.Write(bin, 0, len);
            rdlen = rdlen + len;
        }
        // Close flushes the last block and strips its padding, so a wrong key or IV can surface
        // here as a CryptographicException.
        encStream.Close();
        fout.Close();
        fin.Close();
    }

    private byte[] GetLegalKey()
    {
        string sTemp = Key;
        // GenerateKey only reveals the service's key size, and its random bytes are replaced. With
        // the default 256-bit size, a 10-character Key becomes those characters plus 22 spaces,
        // giving 32 ASCII bytes.
        mobjCryptoService.GenerateKey();
        byte[] bytTemp = mobjCryptoService.Key;
        int KeyLength = bytTemp.Length;
        if (sTemp.Length > KeyLength)
            sTemp = sTemp.Substring(0, KeyLength);
        else if (sTemp.Length < KeyLength)
            sTemp = sTemp.PadRight(KeyLength, ' ');
        return ASCIIEncoding.ASCII.GetBytes(sTemp);
    }
    private byte[] GetLegalIV()
    {
        string sTemp = DIV;
        // With the default 128-bit block size the IV is 16 bytes, so DIV is cut or space-padded to
        // 16 characters.
        mobjCryptoService.GenerateIV();
        byte[] bytTemp = mobjCryptoService.IV;
        int IVLength = bytTemp.Length;
        if (sTemp.Length > IVLength)
            sTemp = sTemp.Substring(0, IVLength);
        else if (sTemp.Length < IVLength)
            sTemp = sTemp.PadRight(IVLength, ' ');
        return ASCIIEncoding.ASCII.GetBytes(sTemp);
    }

    //加密
    public string Encrypto(string Source)
    {
        byte[] bytIn = UTF8Encoding.UTF8.GetBytes(Source);
        MemoryStream ms = new MemoryStream();
        // Key and IV are rebuilt from the same strings on every call, so Decrypto reverses
        // Encrypto and identical input always gives identical output.
        mobjCryptoService.Key = GetLegalKey();
        mobjCryptoService.IV = GetLegalIV();
        ICryptoTransform encrypto = mobjCryptoService.CreateEncryptor();
        CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Write);
        cs.Write(bytIn, 0, bytIn.Length);
        // FlushFinalBlock writes the padded last block before the bytes are taken, and ToArray
        // still works after Close.
        cs.FlushFinalBlock();
        ms.Close();
        byte[] bytOut = ms.ToArray();
        return Convert.ToBase64String(bytOut);
    }

    //解密
    public string Decrypto(string Source)
    {
        // Input that is not Base64 throws FormatException here, and GetPrefsString relies on that.
        byte[] bytIn = System.Convert.FromBase64String(Source);
        MemoryStream ms = new MemoryStream(bytIn, 0, bytIn.Length);
        mobjCryptoService.Key = GetLegalKey();
        mobjCryptoService.IV = GetLegalIV();
        ICryptoTransform encrypto = mobjCryptoService.CreateDecryptor();
        CryptoStream cs = new CryptoStream(ms, encrypto, CryptoStreamMode.Read);
        StreamReader sr = new StreamReader(cs);        
        // StreamReader defaults to UTF-8, which matches Encrypto. Corrupt data or a mismatched key
        // raises CryptographicException.
        return sr.ReadToEnd();
    }

    /// <summary>
    /// 本地保存加密后的字符串(如密码)
    /// </summary>
    public static void SetPrefsString(string key, string value)
    {
        PlayerPrefs.SetString(key, Get().Encrypto(value));
    }

    /// <summary>
    /// 读取SetPrefsString保存的字符串, 加密前保存的明文原样返回
    /// </summary>
    public static string GetPrefsString(string key)
    {
        string value = PlayerPrefs.GetString(key);
        try
        {
            // PlayerPrefs returns an empty string for a missing key, and that value is returned
            // without decrypting.
            return value == string.Empty ? value : Get().Decrypto(value);
        }
        catch (Exception e) when (e is FormatException || e is CryptographicException)
        {
            // A value that fails to decode or decrypt is taken as plaintext stored before
            // encryption and returned unchanged.
            return value;
        }
    }

    /// <summary>
    /// RSA加密
    /// </summary>
    public string Encry_RSA(string source)
    {
        RSACryptoService rsa = new RSACryptoService();
        
        return rsa.Encrypt(source);
    }
    /// <summary>
    /// RSA解密
    /// </summary>
    public string Decry_RSA(string source)
    {
        RSACryptoService rsa = new RSACryptoService();

        return rsa.Decrypt(source);
    }

    /// <summary>
    /// RSA公钥私钥产生
    /// </summary>
    /// <param name="privateKey">私钥</param>
    /// <param name="publicKey">公钥</param>

    public void CreateKeyPair(out string privateKey, out string publicKey,out System.Security.Cryptography.RSAParameters par)
    {
        privateKey = string.Empty;
        publicKey = string.Empty;

        System.Security.Cryptography.RSACryptoServiceProvider rsaProvider
                = new System.Security.Cryptography.RSACryptoServiceProvider();
        // The new provider generates a fresh key pair. The public blob leaves out the private
        // parameters, while the private blob and par include them.
        publicKey = Convert.ToBase64String(rsaProvider.ExportCspBlob(false));
        privateKey = Convert.ToBase64String(rsaProvider.ExportCspBlob(true));
        par = rsaProvider.ExportParameters(true);
    }


    /// <summary>
    /// 获取MD5加密信息
    /// </summary>
    public string Encry_MD5(string source, string salt = null)
    {
        MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
        StringBuilder sb = new StringBuilder();
        sb.Append(source);
        if (salt != null)
        {
            sb.Append(salt);
        }
        // The salt is appended after source, and the 16-byte digest of the UTF-8 bytes becomes 24
        // Base64 characters.
        byte[] hash = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(sb.ToString()), 0, System.Text.Encoding.UTF8.GetBytes(sb.ToString()).Length);
        return Convert.ToBase64String(hash);
    }
}
