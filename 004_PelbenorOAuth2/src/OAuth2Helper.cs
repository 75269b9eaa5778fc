/*
 * Public entry point that forwards each call to the server or user login helper and passes back
 * its AuthResponse. The interactive user logins are wrapped in a loading form that is given the
 * helper.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Pelbenor.OAuth2 {

    public class OAuth2Helper {
        public async Task<AuthResponse> ServerLogin( ServerAuthParams authParams ) {
            return await ServerLoginHelper.Login( authParams );
        }

        public AuthResponse UserLogin( PKCEAuthParams authParams, IWin32Window owner = null) {
            var helper = new UserLoginHelper();
            // The form gets this same helper instance and is shown without blocking, then disposed
            // when Login returns by any path; the synchronous Login pumps Windows messages itself,
            // so the form keeps processing input meanwhile.
            using ( var waitDlg = new frmLoading(helper) ) {
                waitDlg.Show( owner );
                return helper.Login( authParams );
            }
        }

        public async Task<AuthResponse> UserLoginAsync( PKCEAuthParams authParams, IWin32Window owner = null ) {
            var helper = new UserLoginHelper();
            using ( var waitDlg = new frmLoading(helper) ) {
                waitDlg.Show( owner );
                return await helper.LoginAsync( authParams );
            }
        }

        public AuthResponse RefreshUserToken( string clientID, string secret, string refreshToken, string tokenEndPoint ) {
            var helper = new UserLoginHelper();
            return helper.RefreshToken( clientID, secret, refreshToken, tokenEndPoint );
        }
    }
}
