using System;


namespace ZenleNix
{
    public class Connexion
    {
        private const string ClefPrive = "RSA_PRIVATE_KEY_XML_PLACEHOLDER";
        /// <summary>
        /// An invalid value is silently ignored, and the previously accepted key stays in place.
        /// </summary>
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
        private string _key = "";

        public Connexion()
        {
        }
        public Connexion(string key)
        {
            if (isValideKey(key))
            {
                _key = key;
            }

        }
        /// <summary>
        /// Retourne la version du composant.
        /// </summary>
        public string GetVersion(string composant)
        {
            if (composant == "Chilkat")
            {
                Chilkat.Rsa rsa = new Chilkat.Rsa();
                return rsa.Version;
            }
            return "24.01.01 build 00";
        }

        public string GetMotPasse(string motpasse)
        {
            // _key starts empty and only ever holds an accepted key, so this fails until a valid
            // key has been supplied.
            if (!isValideKey(_key))
                throw new Exception("Key" + _key + "invalide!");
            Chilkat.Rsa rsa = new Chilkat.Rsa();
            rsa.UnlockComponent("CHILKAT_UNLOCK_CODE_PLACEHOLDER");
            rsa.EncodingMode = "base64url";
            rsa.Charset = "utf-8";
            rsa.LittleEndian = false;
            rsa.ImportPrivateKey(ClefPrive);
            // The result is the first 100 characters of the base64url signature, so changing the
            // key, charset, encoding or byte order changes every derived password. A failed
            // signature is reported as an error; Substring throws if the signature text is
            // shorter than 100 characters.
            string signature = rsa.SignStringENC(motpasse, "base64url");
            if (signature == null)
                throw new Exception("Erreur lors de l'utilisation du composant Chilkat.");
            return signature.Substring(0, 100);
        }
        private bool isValideKey(string key)
        {
            if (key == "ACCESS_KEY_1_PLACEHOLDER" || key == "ACCESS_KEY_2_PLACEHOLDER" || key == "ACCESS_KEY_3_PLACEHOLDER")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        ///  Test juste que l'import dans le projet et la licence sont ok.
        /// </summary>
        public string TestKey()
        {
            Chilkat.Global oCHILKATLIC = new Chilkat.Global();
            if (oCHILKATLIC.UnlockBundle("CHILKAT_UNLOCK_CODE_PLACEHOLDER") == false) return oCHILKATLIC.LastErrorText;
            // Status 2 is reported as a purchased unlock code; any other successful status is
            // reported as trial.
            if (oCHILKATLIC.UnlockStatus == 2) return "Unlocked using purchased unlock code.";
            return "Unlocked in trial mode.";

        }
    }
}
