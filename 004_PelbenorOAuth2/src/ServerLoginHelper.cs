/*
 * Obtains an access token with the client credentials grant, authenticating the client with a
 * short-lived JWT signed by its certificate instead of a secret. Login checks the parameters,
 * builds the assertion through GetClientToken, posts the request to the token endpoint and turns
 * every failure into an error AuthResponse, including failed argument checks and a missing
 * certificate.
 */
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Security.Claims;
using System.Security.Cryptography.X509Certificates;
using System.Threading.Tasks;
using IdentityModel;
using IdentityModel.Client;
using Microsoft.IdentityModel.Tokens;

namespace Pelbenor.OAuth2 {
    internal static class ServerLoginHelper {
        internal static async Task<AuthResponse> Login(ServerAuthParams aParams) {
            HttpClient client = null;
            try {
                if ( aParams == null ) {
                    throw new ArgumentException( "ServerAuthParams is missing (null)" );
                }

                if ( string.IsNullOrWhiteSpace( aParams.ClientID ) ) {
                    throw new ArgumentException( "Client id missing" );
                }

                if ( string.IsNullOrWhiteSpace( aParams.TokenEndPoint ) ) {
                    throw new ArgumentException( "Endpoint information is missing (token endpoint)" );
                }

                client = new HttpClient();

                // The nested initializer fills in the request's existing ClientAssertion object;
                // the assertion's audience is the token endpoint URL itself.
                var tokenResponse = await client.RequestClientCredentialsTokenAsync(new ClientCredentialsTokenRequest {
                    Address = aParams.TokenEndPoint,
                    Scope = aParams.Scope,
                    ClientAssertion = {
                        Type = "urn:ietf:params:oauth:client-assertion-type:jwt-bearer",
                        Value = GetClientToken( aParams.Certificate, aParams.ClientID, aParams.TokenEndPoint)
                    }
                });

                // An error reported by the endpoint becomes an exception here, so the single catch
                // below reports it through ErrorMessage.
                if ( tokenResponse.IsError ) {
                    throw new Exception( tokenResponse.Error );
                }

                return new AuthResponse( tokenResponse.AccessToken, tokenResponse.RefreshToken );
            }
            catch ( Exception ex ) {
                return new AuthResponse( ex );
            }
            finally {
                client?.Dispose();
            }
        }

        /// <summary>
        /// Issuer and subject are both the client id, and the audience is the token endpoint. The
        /// token carries a fresh GUID as jti and is valid for one minute: if issued at time T, it
        /// is accepted only from T to T plus 60 seconds. Each call therefore yields a distinct
        /// assertion, signed with RS256 using the certificate's key.
        /// </summary>
        private static string GetClientToken( X509Certificate2 certificate, string clientID, string audience) {
            if ( certificate == null ) {
                throw new ArgumentException( "certificate" );
            }
            var key              = new X509SecurityKey(certificate);
            var signingCredentials = new SigningCredentials( key, SecurityAlgorithms.RsaSha256 );

            
            var now              = DateTime.UtcNow;

            var token = new JwtSecurityToken(
                clientID,
                audience,
                new List<Claim> {
                    new Claim(JwtClaimTypes.JwtId, Guid.NewGuid().ToString()),
                    new Claim(JwtClaimTypes.Subject, clientID),
                    new Claim(JwtClaimTypes.IssuedAt, now.ToEpochTime().ToString(), ClaimValueTypes.Integer64)
                 },
                now,
                now.AddMinutes( 1),
                signingCredentials
            );
            return new JwtSecurityTokenHandler().WriteToken( token );
        }
    }
}
