using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Rallania
{
    [Guid("4214692E-BB41-4475-AE7E-E74A4611C249")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]

    public class WS_Com : IZenleNix
    {
        const String ClefPrive = "<RSAKeyValue>PRIVATE_KEY_PLACEHOLDER</RSAKeyValue>";
        private string _key = "";
        public string Key
        {
            set
            {
                if (isValideKey(value))
                {
                    _key = value;
                }
            }
        }
        public bool Connexion(String key)
        {
            if (isValideKey(key))
            {
                _key = key; return true;
            }
            return false;
        }

        public String GetVersion(string composant)
        {
            // Any other component name, including null, returns this component's own version.
            if (composant == "Chilkat")
            {
                Chilkat.Rsa rsa = new Chilkat.Rsa();
                return rsa.Version;
            }
            return "24.01.01 build 00";
        }
        bool isValideKey(string key)
        {
            // Non-short-circuit | is harmless here since each operand is a plain string
            // comparison; null never matches.
            if (key == "ACCESS_KEY_1_PLACEHOLDER" | key == "ACCESS_KEY_2_PLACEHOLDER" | key == "ACCESS_KEY_3_PLACEHOLDER")
                return true;

            return false;
        }
        public string GetMotPasse(string motpasse)
        {


            // The same check runs here because _key starts empty and the Key setter silently
            // ignores invalid values, so only a successful unlock lets derivation proceed.
            if (!isValideKey(_key))
            {
                throw new System.Exception("Key" + _key + "invalide!");
            }
            Chilkat.Rsa rsa = new Chilkat.Rsa();
            if (rsa == null)
            {
                throw new System.Exception("Impossible initialiser le composant Chilkat.");
            }

            if (rsa.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER") != true)
            {
                throw new System.Exception("Clé du compsant Chilkat non valide!");
            }
            rsa.EncodingMode = "base64url";
            rsa.Charset = "utf-8";
            rsa.LittleEndian = false;
            rsa.ImportPrivateKey(ClefPrive);
            // The signature depends only on the text and the built-in key, so the same input
            // always yields the same password.
            string signature = rsa.SignStringENC(motpasse, "base64url");
            if (signature == null)
            {
                throw new System.Exception("Erreur lors de l'utilisation du composant Chilkat.");
            }

            // The base64url signature of a 2048-bit key is 342 characters, so the first 100 give a
            // fixed-length password; a key shorter than 600 bits would make Substring throw.
            return signature.Substring(0, 100);

        }
        public String TestKey()
        {
            // Check if the license is valid..
            Chilkat.Global glob = new Chilkat.Global();
            bool success = glob.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
            if (success == false)
            {
                return glob.LastErrorText;
            }

            int rval = glob.UnlockStatus;
            // Status 2 means a purchased code; any other successful status is reported as trial.
            if (rval == 2)
            {
                return ("Unlocked using purchased unlock code.");
            }
            else
            {
                return ("Unlocked in trial mode.");
            }
        }
    }
    [Guid("54994BC4-F980-4B64-B747-E2EF1DE2FC4D")]
    [ComVisible(true)]
    public interface IZenleNix
    {

        string GetVersion(string composant);
        string GetMotPasse(string motpasse);
        bool Connexion(string Key);

        string TestKey();
    }
}
