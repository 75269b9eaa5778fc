// Stand-in for the native core's RSA object (see Core.cs): XML private key import and signing
// through System.Security.Cryptography.
using System;
using System.Security.Cryptography;
using System.Text;

internal class CoreRsa : CoreObject, IDisposable
{
    internal RSACryptoServiceProvider Key;

    public void Dispose()
    {
        Key?.Dispose();
    }
}

internal static unsafe partial class Module1
{
    internal static ClsRsa* Rsa_new()
    {
        CoreRsa o = new CoreRsa();
        o.Set("EncodingMode", "base64");
        o.Set("Charset", "utf-8");
        return (ClsRsa*)NewObject(o);
    }

    internal static bool Rsa_unlockComponent(ClsRsa* p, XString* code) { return Unlock(Obj(p)); }
    internal static void Rsa_getEncodingMode(ClsRsa* p, XString* x) { SetStr(x, Obj(p).Get<string>("EncodingMode")); }
    internal static void Rsa_putEncodingMode(ClsRsa* p, XString* x) { Obj(p).Set("EncodingMode", Str(x)); }
    internal static void Rsa_getCharset(ClsRsa* p, XString* x) { SetStr(x, Obj(p).Get<string>("Charset")); }
    internal static void Rsa_putCharset(ClsRsa* p, XString* x) { Obj(p).Set("Charset", Str(x)); }
    internal static bool gby(ClsRsa* p) { return Obj(p).Get<bool>("LittleEndian"); }
    internal static void gbx(ClsRsa* p, bool v) { Obj(p).Set("LittleEndian", v); }
    internal static bool gbw(ClsRsa* p) { return Obj(p).Get<bool>("NoUnpad"); }
    internal static void gbv(ClsRsa* p, bool v) { Obj(p).Set("NoUnpad", v); }
    internal static int gbu(ClsRsa* p) { RSA key = Obj<CoreRsa>(p).Key; return key == null ? 0 : key.KeySize; }
    internal static bool gbn(ClsRsa* p) { return Obj(p).Get<bool>("OaepPadding"); }
    internal static void gbm(ClsRsa* p, bool v) { Obj(p).Set("OaepPadding", v); }
    internal static bool gbl(ClsRsa* p) { return Obj(p).Get<bool>("PkcsPadding"); }
    internal static void gbk(ClsRsa* p, bool v) { Obj(p).Set("PkcsPadding", v); }
    internal static int gbj(ClsRsa* p) { return Obj(p).Get<int>("PssSaltLen"); }
    internal static void gbi(ClsRsa* p, int v) { Obj(p).Set("PssSaltLen", v); }

    /// <summary>Imports an RSA private key in the .NET XML form (RSAKeyValue).</summary>
    internal static bool Rsa_importPrivateKey(ClsRsa* p, XString* xml)
    {
        CoreRsa o = Obj<CoreRsa>(p);
        RSACryptoServiceProvider key = new RSACryptoServiceProvider();
        try
        {
            key.FromXmlString(Str(xml));
            if (key.PublicOnly)
                throw new CryptographicException("the XML holds no private key");
        }
        catch (Exception ex)
        {
            key.Dispose();
            return o.Result(false, "ImportPrivateKey: not an RSA private key: " + ex.Message);
        }
        o.Key?.Dispose();
        o.Key = key;
        return o.Result(true);
    }

    /// <summary>Signs the text, converted to bytes in the object's Charset, with PKCS#1 v1.5 and the
    /// named hash (SHA-256 when the name is no hash this core knows), and writes the signature in the
    /// object's EncodingMode, its bytes reversed when LittleEndian is set.</summary>
    internal static bool Rsa_signStringENC(ClsRsa* p, XString* text, XString* hashAlg, XString* outStr)
    {
        CoreRsa o = Obj<CoreRsa>(p);
        if (o.Key == null)
            return o.Result(false, "SignStringENC: no private key has been imported.");
        string hash = (Str(hashAlg) ?? "").Replace("-", "").ToUpperInvariant();
        if (Array.IndexOf(new[] { "SHA1", "SHA256", "SHA384", "SHA512", "MD5" }, hash) < 0)
            hash = "SHA256";
        byte[] sig;
        try
        {
            byte[] data = Encoding.GetEncoding(o.Get<string>("Charset")).GetBytes(Str(text));
            sig = o.Key.SignData(data, hash);
        }
        catch (Exception ex)
        {
            return o.Result(false, "SignStringENC: " + ex.Message);
        }
        if (o.Get<bool>("LittleEndian"))
            Array.Reverse(sig);
        string enc = o.Get<string>("EncodingMode").ToLowerInvariant();
        if (enc == "hex")
            SetStr(outStr, BitConverter.ToString(sig).Replace("-", ""));
        else if (enc == "base64url")
            SetStr(outStr, Base64Url(sig));
        else
            SetStr(outStr, Convert.ToBase64String(sig));
        return o.Result(true);
    }
}
