/*
 * Console entry point that runs one of four demonstrations, chosen by the first argument, and
 * prints results to standard output. An unknown or missing choice prints usage to standard error
 * and returns 2. Each demonstration checks its own argument count and, when it is short, calls
 * Main with an empty array, which lands in the usage branch. The geotag and oauth2 paths run
 * Windows Forms message loops on this STAThread thread.
 */
using System;

namespace Examples
{
    /// <summary>Each part's short example; the first argument picks the part.</summary>
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            // A missing first argument becomes "", which no case matches, so it reaches default.
            switch (args.Length > 0 ? args[0] : "")
            {
                case "password": return Password(args);
                case "qr": return Qr(args);
                case "geotag": return Geotag(args);
                case "oauth2": return OAuth2(args);
                default:
                    Console.Error.WriteLine("usage: Examples.exe password <key> <text>");
                    Console.Error.WriteLine("       Examples.exe qr base64 <text> | text <text> <file> | url <url> <file>"
                        + " | mail <address> <subject> <message> <file> | geo <longitude> <latitude> <file> | tel <number> <file>");
                    Console.Error.WriteLine("       Examples.exe geotag [open]");
                    Console.Error.WriteLine("       Examples.exe oauth2 <server url> <client id> <listen port> <client certificate .pfx>");
                    return 2;
            }
        }

        /// <summary>005_Rallania's WS_Com and 006_ZenleNix's Connexion, each given the key and the text.</summary>
        static int Password(string[] args)
        {
            // With fewer than two values after "password", this calls Main with no arguments, so
            // usage prints and 2 is returned.
            if (args.Length < 3)
                return Main(new string[0]);
            string key = args[1], text = args[2];

            var wsCom = new Rallania.WS_Com();
            Console.WriteLine("WS_Com.GetVersion(\"Chilkat\"): " + wsCom.GetVersion("Chilkat"));
            Console.WriteLine("WS_Com.GetVersion(\"WS_Com\"): " + wsCom.GetVersion("WS_Com"));
            Console.WriteLine("WS_Com.Connexion(key): " + wsCom.Connexion(key));
            // Only GetMotPasse is wrapped in Try. Its exception prints as text, while an exception
            // from any other call here ends the program.
            Console.WriteLine("WS_Com.GetMotPasse(text): " + Try(() => wsCom.GetMotPasse(text)));
            Console.WriteLine("WS_Com.TestKey(): " + wsCom.TestKey());

            var connexion = new ZenleNix.Connexion(key);
            Console.WriteLine("Connexion.GetVersion(\"Chilkat\"): " + connexion.GetVersion("Chilkat"));
            Console.WriteLine("Connexion.GetVersion(\"Connexion\"): " + connexion.GetVersion("Connexion"));
            Console.WriteLine("Connexion.GetMotPasse(text): " + Try(() => connexion.GetMotPasse(text)));
            Console.WriteLine("Connexion.TestKey(): " + connexion.TestKey());
            return 0;
        }

        /// <summary>003_QRGenerator: one of WrapperQrGenerator's methods, chosen by the payload kind.</summary>
        static int Qr(string[] args)
        {
            var qr = new QRGenerator.WrapperQrGenerator();
            string kind = args.Length > 1 ? args[1] : "";
            // n counts the values after the kind. For example, the arguments qr url U F give n = 2
            // and select GenerateQrCodeWithUrl(U, F).
            int n = args.Length - 2;
            // A kind and count that match no row give null. So does a method that itself returns
            // null, and either way usage prints.
            string result =
                kind == "base64" && n == 1 ? qr.GenerateQRCode(args[2]) :
                kind == "text" && n == 2 ? qr.GenerateQRCodeAsFile(args[2], args[3]) :
                kind == "url" && n == 2 ? qr.GenerateQrCodeWithUrl(args[2], args[3]) :
                kind == "mail" && n == 4 ? qr.GenerateQRcodeWithMail(args[2], args[3], args[4], args[5]) :
                kind == "geo" && n == 3 ? qr.GenerateQRcodeToGoogleMap(args[2], args[3], args[4]) :
                kind == "tel" && n == 2 ? qr.GenerateQRcodeToTel(args[2], args[3]) : null;
            if (result == null)
                return Main(new string[0]);
            Console.WriteLine(result);
            return 0;
        }

        /// <summary>002_GeotaggingPlugin in the host's place: the plug-in's menu entry in the main view runs
        /// it; "open" uses that entry once the window shows.</summary>
        static int Geotag(string[] args)
        {
            GDPlugin.IPlugin plugin = new GeotaggingPlugin.Geotagging();
            plugin.RunOnStart();
            gdGCS.MainView view = gdGCS.MainView.GetInstance();
            var menu = new System.Windows.Forms.MenuStrip();
            System.Windows.Forms.ToolStripItemCollection items = menu.Items;
            System.Windows.Forms.ToolStripMenuItem entry = null;
            // Each path segment becomes a nested menu item. For example, a MenuPath of "A/B" puts
            // B under A, and entry ends as B, the item that runs the plug-in.
            foreach (string part in plugin.MenuPath.Split('/'))
            {
                entry = new System.Windows.Forms.ToolStripMenuItem(part);
                items.Add(entry);
                items = entry.DropDownItems;
            }
            // entry is non-null here because Split always yields at least one part.
            entry.Click += (sender, e) => plugin.Run();
            view.MainMenuStrip = menu;
            view.Controls.Add(menu);
            // RunOnClose is tied to the view closing and pairs with the RunOnStart call above.
            view.FormClosed += (sender, e) => plugin.RunOnClose();
            if (args.Length > 1 && args[1] == "open")
                view.Shown += (sender, e) => entry.PerformClick();
            System.Windows.Forms.Application.Run(view);
            return 0;
        }

        /// <summary>004_PelbenorOAuth2's four logins against the server at the given URL (its
        /// authorize and token endpoints), the browser login listening on the given port, the service
        /// login signing its assertion with the certificate (a PKCS#12 file with no password).</summary>
        static int OAuth2(string[] args)
        {
            if (args.Length < 5)
                return Main(new string[0]);
            // Trailing slashes are trimmed and then one slash is added, so "h/" and "h" both give
            // "h/token" as the token endpoint.
            string server = args[1].TrimEnd('/') + "/", clientId = args[2];
            var helper = new Pelbenor.OAuth2.OAuth2Helper();

            // The PKCS#12 file is opened with an empty password. A bad path or password throws
            // here, before any login runs.
            var certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(args[4], "");
            // .Result blocks until ServerLogin's task ends and rethrows any failure wrapped in an
            // AggregateException.
            Print("ServerLogin", helper.ServerLogin(new Pelbenor.OAuth2.ServerAuthParams
            {
                TokenEndPoint = server + "token", ClientID = clientId, Scope = "api", Certificate = certificate
            }).Result);

            var browserLogin = new Pelbenor.OAuth2.PKCEAuthParams
            {
                AuthorizationEndPoint = server + "authorize", TokenEndPoint = server + "token", ClientID = clientId,
                Scope = "openid", ListenPort = int.Parse(args[3]), EnableCodeChallenge = true
            };
            // The synchronous login runs first, and its RefreshToken feeds the refresh step at the
            // end.
            Pelbenor.OAuth2.AuthResponse user = helper.UserLogin(browserLogin);
            Print("UserLogin", user);
            // The awaited login goes on in the wait dialog's message loop, as in a form's event handler.
            Pelbenor.OAuth2.AuthResponse userAsync = null;
            var messageLoop = new System.Windows.Forms.ApplicationContext();
            // The continuation is queued on the synchronization context current at this point. It
            // stores the result, which rethrows a failed login, and calls ExitThread to end the
            // loop that Application.Run starts below.
            helper.UserLoginAsync(browserLogin).ContinueWith(login => { userAsync = login.Result; messageLoop.ExitThread(); },
                System.Threading.Tasks.TaskScheduler.FromCurrentSynchronizationContext());
            System.Windows.Forms.Application.Run(messageLoop);
            Print("UserLoginAsync", userAsync);
            // The refresh uses the token from the synchronous UserLogin, not the one from the
            // async login, and passes null as the second argument.
            Print("RefreshUserToken", helper.RefreshUserToken(clientId, null, user.RefreshToken, server + "token"));
            return 0;
        }

        /// <summary>
        /// The refresh token is printed only when it is present. On failure, only ErrorMessage is
        /// shown.
        /// </summary>
        static void Print(string call, Pelbenor.OAuth2.AuthResponse response)
        {
            Console.WriteLine(call + ": " + (response.IsSuccess
                ? "access token " + response.AccessToken + (response.RefreshToken != null ? ", refresh token " + response.RefreshToken : "")
                : "error: " + response.ErrorMessage));
        }

        /// <summary>
        /// Turns any exception into an "error: " string, so the calling line still prints and the
        /// next calls run.
        /// </summary>
        static string Try(Func<string> call)
        {
            try { return call(); }
            catch (Exception ex) { return "error: " + ex.Message; }
        }
    }
}
