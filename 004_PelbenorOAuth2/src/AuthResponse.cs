/*
 * Carries a login result: tokens on success or an exception's message on failure, with success
 * judged only by a non-blank access token.
 */
using System;

namespace Pelbenor.OAuth2 {
    public class AuthResponse {
        public string   AccessToken  { get; set; }
        public string   RefreshToken { get; set; }
        public string   ErrorMessage { get; set; }
        public bool     IsSuccess    => !string.IsNullOrWhiteSpace( AccessToken );

        public AuthResponse( string token, string refreshToken ) {
            AccessToken  = token;
            RefreshToken = refreshToken;
        }

        /// <summary>
        /// Uses the inner exception's message when one exists; AccessToken stays null here, so
        /// IsSuccess is false.
        /// </summary>
        public AuthResponse( Exception error ) {
            if ( error == null ) {
                ErrorMessage = "No errormessage specified";
            }
            else { ErrorMessage = error.InnerException != null ? error.InnerException.Message : error.Message; }
        }
    }
}
