/*
 * Runs the interactive OAuth2 authorization code flow, with optional PKCE, and refresh-token
 * renewal through the library's OAuth2 object. Both login methods validate the parameters,
 * configure the object and open the authorization URL in the default browser, then wait for the
 * flow to end. LoginAsync awaits the library's monitor task against a three-minute timeout, while
 * Login polls the flow state on the calling thread. Cancel reaches either wait through shared
 * state: _cancel for Login and _tcsLogin for LoginAsync.
 */
using System;
using System.Threading.Tasks;
using Chilkat;
using Task = Chilkat.Task;

namespace Pelbenor.OAuth2 {
    internal class UserLoginHelper {
        /// <summary>
        /// Runs once before the class is first used, unlocking the library bundle with a key read
        /// through Configuration.InternalSettings.Get, which is given a fallback value.
        /// </summary>
        static UserLoginHelper() {
            Global x = new Global();
            string unlockKey = Configuration.InternalSettings.Get("Chilkat.UnlockKey", "trial_please");
            x.UnlockBundle( unlockKey ); 
        }
        /// <summary>
        /// Exists only while LoginAsync waits. It is completed with true by the task-completed
        /// event or with false by Cancel, and whichever comes first decides the outcome.
        /// </summary>
        private TaskCompletionSource<bool> _tcsLogin;
        /// <summary>
        /// Set by Cancel and polled by Login; nothing in this class clears it, so it stays set for
        /// the instance, which OAuth2Helper creates anew for each call.
        /// </summary>
        private          bool                      _cancel;

        /// <summary>
        /// Can be called with no login running: the null check and TrySetResult make it do nothing
        /// to a finished or absent async wait.
        /// </summary>
        internal void Cancel() {
            _cancel = true;
            _tcsLogin?.TrySetResult( false );
        }

        /// <summary>
        /// Exchanges the refresh token at the token endpoint. The secret may be null or empty,
        /// while the other three values must be non-empty. On success, both tokens are read back
        /// from the object after renewal, and a failure message comes from LastErrorText or a fixed
        /// fallback.
        /// </summary>
        internal AuthResponse RefreshToken(string clientID, string secret, string refreshToken, string tokenEndPoint) {
            Chilkat.OAuth2 oauth2 = null;

            try {
                if ( string.IsNullOrEmpty( clientID ) ) {
                    throw new ArgumentNullException("ClientID missing endpoint missing");
                }

                if ( string.IsNullOrEmpty( refreshToken ) ) {
                    throw new ArgumentNullException("Refresh token is missing");
                }

                if ( string.IsNullOrEmpty( tokenEndPoint ) ) {
                    throw new ArgumentNullException("Token endpoint missing");
                }
                oauth2                 = new Chilkat.OAuth2();
                oauth2.ClientId        = clientID;
                oauth2.ClientSecret    = secret;
                oauth2.RefreshToken    = refreshToken;
                oauth2.TokenEndpoint   = tokenEndPoint;

                bool success = oauth2.RefreshAccessToken();
                if (success) {
                    return new AuthResponse(oauth2.AccessToken, oauth2.RefreshToken);
                }

                string s = oauth2.LastErrorText;
                if ( string.IsNullOrWhiteSpace( s ) ) {
                    s = "Unspecified error when trying to refresh access token";
                }
                throw new Exception(s);
            }
            catch ( Exception ex ) {
                return new AuthResponse(ex);
            }
            finally {
                oauth2?.Dispose();
            }
        }

        internal async Task<AuthResponse> LoginAsync(PKCEAuthParams  aParams) {
            Chilkat.OAuth2 oauth2   = null;
            Task   ckTask   = null;

            try {
                if (aParams == null) {
                    throw new ArgumentNullException("aParams");
                }

                if (string.IsNullOrEmpty(aParams.AuthorizationEndPoint)) {
                    throw new ArgumentNullException("Authorization endpoint missing");
                }

                if (string.IsNullOrEmpty(aParams.TokenEndPoint)) {
                    throw new ArgumentNullException("Token endpoint missing");
                }

                if (string.IsNullOrEmpty(aParams.ClientID)) {
                    throw new ArgumentNullException("Client id missing");
                }

                if ( aParams.ListenPort <= 0 ) {
                    throw new ArgumentException("Ugyldig portnummer angitt");
                }
                oauth2                      = new Chilkat.OAuth2();
                oauth2.ListenPort           = aParams.ListenPort;
	            oauth2.AuthorizationEndpoint= aParams.AuthorizationEndPoint;
	            oauth2.TokenEndpoint        = aParams.TokenEndPoint;
	            oauth2.ClientId             = aParams.ClientID;
	            oauth2.ClientSecret         = aParams.Secret;
	            oauth2.CodeChallenge        = aParams.EnableCodeChallenge;
                oauth2.Scope                = aParams.Scope;
                oauth2.RedirectAllowHtml    = string.IsNullOrWhiteSpace( aParams.RedirectHTML ) ? Properties.Resources.redirect_html : aParams.RedirectHTML;

                string url = oauth2.StartAuth();
                if (string.IsNullOrWhiteSpace(url)  || !oauth2.LastMethodSuccess) {
                    throw new Exception("StartAuth failed. " + oauth2.LastErrorText);
                }
                System.Diagnostics.Process.Start(url);

                // Created before the handler is hooked and the task runs, so a completion event or
                // Cancel that comes at once is not lost.
                _tcsLogin = new TaskCompletionSource<bool>();
                oauth2.OnTaskCompleted += Oauth2_OnTaskCompleted;

                // The returned task is started by Run; when it finishes, OnTaskCompleted completes
                // _tcsLogin with true.
                ckTask = oauth2.MonitorAsync();
                if ( ckTask == null ) {
                    throw new Exception( "Failed to start montoring auth object" );
                }
                ckTask.Run();

                // Waits for whichever comes first: completion or Cancel through _tcsLogin, or a
                // delay of 180000 ms, which is three minutes.
                await System.Threading.Tasks.Task.WhenAny(_tcsLogin.Task, System.Threading.Tasks.Task.Delay( 180000 ) );
                // After a timeout or Cancel the monitor may still be running, so both the task and
                // the flow are cancelled before the object is disposed.
                if ( !ckTask.Finished ) {
                    ckTask.Cancel();
                    oauth2.Cancel();
                }

                // An uncompleted source means the delay won, a false result means Cancel, and true
                // means the flow finished and its state is inspected.
                if ( !_tcsLogin.Task.IsCompleted ) {
                    throw new LoginException( "Timeout ved login" );
                }

                if ( !_tcsLogin.Task.Result ) {
                    throw new LoginException( "Avbrutt av bruker" );
                }

                // State 3 yields the tokens and state 4 is reported as access denied; any other
                // state takes the library's FailureInfo text or a fixed fallback.
                if (oauth2.AuthFlowState == 3) {
                    return new AuthResponse(oauth2.AccessToken, oauth2.RefreshToken);
                }
                if (oauth2.AuthFlowState == 4) {
                    throw new Exception("Access denied");
                }
                string s = oauth2.FailureInfo;
                if (string.IsNullOrWhiteSpace(s)) {
                    s = "Authorization failed. Reason not specified";
                }
                throw new Exception(s);
            }
            catch ( Exception ex ) {
                return new AuthResponse(ex);
            }
            finally {
                ckTask?.Dispose();
                oauth2?.Dispose();
                // Clearing the source makes a late completion event or a Cancel after this call do
                // nothing.
                _tcsLogin = null;
            }
        }

        /// <summary>
        /// Uses TrySetResult, so an event arriving after Cancel has already completed the source
        /// with false is ignored.
        /// </summary>
        private void Oauth2_OnTaskCompleted(object sender, TaskCompletedEventArgs args)
        {
            _tcsLogin?.TrySetResult( true );
        }

        /// <summary>
        /// Blocking variant: instead of the monitor task it polls the flow state, sleeping 100 ms
        /// per step and calling DoEvents so queued window messages are handled while it blocks.
        /// </summary>
        internal  AuthResponse Login(PKCEAuthParams  aParams) {
            Chilkat.OAuth2 oauth2 = null;
          
            try {
                if (aParams == null) {
                    throw new ArgumentNullException("aParams");
                }

                if (string.IsNullOrEmpty(aParams.AuthorizationEndPoint)) {
                    throw new ArgumentNullException("Authorization endpoint missing");
                }

                if (string.IsNullOrEmpty(aParams.TokenEndPoint)) {
                    throw new ArgumentNullException("Token endpoint missing");
                }

                if (string.IsNullOrEmpty(aParams.ClientID)) {
                    throw new ArgumentNullException("Client id missing");
                }
                oauth2                      = new Chilkat.OAuth2();
                oauth2.ListenPort           = aParams.ListenPort;
	            oauth2.AuthorizationEndpoint= aParams.AuthorizationEndPoint;
	            oauth2.TokenEndpoint        = aParams.TokenEndPoint;
	            oauth2.ClientId             = aParams.ClientID;
	            oauth2.ClientSecret         = aParams.Secret;
	            oauth2.CodeChallenge        = aParams.EnableCodeChallenge;
                oauth2.Scope                = aParams.Scope;
                oauth2.RedirectAllowHtml    = string.IsNullOrWhiteSpace( aParams.RedirectHTML ) ? Properties.Resources.redirect_html : aParams.RedirectHTML;
                string url = oauth2.StartAuth();
                if (string.IsNullOrWhiteSpace(url)  || !oauth2.LastMethodSuccess) {
                    throw new Exception("StartAuth failed. " + oauth2.LastErrorText);
                }
                System.Diagnostics.Process.Start(url);

                int ms = 0;
                // Up to 600 steps of 100 ms give about 60 seconds of sleep; the loop ends early
                // once the state reaches 3 or more or _cancel is set.
                while ( ms < 60000 ) {
                    if ( oauth2.AuthFlowState >= 3 ) {
                        break;
                    }
                    oauth2.SleepMs( 100 );
                    ms += 100;
                    System.Windows.Forms.Application.DoEvents();
                    if ( _cancel ) {
                        break;
                    }
                }

                if (_cancel) {
                    return new AuthResponse( new Exception("Avbrutt av bruker") );
                }

                if (oauth2.AuthFlowState == 3) {
                    return new AuthResponse(oauth2.AccessToken, oauth2.RefreshToken);
                }
                if (oauth2.AuthFlowState == 4) {
                    throw new Exception("Access denied");
                }
                // Reaching the time limit also lands here, since the state stays below 3, so a
                // timeout is reported with FailureInfo or the fallback text.
                string s = oauth2.FailureInfo;
                if (string.IsNullOrWhiteSpace(s)) {
                    s = "Authorization failed. Reason not specified";
                }
                throw new Exception(s);
            }
            catch ( Exception ex ) {
                return new AuthResponse(ex);
            }
            finally {
                // The flow is cancelled only when it never reached state 3 or beyond: after a
                // cancel, after a timeout, or after an error thrown before the wait.
                if ( oauth2 != null && oauth2.AuthFlowState < 3 ) {
                    oauth2.Cancel();
                }
                oauth2?.Dispose();
            }
        }
        
    }

    internal class LoginException : Exception
    {
        public LoginException(string errMsg) : base( errMsg ) { }
    }
}
