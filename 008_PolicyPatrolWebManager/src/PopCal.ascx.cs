/*
 * User-control code-behind whose Load handler, wired in OnInit, does nothing, adding no
 * server-side behaviour.
 */
using System;

namespace PolicyPatrolWebManager {
    public class PopCal : System.Web.UI.UserControl {
        private void Page_Load(object sender, System.EventArgs e) {
        }

        override protected void OnInit(EventArgs e) {
            InitializeComponent();
            base.OnInit(e);
        }
        
        private void InitializeComponent() {    
            this.Load += new System.EventHandler(this.Page_Load);
        }
    }
}
