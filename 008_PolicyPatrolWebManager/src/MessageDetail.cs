/*
 * Shows one cached message, chosen by the PPID query-string value, and lets the user act on it or
 * step to a neighbouring message. Page_Load localises the labels and shows or hides buttons by the
 * user's rights. On the first request it records the previous page, connects to the monitor object
 * and calls DisplayMessage, which fills the labels and the hidden body and header fields. The PPID
 * and folder ID are kept in ViewState so that later postbacks from the buttons or drop-down can
 * wrap them in a one-item list for ShowConfirmation. The previous and next links walk the
 * SessionMessagesKey list by redirecting back to this page.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Web.SessionState;
using System.Collections;
using System.Resources;
using PP4_RedoLib;
using QuariTo.PolicyPatrol.Email.Web.Utils;

namespace PolicyPatrolWebManager
{		
	/// <summary>
	/// *** Handle page viewstate ***
	/// 
	/// This page uses the ViewState property to track the PPID and 
	/// the CurrentFolderID values.  ViewState works like a session variable 
	/// appended to the pages viewstate object.  
	/// </summary>
	public class MessageDetail : PPE_CommonClass
	{
		protected HtmlGenericControl lblPageTitle;
		protected Label lbl_Date;
		protected Label lblAttachments;
		protected Label lblSubject;
		protected Label lblFrom;
		protected Label lblTo;
		protected Label lblCC;
		protected Label lblDate;
		protected Label lbl_Sender;
		protected Label lbl_Recipient;
		protected Label lbl_CC;
		protected Label lbl_Subject;
		protected Label lbl_Attachment;
		protected Button btnDeliver;
		protected Button btnDeliverAndWhiteList;
		protected Button btnDelete;
		protected Button btnDeleteAndBlackList;
		protected Label lblMoreActions;
		// uses cmbMoreAction combo on the UI
		protected DropDownList cmbMoreAction;
		protected LinkButton lnkNextMsg;
		protected LinkButton lnkPrevMsg;
		/// <summary>
		/// These three hidden inputs carry the HTML body, plain-text body and raw header to the
		/// browser; the HtmlMessage, PlainTextMessage and HeaderContent properties read and write
		/// their Value.
		/// </summary>
		protected HtmlInputHidden hidPlainText;
		protected HtmlInputHidden hidHtml;
		protected HtmlInputHidden hidHeader;
		/// <summary>
		/// Filled from CurrentDateFormat on every request, postbacks included.
		/// </summary>
		protected HtmlInputHidden hidDateFormat;
		protected System.Web.UI.WebControls.Image imgDisplayLogo;
		protected Label lblMoreActionErrorMsg;
		protected HtmlGenericControl txtMessageBody;

        /// <summary>
        /// Holds the redo message that is being examined.
        /// </summary>
        private RedoMessage4Class redoMsg = null;

        /// <summary>
        /// Holds a reference to the cached message
        /// that is being examined.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Remoting.PPE_MonitoringCacheMessage cacheMessage = null;

		/// <summary>
		/// Not kept in ViewState, so it holds a value only during the first (non-postback) request,
		/// which is also the only request that calls DisplayMessage.
		/// </summary>
		private string PrevVisistedPage = string.Empty;

		#region Properties

		/// <summary>
		/// Kept in ViewState so button postbacks still know which message is shown; an empty string
		/// means no message has been set.
		/// </summary>
		private string CurrentPPID
		{
			get
			{
				if(ViewState["CurrentPPID"] != null)
				{
					return ViewState["CurrentPPID"].ToString();
				}
				else
				{
					return string.Empty;
				}
			}
			set
			{
				ViewState["CurrentPPID"] = value;
			}
		}
		/// <summary>
		/// Set by DisplayMessage from the message's parent folder; 0 means unset, and the button
		/// handlers then do nothing.
		/// </summary>
		private int CurrentFolderID
		{
			get
			{
				if(ViewState["CurrentFolderID"] != null)
				{
					return Convert.ToInt32(ViewState["CurrentFolderID"]);
				}
				else
				{
					return 0;
				}
			}
			set
			{
				ViewState["CurrentFolderID"] = value;
			}
		}

		private string PlainTextMessage
		{
			get
			{
				return hidPlainText.Value;
			}
			set
			{
				hidPlainText.Value = value;
			}
		}
		private string HtmlMessage
		{
			get
			{
				return hidHtml.Value;
			}
			set
			{
				hidHtml.Value = value;
			}
		}
		private string HeaderContent
		{
			get
			{
				return hidHeader.Value;
			}
			set
			{
				hidHeader.Value = value;
			}
		}
		#endregion Properties


		/// <summary>
		/// Handles the page load event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Page_Load(object sender, System.EventArgs e)
		{			
			SetCulture();
			// The shared resource manager is read from application state under the "RM" key.
			ResourceUtils resourceManager = new ResourceUtils((System.Resources.ResourceManager)(Application["RM"]));

			this.lblPageTitle.InnerText = resourceManager.GetString("PageTitle_MessageDetails");

			this.lbl_Sender.Text     = resourceManager.GetString("lbl_Sender");
			this.lbl_Recipient.Text  = resourceManager.GetString("lbl_Recipient");
			this.lbl_Date.Text       = resourceManager.GetString("lbl_Date");
			this.lbl_CC.Text         = resourceManager.GetString("lbl_CC");
			this.lbl_Subject.Text    = resourceManager.GetString("lbl_Subject");
			this.lbl_Attachment.Text = resourceManager.GetString("lbl_Attachment");
			this.btnDeliver.Text     = resourceManager.GetString("Btn_Deliver");

			this.btnDeliverAndWhiteList.Text = resourceManager.GetString("Btn_DeliverAndWList");
			// Admins always see this button; other users see it only when
			// NonAdminCanWhitelistEmail allows it.
			this.btnDeliverAndWhiteList.Visible = base.IsPolicyPatrolAdmin || this.NonAdminCanWhitelistEmail;

            this.btnDelete.Text = resourceManager.GetString("Btn_Delete");

			this.btnDeleteAndBlackList.Text = resourceManager.GetString("Btn_DeleteAndBList");
			// The same rule as the whitelist button, gated by NonAdminCanBlacklistEmail.
			this.btnDeleteAndBlackList.Visible = base.IsPolicyPatrolAdmin || this.NonAdminCanBlacklistEmail;

			this.lblMoreActions.Text = resourceManager.GetString("lbl_MoreActions");
			// The more-actions label and drop-down are for admins only.
			this.lblMoreActions.Visible = base.IsPolicyPatrolAdmin;
			this.cmbMoreAction.Visible = base.IsPolicyPatrolAdmin;

			// Runs on every request, postbacks included.
			LoadActionsListEx(cmbMoreAction); // Load the data

			this.lnkNextMsg.Text = resourceManager.GetString("HLink_NextMessages") ;
			this.lnkPrevMsg.Text = resourceManager.GetString("HLink_PrevMessages");

			this.hidDateFormat.Value = base.CurrentDateFormat;

			// get the PPID from url

			if(!Page.IsPostBack)
			{
				// The old value must be read before it is overwritten, so DisplayMessage can
				// restore it on failure.
				PrevVisistedPage = base.LastVisitedPage;
				base.LastVisitedPage = "MessageDetail.aspx";
				
				// The connection is made before DisplayMessage, which looks the message up.
				base.ConnectToMonitorObject();

				// A missing PPID yields an empty string, which is then passed to DisplayMessage.
				CurrentPPID = SessionUtils.GetRequestQueryStringValue(Request.QueryString, "PPID", "");
				DisplayMessage(CurrentPPID);
			}
		}
	

		/// <summary>
		/// Handles the previous message link button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lnkPrevMsg_Click(object sender,System.EventArgs e)
		{
			// IndexOf returns -1 when the PPID is absent, so only an index of 1 or more moves
			// back; for example, with [A,B,C] and current B at index 1, the page redirects to A.
			int count = this.SessionMessagesKey.IndexOf(CurrentPPID);
			if(count > 0)
			{
				CurrentPPID = (string)SessionMessagesKey[count-1];
				if(CurrentPPID != string.Empty)
				{
					// The redirect starts a fresh first request, so Page_Load reads the PPID back
					// from the query string rather than from ViewState.
					Response.Redirect(Request.ApplicationPath + "/MessageDetail.aspx?PPID=" + CurrentPPID);
				}
			}
		}

		/// <summary>
		/// Handles the next message link button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lnkNextMsg_Click(object sender, System.EventArgs e)
		{			
			int count = this.SessionMessagesKey.IndexOf(CurrentPPID);
			// With Count 3, index 2 fails the test and nothing happens; an absent PPID (-1) in a
			// non-empty list passes it and goes to index 0.
			if(count < (this.SessionMessagesKey.Count - 1))
			{
				CurrentPPID = (string)SessionMessagesKey[count + 1];

				if(CurrentPPID != string.Empty)
				{
					Response.Redirect(Request.ApplicationPath + "/MessageDetail.aspx?PPID=" + CurrentPPID);
				}
			}
		}

		/// <summary>
		/// Handles the deliver button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeliver_Click(object sender, System.EventArgs e)
		{
			// Both values are set only after DisplayMessage succeeds; ShowConfirmation takes a
			// list, so the single message is wrapped in one.
			if(CurrentFolderID != 0 && CurrentPPID != string.Empty)
			{
				ArrayList PPIDList = new ArrayList();
				PPE_MoreActions.MessageIdentity formMessage = new PPE_MoreActions.MessageIdentity();
				formMessage.FolderID = CurrentFolderID;
				formMessage.PPID	 = CurrentPPID;
				PPIDList.Add(formMessage);

				base.ShowConfirmation(new PPE_MoreActions.ActionEventArgs(PPIDList, PPE_MoreActions.Actions.Deliver));
			}
		}

		/// <summary>
		/// Handles the deliver and whitelist button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeliverandWhite_Click(object sender, System.EventArgs e)
		{		
			// Builds the same single-message list as btnDeliver_Click; only the action differs.
			if(CurrentFolderID != 0 && CurrentPPID != string.Empty)
			{
				ArrayList PPIDList = new ArrayList();
				PPE_MoreActions.MessageIdentity formMessage = new PPE_MoreActions.MessageIdentity();
				formMessage.FolderID = CurrentFolderID;
				formMessage.PPID	 = CurrentPPID;
				PPIDList.Add(formMessage);

				base.ShowConfirmation(new PPE_MoreActions.ActionEventArgs(PPIDList, PPE_MoreActions.Actions.DeliverandWhite));
			}
		}

		/// <summary>
		/// Handles the delete button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Builds the same single-message list as btnDeliver_Click, with the Delete action.
			if(CurrentFolderID != 0 && CurrentPPID != string.Empty)
			{
				ArrayList PPIDList = new ArrayList();
				PPE_MoreActions.MessageIdentity formMessage = new PPE_MoreActions.MessageIdentity();
				formMessage.FolderID = CurrentFolderID;
				formMessage.PPID	 = CurrentPPID;
				PPIDList.Add(formMessage);

				base.ShowConfirmation(new PPE_MoreActions.ActionEventArgs(PPIDList, PPE_MoreActions.Actions.Delete));
			}
		}

		/// <summary>
		/// Handles the delete and blacklist button.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDeleteandBlack_Click(object sender, System.EventArgs e)
		{
			// Builds the same single-message list as btnDeliver_Click, with the DeleteandBlack
			// action.
			if(CurrentFolderID != 0 && CurrentPPID != string.Empty)
			{
				ArrayList PPIDList = new ArrayList();
				PPE_MoreActions.MessageIdentity formMessage = new PPE_MoreActions.MessageIdentity();
				formMessage.FolderID = CurrentFolderID;
				formMessage.PPID	 = CurrentPPID;
				PPIDList.Add(formMessage);

				base.ShowConfirmation(new PPE_MoreActions.ActionEventArgs(PPIDList, PPE_MoreActions.Actions.DeleteandBlack));
			}
		}
		
		/// <summary>
		/// Handles the more actions drop-down.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cmbMoreAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{			
			PPE_MoreActions.Actions selectedAction = PPE_MoreActions.Actions.None;
			// The positions must match the order in which LoadActionsListEx fills the list; index
			// 0, cases 4 and 7, and any index above 10 leave None, so no confirmation is shown.
			switch(this.cmbMoreAction.SelectedIndex)
			{			
				case 1:
					selectedAction = PPE_MoreActions.Actions.AddIPToWhite;
					break;
				case 2:
					selectedAction = PPE_MoreActions.Actions.AddEmailToWhite;
					break;
				case 3:
					selectedAction = PPE_MoreActions.Actions.AddDomainToWhite;
					break;
				case 4:
					break;
				case 5:
				{
					selectedAction = PPE_MoreActions.Actions.DeliverToOther;
					break;
				}
				case 6: // move to folder
					selectedAction = PPE_MoreActions.Actions.MoveToFolder;
					break;
				case 7:
					break;
				case 8:
					selectedAction = PPE_MoreActions.Actions.AddIPToBlack;
					break;
				case 9:
					selectedAction = PPE_MoreActions.Actions.AddEmailToBlack;
					break;
				case 10:
					selectedAction = PPE_MoreActions.Actions.AddDomainToBlack;
					break;
			}

			// Builds the single-message list in the same way as the button handlers.
			if(selectedAction != PPE_MoreActions.Actions.None)
			{
				ArrayList PPIDList = new ArrayList();
				PPE_MoreActions.MessageIdentity formMessage = new PPE_MoreActions.MessageIdentity();
				formMessage.FolderID = CurrentFolderID;
				formMessage.PPID	 = CurrentPPID;
				PPIDList.Add(formMessage);

				base.ShowConfirmation(new PPE_MoreActions.ActionEventArgs(PPIDList, selectedAction));
			}
		}

		/// <summary>
		/// Handles display of the message in the page.
		/// </summary>
		/// <param name="PPID">Represents the PPID of the message to display.</param>
		private void DisplayMessage(string PPID)
		{
			SetCulture();
			ResourceUtils resourceManager = new ResourceUtils((System.Resources.ResourceManager)(Application["RM"]));

			// get message from monitor object (display only)
			this.lnkPrevMsg.Enabled = SessionMessagesKey.IndexOf(PPID) > 0;
			this.lnkNextMsg.Enabled = SessionMessagesKey.IndexOf(PPID) < (SessionMessagesKey.Count -1); 
			
			// When the lookup returns null, the user goes to the error page; Response.Redirect
			// with true ends the response, so the return after it is a fallback.
			cacheMessage = GetMessageFromID(PPID); // defined in PPE_CommonClass
			if(cacheMessage == null)
			{
				// Restores the page visited before this one, undoing the assignment made in
				// Page_Load.
				LastVisitedPage = PrevVisistedPage;
				ErrorMessage = resourceManager.GetString("NoMessageToDisplay") ;
				Response.Redirect("Error.aspx", true);
				return;
			}

			// The button handlers need this folder ID to be non-zero before they act.
			CurrentFolderID = cacheMessage.ParentList.ParentFolder.ID;			
									
			if(cacheMessage != null)
			{
				// Messages already delivered or deleted are treated like missing ones and sent to
				// the error page.
				if(cacheMessage.DeliveredOrDeleted == false)
				{
					// Double quotes are stripped from the address text before HTML-encoding it
					// into the labels.
					this.lblFrom.Text = HttpUtility.HtmlEncode(cacheMessage.From.Replace("\"", ""));
					this.lblTo.Text   = HttpUtility.HtmlEncode(cacheMessage.To.Replace("\"", ""));
					this.lblCC.Text   = HttpUtility.HtmlEncode(cacheMessage.Cc.Replace("\"", ""));
					this.lblDate.Text = HttpUtility.HtmlEncode(cacheMessage.DateSent.ToShortDateString());
					this.lblSubject.Text = HttpUtility.HtmlEncode(cacheMessage.Subject);

					// The full message is loaded from the file at EmailContentPathFilename; any
					// exception during loading goes to the same error page.
					redoMsg  = new RedoMessage4Class();
					string emailFilename = cacheMessage.EmailContentPathFilename;
					try
					{
						redoMsg.LoadFromFile(emailFilename); 
					}
					catch
					{
                        LastVisitedPage = PrevVisistedPage;
                        ErrorMessage = resourceManager.GetString("NoMessageToDisplay");
                        Response.Redirect("Error.aspx", true);
                        return;
					}

					string display;
					// GetBodyContent is called twice with different flags: the first result is
					// stored as the HTML body, the second as the plain-text body.
					redoMsg.GetBodyContent(false, true, false, out display);
					HtmlMessage    = display;

					redoMsg.GetBodyContent(false, false, true, out display);
					PlainTextMessage = display;

					// The raw content is decoded as ASCII, and only the text before the first
					// blank line is kept; for example, "From: a\r\nTo: b\r\n\r\nbody" gives
					// headerEnd 14 and the header "From: a\r\nTo: b". With no blank line, the
					// whole text is kept.
					string header = System.Text.Encoding.ASCII.GetString(cacheMessage.EmailContent.ToArray());
					int headerEnd = header.IndexOf(System.Environment.NewLine + System.Environment.NewLine);
					HeaderContent = headerEnd >= 0 ? header.Substring(0, headerEnd) : header;					

					// Each attachment name is HTML-encoded and followed by ';', so two files give
					// "a.pdf;b.doc;"; the label stays empty when there are no attachments.
					this.lblAttachments.Text = "";
					if(redoMsg.HasAttachments)  
					{
						for(int count=0; count < redoMsg.Attachments.Count; count++)
						{
                            this.lblAttachments.Text += HttpUtility.HtmlEncode(redoMsg.Attachments[count].DisplayName) + ";";
						}
					}				
				}
				else
				{
					// This is the delivered-or-deleted case, which goes to the same error page as
					// a message that cannot be loaded.
					LastVisitedPage = PrevVisistedPage;
					ErrorMessage = resourceManager.GetString("NoMessageToDisplay");
					Response.Redirect("Error.aspx", true);
				}
			}
		}

		/// <summary>
		/// Overrides the on-init event to wire up the page's event handlers.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The handlers, Page_Load included, are wired before base.OnInit runs, so they are
			// attached before the Load and postback events are raised.
			base.OnInit(e);
		}
		
		/// <summary>
		/// Method for creating the web forms control.
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnDeliver.Click += new System.EventHandler(this.btnDeliver_Click);
			this.btnDeliverAndWhiteList.Click += new System.EventHandler(this.btnDeliverandWhite_Click);
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			this.btnDeleteAndBlackList.Click += new System.EventHandler(this.btnDeleteandBlack_Click);
			this.cmbMoreAction.SelectedIndexChanged += new System.EventHandler(this.cmbMoreAction_SelectedIndexChanged);
			this.lnkPrevMsg.Click += new System.EventHandler(this.lnkPrevMsg_Click);
			this.lnkNextMsg.Click += new System.EventHandler(this.lnkNextMsg_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
	}
}
