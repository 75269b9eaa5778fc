using System;

namespace Examples
{
    /// <summary>Each part's short example; the first argument picks the part.</summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "password": return Password(args);
                default:
                    Console.Error.WriteLine("usage: Examples.exe password <key> <text>");
                    return 2;
            }
        }

        /// <summary>005_Rallania's WS_Com and 006_ZenleNix's Connexion, each given the key and the text.</summary>
        static int Password(string[] args)
        {
            if (args.Length < 3)
                return Main(new string[0]);
            string key = args[1], text = args[2];

            var wsCom = new Rallania.WS_Com();
            Console.WriteLine("WS_Com.GetVersion(\"Chilkat\"): " + wsCom.GetVersion("Chilkat"));
            Console.WriteLine("WS_Com.GetVersion(\"WS_Com\"): " + wsCom.GetVersion("WS_Com"));
            Console.WriteLine("WS_Com.Connexion(key): " + wsCom.Connexion(key));
            Console.WriteLine("WS_Com.GetMotPasse(text): " + Try(() => wsCom.GetMotPasse(text)));
            Console.WriteLine("WS_Com.TestKey(): " + wsCom.TestKey());

            var connexion = new ZenleNix.Connexion(key);
            Console.WriteLine("Connexion.GetVersion(\"Chilkat\"): " + connexion.GetVersion("Chilkat"));
            Console.WriteLine("Connexion.GetVersion(\"Connexion\"): " + connexion.GetVersion("Connexion"));
            Console.WriteLine("Connexion.GetMotPasse(text): " + Try(() => connexion.GetMotPasse(text)));
            Console.WriteLine("Connexion.TestKey(): " + connexion.TestKey());
            return 0;
        }

        static string Try(Func<string> call)
        {
            try { return call(); }
            catch (Exception ex) { return "error: " + ex.Message; }
        }
    }
}
