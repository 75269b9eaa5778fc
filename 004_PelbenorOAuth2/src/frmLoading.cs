/*
 * Builds a small, fixed, centered dialog in code: a message label and one button. It keeps the
 * helper it was given. Clicking the button, or pressing Escape because the button is the
 * CancelButton, calls that helper's Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Pelbenor.OAuth2 {
    /// <summary>
    /// Shown while the user logs in in the browser; its button cancels the login.
    /// </summary>
    internal class frmLoading : Form {
        /// <summary>
        /// This is kept only for the button's click handler; no other member reads it.
        /// </summary>
        private readonly UserLoginHelper _helper;

        internal frmLoading( UserLoginHelper helper ) {
            _helper = helper;
            Text            = "Innlogging";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition   = FormStartPosition.CenterScreen;
            ClientSize      = new Size( 320, 110 );
            MaximizeBox     = false;
            MinimizeBox     = false;
            var label = new Label {
                Text     = "Fullfør innloggingen i nettleseren...",
                AutoSize = true,
                Location = new Point( 20, 20 )
            };
            var btnCancel = new Button {
                Name     = "btnCancel",
                Text     = "Avbryt",
                Location = new Point( 120, 60 ),
                Size     = new Size( 80, 28 )
            };
            // The lambda captures this form, so each click calls Cancel on the same helper passed
            // to the constructor.
            btnCancel.Click += ( sender, e ) => _helper.Cancel();
            CancelButton = btnCancel;
            Controls.Add( label );
            Controls.Add( btnCancel );
        }
    }
}
