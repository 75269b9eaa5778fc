using System.Security.Cryptography.X509Certificates;

namespace Pelbenor.OAuth2 {
    /// <summary>
    /// Shared endpoint, client and scope settings for both login kinds. The client id and token
    /// endpoint are required by every flow; Scope may be left empty.
    /// </summary>
    public abstract class AuthParams    {
        public string         TokenEndPoint { get; set; }
        public string         ClientID      { get; set; }
        public string         Scope         { get; set; }
    }

    /// <summary>
    /// Parameters for the service login. The certificate signs the client assertion and must hold a
    /// private key usable for RS256.
    /// </summary>
    public class ServerAuthParams : AuthParams {
        public X509Certificate2 Certificate  {get;set;}
    }


    /// <summary>
    /// Parameters for the browser login. ListenPort must be above zero for the async login, because
    /// the local listener receives the redirect on that port.
    /// </summary>
    public class PKCEAuthParams : AuthParams {
        public string AuthorizationEndPoint { get; set; }
        /// <summary>
        /// Valgfritt. Client token for klienten
        /// </summary>
        public string Secret { get; set; }
        /// <summary>
        /// Portnummeret som vår applikasjon skal lytte på for innkommende kall fra OAuth2 serveren
        /// </summary>
        public int    ListenPort   { get;set; }
        /// <summary>
        /// True=vanlig ved bruk av PKCE, False=ved bruk av Authorization code flow
        /// </summary>
        public bool   EnableCodeChallenge   { get; set; }
        /// <summary>
        /// Valgfri. Dersom spesifisert vil denne overskrive den innebygde HTML koden som viser teksten "Du er nå logget inn" når brukeren returneres fra auth serveren.
        /// </summary>
        public string RedirectHTML { get; set; }
    }
}
