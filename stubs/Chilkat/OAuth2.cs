// Stand-in for the native core's OAuth2 object (see Core.cs): the authorization code flow, with PKCE
// when CodeChallenge is set, through a listener on localhost:ListenPort that takes the browser's
// redirect and exchanges its code at TokenEndpoint; and the refresh-token grant.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

internal class CoreOAuth2 : CoreObject, IDisposable
{
    internal const int Idle = 0, WaitingForRedirect = 1, WaitingForToken = 2, Succeeded = 3, Denied = 4, Failed = 5;

    internal volatile int AuthFlowState;
    private HttpListener m_listener;
    private string m_state, m_verifier;

    internal string Prop(string name) { return Get<string>(name) ?? ""; }

    static string RandomString(int bytes)
    {
        byte[] b = new byte[bytes];
        using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(b);
        return Module1.Base64Url(b);
    }

    internal string RedirectUri { get { return "http://localhost:" + Get<int>("ListenPort") + "/"; } }

    internal string StartAuth()
    {
        Cancel();
        foreach (string name in new[] { "AuthorizationEndpoint", "TokenEndpoint", "ClientId" })
            if (Prop(name).Length == 0)
                return Fail("StartAuth: " + name + " is not set.");
        if (Get<int>("ListenPort") <= 0)
            return Fail("StartAuth: ListenPort is not set.");

        m_state = RandomString(16);
        var query = new List<KeyValuePair<string, string>>
        {
            new KeyValuePair<string, string>("client_id", Prop("ClientId")),
            new KeyValuePair<string, string>("redirect_uri", RedirectUri),
            new KeyValuePair<string, string>("response_type", "code"),
            new KeyValuePair<string, string>("scope", Prop("Scope")),
            new KeyValuePair<string, string>("state", m_state),
        };
        m_verifier = null;
        if (Get<bool>("CodeChallenge"))
        {
            m_verifier = RandomString(32);
            using (var sha = SHA256.Create())
                query.Add(new KeyValuePair<string, string>("code_challenge", Module1.Base64Url(sha.ComputeHash(Encoding.ASCII.GetBytes(m_verifier)))));
            query.Add(new KeyValuePair<string, string>("code_challenge_method", "S256"));
        }

        var listener = new HttpListener();
        listener.Prefixes.Add(RedirectUri);
        try { listener.Start(); }
        catch (Exception ex)
        {
            listener.Close();
            return Fail("StartAuth: cannot listen on port " + Get<int>("ListenPort") + ": " + ex.Message);
        }
        m_listener = listener;
        AuthFlowState = WaitingForRedirect;
        new Thread(() => Listen(listener)) { IsBackground = true }.Start();

        string endpoint = Prop("AuthorizationEndpoint");
        var url = new StringBuilder(endpoint).Append(endpoint.Contains("?") ? '&' : '?');
        foreach (var kv in query)
            url.Append(kv.Key).Append('=').Append(Uri.EscapeDataString(kv.Value)).Append('&');
        Result(true);
        return url.ToString(0, url.Length - 1);
    }

    private string Fail(string error)
    {
        Result(false, error);
        return null;
    }

    /// <summary>Answers requests on the redirect URI until one carries this flow's state.</summary>
    private void Listen(HttpListener listener)
    {
        try
        {
            while (AuthFlowState == WaitingForRedirect)
            {
                HttpListenerContext ctx = listener.GetContext();
                NameValueCollection q = ctx.Request.QueryString;
                if (q["state"] != m_state)
                {
                    Answer(ctx.Response, 400, "<html><body>Unexpected request.</body></html>");
                    continue;
                }
                if (q["error"] != null)
                {
                    Set("FailureInfo", q["error"] + (q["error_description"] != null ? ": " + q["error_description"] : ""));
                    AuthFlowState = q["error"] == "access_denied" ? Denied : Failed;
                }
                else
                {
                    AuthFlowState = WaitingForToken;
                    var form = new Dictionary<string, string>
                    {
                        { "grant_type", "authorization_code" },
                        { "code", q["code"] ?? "" },
                        { "redirect_uri", RedirectUri },
                        { "client_id", Prop("ClientId") },
                    };
                    if (Prop("ClientSecret").Length > 0)
                        form["client_secret"] = Prop("ClientSecret");
                    if (m_verifier != null)
                        form["code_verifier"] = m_verifier;
                    string error = RequestToken(form);
                    if (error != null)
                        Set("FailureInfo", error);
                    AuthFlowState = error == null ? Succeeded : Failed;
                }
                Answer(ctx.Response, 200, Prop("RedirectAllowHtml"));
            }
        }
        catch (Exception ex)
        {
            // the listener was stopped by Cancel, or the flow broke
            if (AuthFlowState < Succeeded)
            {
                Set("FailureInfo", "The flow ended before it completed: " + ex.Message);
                AuthFlowState = Failed;
            }
        }
        finally
        {
            Interlocked.CompareExchange(ref m_listener, null, listener);
            listener.Close();
        }
    }

    private static void Answer(HttpListenerResponse response, int status, string html)
    {
        byte[] body = Encoding.UTF8.GetBytes(html);
        response.StatusCode = status;
        response.ContentType = "text/html; charset=utf-8";
        response.ContentLength64 = body.Length;
        response.OutputStream.Write(body, 0, body.Length);
        response.Close();
    }

    /// <summary>Posts the form to TokenEndpoint and keeps the tokens of the JSON reply; returns the
    /// error, or null on success.</summary>
    internal string RequestToken(Dictionary<string, string> form)
    {
        var body = new StringBuilder();
        foreach (var kv in form)
            body.Append(body.Length == 0 ? "" : "&").Append(kv.Key).Append('=').Append(Uri.EscapeDataString(kv.Value));
        string reply;
        int status;
        try
        {
            var request = (HttpWebRequest)WebRequest.Create(Prop("TokenEndpoint"));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            request.Accept = "application/json";
            byte[] bytes = Encoding.UTF8.GetBytes(body.ToString());
            using (Stream s = request.GetRequestStream()) s.Write(bytes, 0, bytes.Length);
            HttpWebResponse response;
            try { response = (HttpWebResponse)request.GetResponse(); }
            catch (WebException ex) when (ex.Response != null) { response = (HttpWebResponse)ex.Response; }
            using (response)
            using (var reader = new StreamReader(response.GetResponseStream()))
            {
                status = (int)response.StatusCode;
                reply = reader.ReadToEnd();
            }
        }
        catch (Exception ex)
        {
            return "Token request failed: " + ex.Message;
        }
        Dictionary<string, object> json;
        try { json = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(reply); }
        catch (Exception) { json = null; }
        if (status != 200 || json == null || !(json.TryGetValue("access_token", out object token) && token is string))
            return "Token request failed (HTTP " + status + "): " + reply;
        Set("AccessToken", (string)token);
        if (json.TryGetValue("refresh_token", out object refresh) && refresh is string)
            Set("RefreshToken", (string)refresh);
        return null;
    }

    internal bool RefreshAccessToken()
    {
        if (Prop("RefreshToken").Length == 0 || Prop("TokenEndpoint").Length == 0)
            return Result(false, "RefreshAccessToken: RefreshToken and TokenEndpoint must be set.");
        var form = new Dictionary<string, string>
        {
            { "grant_type", "refresh_token" },
            { "refresh_token", Prop("RefreshToken") },
            { "client_id", Prop("ClientId") },
        };
        if (Prop("ClientSecret").Length > 0)
            form["client_secret"] = Prop("ClientSecret");
        string error = RequestToken(form);
        return Result(error == null, error);
    }

    /// <summary>Stops listening, which frees the port; a flow still waiting ends as failed.</summary>
    internal bool Cancel()
    {
        HttpListener listener = Interlocked.Exchange(ref m_listener, null);
        if (listener == null)
            return Result(false, "No authorization flow is listening.");
        if (AuthFlowState < Succeeded)
        {
            Set("FailureInfo", "Cancelled.");
            AuthFlowState = Failed;
        }
        listener.Close();
        return Result(true);
    }

    public void Dispose()
    {
        Cancel();
    }
}

internal static unsafe partial class Module1
{
    internal static ClsOAuth2* OAuth2_new() { return (ClsOAuth2*)NewObject(new CoreOAuth2()); }
    private static CoreOAuth2 OAuth2(ClsOAuth2* p) { return Obj<CoreOAuth2>(p); }

    internal static void OAuth2_getAccessToken(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("AccessToken")); }
    internal static void OAuth2_putAccessToken(ClsOAuth2* p, XString* x) { OAuth2(p).Set("AccessToken", Str(x)); }
    internal static void OAuth2_getAuthorizationEndpoint(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("AuthorizationEndpoint")); }
    internal static void OAuth2_putAuthorizationEndpoint(ClsOAuth2* p, XString* x) { OAuth2(p).Set("AuthorizationEndpoint", Str(x)); }
    internal static void OAuth2_getClientId(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("ClientId")); }
    internal static void OAuth2_putClientId(ClsOAuth2* p, XString* x) { OAuth2(p).Set("ClientId", Str(x)); }
    internal static void OAuth2_getClientSecret(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("ClientSecret")); }
    internal static void OAuth2_putClientSecret(ClsOAuth2* p, XString* x) { OAuth2(p).Set("ClientSecret", Str(x)); }
    internal static void OAuth2_getRedirectAllowHtml(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("RedirectAllowHtml")); }
    internal static void OAuth2_putRedirectAllowHtml(ClsOAuth2* p, XString* x) { OAuth2(p).Set("RedirectAllowHtml", Str(x)); }
    internal static void OAuth2_getRefreshToken(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("RefreshToken")); }
    internal static void OAuth2_putRefreshToken(ClsOAuth2* p, XString* x) { OAuth2(p).Set("RefreshToken", Str(x)); }
    internal static void OAuth2_getScope(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("Scope")); }
    internal static void OAuth2_putScope(ClsOAuth2* p, XString* x) { OAuth2(p).Set("Scope", Str(x)); }
    internal static void OAuth2_getTokenEndpoint(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("TokenEndpoint")); }
    internal static void OAuth2_putTokenEndpoint(ClsOAuth2* p, XString* x) { OAuth2(p).Set("TokenEndpoint", Str(x)); }
    internal static void OAuth2_getFailureInfo(ClsOAuth2* p, XString* x) { SetStr(x, OAuth2(p).Prop("FailureInfo")); }
    internal static bool OAuth2_getCodeChallenge(ClsOAuth2* p) { return OAuth2(p).Get<bool>("CodeChallenge"); }
    internal static void OAuth2_putCodeChallenge(ClsOAuth2* p, bool v) { OAuth2(p).Set("CodeChallenge", v); }
    internal static int OAuth2_getListenPort(ClsOAuth2* p) { return OAuth2(p).Get<int>("ListenPort"); }
    internal static void OAuth2_putListenPort(ClsOAuth2* p, int v) { OAuth2(p).Set("ListenPort", v); }
    internal static int OAuth2_getAuthFlowState(ClsOAuth2* p) { return OAuth2(p).AuthFlowState; }

    internal static bool OAuth2_startAuth(ClsOAuth2* p, XString* url)
    {
        string s = OAuth2(p).StartAuth();
        if (s != null)
            SetStr(url, s);
        return s != null;
    }

    internal static bool OAuth2_refreshAccessToken(ClsOAuth2* p) { return OAuth2(p).RefreshAccessToken(); }
    internal static bool OAuth2_cancel(ClsOAuth2* p) { return OAuth2(p).Cancel(); }
    internal static void OAuth2_sleepMs(int ms) { Thread.Sleep(ms); }

    /// <summary>A task whose work waits until the flow has ended; it succeeds when the flow did.</summary>
    internal static ClsTask* OAuth2_monitorAsync(ClsOAuth2* p)
    {
        CoreOAuth2 o = OAuth2(p);
        var task = new CoreTask(cancel =>
        {
            while (o.AuthFlowState < CoreOAuth2.Succeeded && !cancel.IsCancellationRequested)
                Thread.Sleep(50);
            return o.AuthFlowState == CoreOAuth2.Succeeded;
        });
        o.Result(true);
        return (ClsTask*)NewObject(task);
    }
}
