/*
 * Drives OAuth2Helper's service and browser logins against a local OAuth2Server and compares the
 * results with the tokens that server recorded as issued. The service login relies on a
 * certificate to sign its client assertion. Browser logins use PKCE with a local listen port and
 * run on a UI thread. The awaited variant runs inside a message loop so its continuations can
 * resume. Each test instance starts its own server on a fresh port, and Dispose stops it.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using AuthServer;
using Pelbenor.OAuth2;
using Xunit;

namespace Security.Tests
{
    /// <summary>004_PelbenorOAuth2's logins against the server stand-in; the browser logins need the
    /// browser stand-in (stubs/Browser/with-browser) and a display.</summary>
    public class OAuth2Tests : IDisposable
    {
        /// <summary>
        /// The server starts in the field initializer, so every test gets a running one.
        /// "denied-client" is the client id it refuses, which BrowserLogins_ReportADeniedLogin
        /// relies on.
        /// </summary>
        readonly OAuth2Server m_server = new OAuth2Server(FreePort(), "denied-client").Start();
        readonly OAuth2Helper m_helper = new OAuth2Helper();

        public void Dispose()
        {
            m_server.Dispose();
        }

        static int FreePort()
        {
            // Binding to port 0 lets the OS pick an unused loopback port. The port is read and the
            // listener stopped so the caller can bind that port again.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs an awaited login as a form's event handler would: in the wait dialog's message loop.</summary>
        static AuthResponse InMessageLoop(Func<Task<AuthResponse>> login)
        {
            return UiThread.Run(() => MessageLoop(login));
        }

        static AuthResponse MessageLoop(Func<Task<AuthResponse>> login)
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            // With the Windows Forms context installed, awaits inside login resume on this thread.
            // The continuation is queued on it too, so it runs only while Application.Run pumps
            // messages. It stores the result and ends the loop, and the finally block then
            // restores the caller's previous context.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            try
            {
                AuthResponse response = null;
                var messageLoop = new ApplicationContext();
                login().ContinueWith(done => { response = done.Result; messageLoop.ExitThread(); }, TaskScheduler.FromCurrentSynchronizationContext());
                Application.Run(messageLoop);
                return response;
            }
            finally { SynchronizationContext.SetSynchronizationContext(previous); }
        }

        PKCEAuthParams BrowserLogin(string clientId = "desktop-app")
        {
            // Each call takes a new free port for the helper to listen on, and EnableCodeChallenge
            // turns on PKCE.
            return new PKCEAuthParams
            {
                AuthorizationEndPoint = m_server.AuthorizeUrl, TokenEndPoint = m_server.TokenUrl, ClientID = clientId,
                Scope = "openid", ListenPort = FreePort(), EnableCodeChallenge = true
            };
        }

        ServerAuthParams ServiceLogin(string tokenEndPoint)
        {
            // The certificate is loaded from data/client.pfx next to the test binaries and is what
            // signs the assertion.
            return new ServerAuthParams
            {
                TokenEndPoint = tokenEndPoint, ClientID = "service", Scope = "api",
                Certificate = new X509Certificate2(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "client.pfx"), "")
            };
        }

        [Fact]
        public async Task ServerLogin_GetsATokenWithASignedClientAssertion()
        {
            AuthResponse response = await m_helper.ServerLogin(ServiceLogin(m_server.TokenUrl));
            Assert.True(response.IsSuccess, response.ErrorMessage);
            Assert.Equal(m_server.IssuedAccessTokens.Last(), response.AccessToken);
        }

        [Fact]
        public async Task ServerLogin_ReportsAMissingClientId_AndAnAssertionTheServerRefuses()
        {
            ServerAuthParams noClient = ServiceLogin(m_server.TokenUrl);
            // A blank id counts as missing, not only an empty one.
            noClient.ClientID = " ";
            Assert.Equal("Client id missing", (await m_helper.ServerLogin(noClient)).ErrorMessage);
            // the assertion's audience is the endpoint as given, which is not this server's token endpoint
            AuthResponse refused = await m_helper.ServerLogin(ServiceLogin(m_server.TokenUrl.Replace("127.0.0.1", "localhost")));
            Assert.False(refused.IsSuccess);
            Assert.Equal("invalid_client", refused.ErrorMessage);
        }

        [Fact]
        public void UserLogin_GetsTheTokensTheServerIssues_AndRefreshUserTokenRenewsThem()
        {
            // The synchronous login runs through UiThread.Run, which hands its result back to the
            // test thread.
            AuthResponse login = UiThread.Run(() => m_helper.UserLogin(BrowserLogin()));
            Assert.True(login.IsSuccess, login.ErrorMessage);
            Assert.Equal(m_server.IssuedAccessTokens.Last(), login.AccessToken);

            AuthResponse refreshed = m_helper.RefreshUserToken("desktop-app", null, login.RefreshToken, m_server.TokenUrl);
            Assert.True(refreshed.IsSuccess, refreshed.ErrorMessage);
            // Each token the server issues is appended to IssuedAccessTokens, so Last() is the one
            // from this refresh.
            Assert.Equal(m_server.IssuedAccessTokens.Last(), refreshed.AccessToken);
            Assert.NotEqual(login.RefreshToken, refreshed.RefreshToken);
            // the server rotated the refresh token, so the old one is refused
            Assert.Contains("invalid_grant", m_helper.RefreshUserToken("desktop-app", null, login.RefreshToken, m_server.TokenUrl).ErrorMessage);
        }

        [Fact]
        public void UserLoginAsync_GetsTheTokensTheServerIssues()
        {
            // UserLoginAsync is awaited inside MessageLoop so its continuations have a UI context
            // to resume on.
            AuthResponse login = InMessageLoop(() => m_helper.UserLoginAsync(BrowserLogin()));
            Assert.True(login.IsSuccess, login.ErrorMessage);
            Assert.Equal(m_server.IssuedAccessTokens.Last(), login.AccessToken);
            Assert.NotNull(login.RefreshToken);
        }

        [Fact]
        public void BrowserLogins_ReportADeniedLogin()
        {
            Assert.Equal("Access denied", UiThread.Run(() => m_helper.UserLogin(BrowserLogin("denied-client"))).ErrorMessage);
            Assert.Equal("Access denied", InMessageLoop(() => m_helper.UserLoginAsync(BrowserLogin("denied-client"))).ErrorMessage);
        }

        [Fact]
        public void UserLogin_IsCancelledByTheWaitDialogsButton()
        {
            PKCEAuthParams login = BrowserLogin();
            // A page nobody completes keeps the login waiting, so only the cancel button can end
            // it.
            login.AuthorizationEndPoint = m_server.BaseUrl + "login-page-the-user-never-completes";
            Assert.Equal("Avbrutt av bruker", UiThread.Run(() => UserLoginCancelledByButton(login)).ErrorMessage);
            // the cancelled flow stopped listening: its port is free again (Mono may take a moment to close it)
            var listener = new TcpListener(IPAddress.Loopback, login.ListenPort);
            // Attempts 1 to 19 catch SocketException and wait 100 ms. On the 20th the filter is
            // false, so a port still held fails the test after about 1.9 seconds.
            for (int tries = 1; ; tries++)
            {
                try { listener.Start(); break; }
                catch (SocketException) when (tries < 20) { Thread.Sleep(100); }
            }
            listener.Stop();
        }

        AuthResponse UserLoginCancelledByButton(PKCEAuthParams login)
        {
            // The Windows Forms timer ticks on this thread only while a message loop runs, so it
            // fires during UserLogin's wait dialog. Every 500 ms it looks for an open form with a
            // btnCancel control, stops itself and clicks that button once.
            var timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (sender, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.ContainsKey("btnCancel"));
                if (dialog != null)
                {
                    timer.Stop();
                    ((Button)dialog.Controls["btnCancel"]).PerformClick();
                }
            };
            timer.Start();
            return m_helper.UserLogin(login);
        }

        [Fact]
        public void Logins_ReportMissingParameters()
        {
            // Each missing value is checked on a different path: the sync login for the endpoint,
            // the async login for the client id, and the refresh for an empty token.
            PKCEAuthParams noEndpoint = BrowserLogin();
            noEndpoint.AuthorizationEndPoint = null;
            Assert.Contains("Authorization endpoint missing", UiThread.Run(() => m_helper.UserLogin(noEndpoint)).ErrorMessage);
            PKCEAuthParams noClient = BrowserLogin();
            noClient.ClientID = "";
            Assert.Contains("Client id missing", InMessageLoop(() => m_helper.UserLoginAsync(noClient)).ErrorMessage);
            Assert.Contains("Refresh token is missing", m_helper.RefreshUserToken("desktop-app", null, "", m_server.TokenUrl).ErrorMessage);
        }
    }
}
