// Stand-in for the OAuth2 authorization server that 004_PelbenorOAuth2 logs in to, on 127.0.0.1 (and
// localhost); its canonical address, which assertions must name, is 127.0.0.1.
// Authorize endpoint: redirects to the client's redirect_uri with a fresh code, or with
// error=access_denied for a client it is told to deny. Token endpoint: authorization_code (checks the
// code, redirect_uri and PKCE verifier), refresh_token (rotates the refresh token), and
// client_credentials with a jwt-bearer client_assertion (checks iss, sub, aud and exp; the signature
// is not checked, as no client certificate is registered here). Tokens are fresh random strings.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace AuthServer
{
    public class OAuth2Server : IDisposable
    {
        private class Grant
        {
            public string ClientId, RedirectUri, CodeChallenge;
        }

        private readonly HttpListener m_listener = new HttpListener();
        private readonly HashSet<string> m_denied;
        private readonly Dictionary<string, Grant> m_codes = new Dictionary<string, Grant>();
        private readonly Dictionary<string, string> m_refreshTokens = new Dictionary<string, string>();
        private readonly JavaScriptSerializer m_json = new JavaScriptSerializer();

        public string BaseUrl { get; }
        public string AuthorizeUrl { get { return BaseUrl + "authorize"; } }
        public string TokenUrl { get { return BaseUrl + "token"; } }
        /// <summary>The access tokens issued, newest last.</summary>
        public List<string> IssuedAccessTokens { get; } = new List<string>();

        public OAuth2Server(int port, params string[] deniedClients)
        {
            BaseUrl = "http://127.0.0.1:" + port + "/";
            m_denied = new HashSet<string>(deniedClients);
            m_listener.Prefixes.Add(BaseUrl);
            m_listener.Prefixes.Add("http://localhost:" + port + "/");
        }

        public OAuth2Server Start()
        {
            m_listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
            return this;
        }

        public void Dispose()
        {
            m_listener.Close();
        }

        private void Serve()
        {
            while (m_listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = m_listener.GetContext(); }
                catch (Exception) { return; }
                try
                {
                    lock (m_codes)
                        Handle(ctx);
                }
                catch (Exception ex)
                {
                    Reply(ctx.Response, 500, "text/plain", ex.Message);
                }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            string path = ctx.Request.Url.AbsolutePath;
            if (path == "/authorize" && ctx.Request.HttpMethod == "GET")
                Authorize(ctx.Request.QueryString, ctx.Response);
            else if (path == "/token" && ctx.Request.HttpMethod == "POST")
            {
                string body;
                using (var reader = new StreamReader(ctx.Request.InputStream, Encoding.UTF8))
                    body = reader.ReadToEnd();
                Token(HttpUtility.ParseQueryString(body), ctx.Response);
            }
            else
                Reply(ctx.Response, 404, "text/plain", "Not found");
        }

        private void Authorize(NameValueCollection q, HttpListenerResponse response)
        {
            string clientId = q["client_id"], redirectUri = q["redirect_uri"];
            if (string.IsNullOrEmpty(clientId) || string.IsNullOrEmpty(redirectUri) || q["response_type"] != "code")
            {
                Reply(response, 400, "text/plain", "client_id, redirect_uri and response_type=code are required");
                return;
            }
            if (q["code_challenge"] != null && q["code_challenge_method"] != "S256")
            {
                Reply(response, 400, "text/plain", "only the S256 code challenge method is supported");
                return;
            }
            string query;
            if (m_denied.Contains(clientId))
                query = "error=access_denied";
            else
            {
                string code = NewToken();
                m_codes[code] = new Grant { ClientId = clientId, RedirectUri = redirectUri, CodeChallenge = q["code_challenge"] };
                query = "code=" + Uri.EscapeDataString(code);
            }
            if (q["state"] != null)
                query += "&state=" + Uri.EscapeDataString(q["state"]);
            response.Redirect(redirectUri + (redirectUri.Contains("?") ? "&" : "?") + query);
            response.Close();
        }

        private void Token(NameValueCollection form, HttpListenerResponse response)
        {
            string clientId;
            bool withRefreshToken = true;
            switch (form["grant_type"])
            {
                case "authorization_code":
                    Grant grant;
                    if (form["code"] == null || !m_codes.TryGetValue(form["code"], out grant))
                    {
                        Error(response, "invalid_grant", "unknown or used code");
                        return;
                    }
                    m_codes.Remove(form["code"]);
                    if (form["client_id"] != grant.ClientId || form["redirect_uri"] != grant.RedirectUri)
                    {
                        Error(response, "invalid_grant", "client_id or redirect_uri differs from the authorization request");
                        return;
                    }
                    if (grant.CodeChallenge != null && (form["code_verifier"] == null || S256(form["code_verifier"]) != grant.CodeChallenge))
                    {
                        Error(response, "invalid_grant", "the code verifier does not match the code challenge");
                        return;
                    }
                    clientId = grant.ClientId;
                    break;
                case "refresh_token":
                    if (form["refresh_token"] == null || !m_refreshTokens.TryGetValue(form["refresh_token"], out clientId)
                        || (form["client_id"] != null && form["client_id"] != clientId))
                    {
                        Error(response, "invalid_grant", "unknown refresh token");
                        return;
                    }
                    m_refreshTokens.Remove(form["refresh_token"]);
                    break;
                case "client_credentials":
                    clientId = CheckAssertion(form);
                    if (clientId == null)
                    {
                        Error(response, "invalid_client", "the client assertion is not valid for this server");
                        return;
                    }
                    withRefreshToken = false;
                    break;
                default:
                    Error(response, "unsupported_grant_type", form["grant_type"]);
                    return;
            }
            if (m_denied.Contains(clientId))
            {
                Error(response, "unauthorized_client", "this client is denied");
                return;
            }
            var reply = new Dictionary<string, object>
            {
                { "access_token", NewToken() },
                { "token_type", "Bearer" },
                { "expires_in", 3600 },
            };
            IssuedAccessTokens.Add((string)reply["access_token"]);
            if (withRefreshToken)
            {
                string refresh = NewToken();
                m_refreshTokens[refresh] = clientId;
                reply["refresh_token"] = refresh;
            }
            Reply(response, 200, "application/json", m_json.Serialize(reply));
        }

        /// <summary>The client id of a jwt-bearer assertion whose issuer and subject are that client, whose
        /// audience is this token endpoint and which has not expired; null otherwise.</summary>
        private string CheckAssertion(NameValueCollection form)
        {
            if (form["client_assertion_type"] != "urn:ietf:params:oauth:client-assertion-type:jwt-bearer" || form["client_assertion"] == null)
                return null;
            string[] parts = form["client_assertion"].Split('.');
            if (parts.Length != 3)
                return null;
            Dictionary<string, object> claims;
            try
            {
                string b64 = parts[1].Replace('-', '+').Replace('_', '/');
                b64 = b64.PadRight(b64.Length + (4 - b64.Length % 4) % 4, '=');
                claims = m_json.Deserialize<Dictionary<string, object>>(Encoding.UTF8.GetString(Convert.FromBase64String(b64)));
            }
            catch (Exception)
            {
                return null;
            }
            string iss = claims.TryGetValue("iss", out object i) ? i as string : null;
            string sub = claims.TryGetValue("sub", out object s) ? s as string : null;
            object aud = claims.TryGetValue("aud", out object a) ? a : null;
            bool audOk = aud as string == TokenUrl || (aud is object[] list && Array.IndexOf(list, TokenUrl) >= 0);
            long exp = claims.TryGetValue("exp", out object e) ? Convert.ToInt64(e) : 0;
            if (string.IsNullOrEmpty(iss) || iss != sub || !audOk || exp < DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                return null;
            return iss;
        }

        private void Error(HttpListenerResponse response, string error, string description)
        {
            Reply(response, 400, "application/json", m_json.Serialize(new Dictionary<string, string> { { "error", error }, { "error_description", description } }));
        }

        private static void Reply(HttpListenerResponse response, int status, string contentType, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            response.StatusCode = status;
            response.ContentType = contentType;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private static string S256(string verifier)
        {
            using (var sha = SHA256.Create())
                return Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(verifier)));
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        private static string NewToken()
        {
            byte[] b = new byte[32];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
            return Base64Url(b);
        }

        /// <summary>AuthServer.exe [port] [client id to deny ...]; the port defaults to 9000.</summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 9000;
            var denied = new string[Math.Max(0, args.Length - 1)];
            Array.Copy(args, Math.Min(1, args.Length), denied, 0, denied.Length);
            using (var server = new OAuth2Server(port, denied).Start())
            {
                Console.WriteLine("OAuth2 server stand-in: authorize " + server.AuthorizeUrl + ", token " + server.TokenUrl);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
