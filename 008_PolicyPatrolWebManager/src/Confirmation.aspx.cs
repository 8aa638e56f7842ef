/*
 * Runs the action a user picked for one or more monitored messages, after asking them to confirm
 * it, and then shows how it went. The pending action lives in session state that the base class
 * provides: SessionConfimationInfo drives the first display, and SessionActionEventArgs drives
 * what is performed. Page_Load translates the captions on every request, and shows the
 * confirmation panel only on the first request. btnSubmit_Click sends each action to
 * PerformActions and passes the outcome to ShowResult. Some actions, such as delivering and adding
 * to a list, take two submits: two ViewState flags record that the user was shown warning prompts,
 * and the next submit reads their Yes/No answers. RedirectPage returns the user to
 * LastVisitedPage, or to Admin.aspx or Webmanager.aspx.
 */
namespace PolicyPatrolWebManager
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Collections;
    using System.Resources;
    using System.Web.Configuration;
    using QuariTo.PolicyPatrol.Email.Administration.Remoting;

	/// <summary>
	/// Members used here but not declared here come from the PPE_CommonClass base chain:
	/// SetCulture, SessionConfimationInfo, SessionActionEventArgs, PerformActions, ErrorMessage,
	/// LastVisitedPage, IsForAdminPage and StripStringDuplicates.
	/// </summary>
	public class Confirmation : PPE_CommonClass 
	{
		protected System.Web.UI.HtmlControls.HtmlGenericControl lblPageTitle;
		protected System.Web.UI.HtmlControls.HtmlTable tableMain ;
		protected System.Web.UI.WebControls.Label lblMessage;
		protected System.Web.UI.HtmlControls.HtmlTable tblConfirmation;
		protected System.Web.UI.WebControls.Button btnSubmit;
		/// <summary>
		/// Lists the entries that failed. Each entry is appended with a leading newline, so the box
		/// starts with an empty line.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtFailedEntries;
		protected System.Web.UI.WebControls.TextBox txtLicensedUserList;
		/// <summary>
		/// Page_Load labels Items[0] Yes and Items[1] No. btnSubmit_Click checks only
		/// Items[0].Selected, so either No or no choice at all counts as declining.
		/// </summary>
		protected System.Web.UI.WebControls.RadioButtonList rdForceLicensedUser;
		protected System.Web.UI.HtmlControls.HtmlTable tblLicensedUseList;
		protected System.Web.UI.WebControls.Label lblConfirmationMsg;
		protected System.Web.UI.WebControls.Button btnOk;
		protected System.Web.UI.WebControls.Label lblMessage_2;
		protected System.Web.UI.HtmlControls.HtmlTable tblFailedSummary;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.Label lblLicensedUserList;
		/// <summary>
		/// Lists the entries in AlreadyExistsinOppList, without duplicates, while the opposite-list
		/// warning is shown.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtOppositeList;
		protected System.Web.UI.WebControls.Label lblOppositeList;
		protected System.Web.UI.HtmlControls.HtmlTable tblOppositeList;
		/// <summary>
		/// Answers the opposite-list warning. As with rdForceLicensedUser, only Items[0] (Yes)
		/// counts as agreeing to force.
		/// </summary>
		protected System.Web.UI.WebControls.RadioButtonList rdForceOppositeList;
		protected System.Web.UI.WebControls.Label lblPromptOppositeList;
		protected System.Web.UI.WebControls.Label lblPromptLicensedUser;
		protected System.Web.UI.HtmlControls.HtmlTable tblPromptOppositeList;
		protected System.Web.UI.HtmlControls.HtmlTable tblPromptLicensedUser;
		/// <summary>
		/// Filled only for DeliverandWhite and DeleteandBlack results, with the entries listed in
		/// result.FailedFilterList.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox txtFilterFailedList;
		protected System.Web.UI.WebControls.Label lblMessageFilterFailed;
		protected System.Web.UI.HtmlControls.HtmlTable tblResult;
		protected System.Web.UI.WebControls.Label lblConfirmDeliverToOther;
		protected System.Web.UI.WebControls.TextBox txtRecipient;
		protected System.Web.UI.WebControls.Label lblConfirmMoveToFolder;
		protected System.Web.UI.WebControls.DropDownList cmbMoveToFolderList;
		protected System.Web.UI.HtmlControls.HtmlTable tblMoveToFolder;
		protected System.Web.UI.HtmlControls.HtmlTable tblDeliverToOther;
		/// <summary>
		/// Page.IsValid is checked only in the MoveToFolder and DeliverToOther branches of
		/// btnSubmit_Click. For the other actions, the outcome of these validators has no effect on
		/// what runs.
		/// </summary>
		protected System.Web.UI.WebControls.RequiredFieldValidator valRecipientRequired;
		protected System.Web.UI.WebControls.RegularExpressionValidator valInvalidEmail;

		protected System.Web.UI.WebControls.CompareValidator valSelectFolder;
		protected System.Web.UI.WebControls.Image Image1;
		protected System.Web.UI.WebControls.Label lblConfirmTitle;

		/// <summary>
		/// A second failure panel, shown beside tblFailedSummary when a combined action fails to
		/// add some entries to a filter list.
		/// </summary>
		protected System.Web.UI.HtmlControls.HtmlTable tblFailedSummary2;
		
		/// <summary>
		/// True after the opposite-list warning has been shown, so that the next submit reads
		/// rdForceOppositeList instead of starting the action over. It is kept in ViewState so that
		/// it survives the postback, and ShowResult sets it back to false.
		/// </summary>
		private bool PendingAddToFilter_OppList
		{
			get
			{
				// ViewState returns null for a key that was never set, and unboxing null into bool
				// would throw. A page that never set the flag therefore reads false.
				if(ViewState["PendingAddToFilter_OppList"] != null)
					return (bool)ViewState["PendingAddToFilter_OppList"];
				return false;
			}
			set
			{
				ViewState["PendingAddToFilter_OppList"] = value;
			}
		}
		
		/// <summary>
		/// Same as PendingAddToFilter_OppList, but for the licensed-user warning and
		/// rdForceLicensedUser.
		/// </summary>
		private bool PendingAddToFilter_LicUser
		{
			get
			{
				if(ViewState["PendingAddToFilter_LicUser"] != null)
					return (bool)ViewState["PendingAddToFilter_LicUser"];
				return false;
			}
			set
			{
				ViewState["PendingAddToFilter_LicUser"] = value;
			}
		}

		/// <summary>
		/// Captions and validator messages are set on every request, postbacks included, so they
		/// always follow the culture chosen by SetCulture.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			SetCulture();
			// The resource manager is read from Application["RM"]. This cast, like the ones in the
			// other methods, expects it to have been stored there earlier.
			ResourceUtils objLocRes = new ResourceUtils((ResourceManager)this.Application["RM"]);
			lblPageTitle.InnerText = objLocRes.GetString("PageTitle_Confirmation");

			btnCancel.Text = objLocRes.GetString("btn_Cancel");
			btnOk.Text = objLocRes.GetString("btn_Ok");
			btnSubmit.Text = objLocRes.GetString("btn_Ok");
			valInvalidEmail.ErrorMessage = objLocRes.GetString("Val_InvalidEmailId");
			valRecipientRequired.ErrorMessage = objLocRes.GetString("Val_EmailIdRequired");
			valSelectFolder.ErrorMessage = objLocRes.GetString("Val_SelectFolder");
			rdForceLicensedUser.Items[0].Text = objLocRes.GetString("Rd_Yes");
			rdForceLicensedUser.Items[1].Text = objLocRes.GetString("Rd_No");
			rdForceOppositeList.Items[0].Text = objLocRes.GetString("Rd_Yes");
			rdForceOppositeList.Items[1].Text = objLocRes.GetString("Rd_No");
			// Expires = 0 marks the response as already expired, so a browser going back asks for
			// the page again instead of showing a stale confirmation.
			Response.Expires = 0;

			// The confirmation is built only on the first request. Postbacks keep the panels and
			// flags from ViewState and leave the work to the button handlers.
			if(!IsPostBack)
			{
				ConnectToMonitorObject();
				// With no pending action there is nothing to confirm. ShowErrorPage then redirects
				// to Error.aspx and ends the response.
				if(SessionConfimationInfo.ActionType != PPE_MoreActions.Actions.None)
				{
					ShowConfirmation();
				}
				else
					ShowErrorPage();
			}
		}

		/// <summary>
		/// OK on the result page: passing false lets RedirectPage move away from a message detail
		/// page that the action may have made stale.
		/// </summary>
		private void btnOk_Click(object sender, System.EventArgs e)
		{
			RedirectPage(false);
		}

		/// <summary>
		/// Passing true skips the message-detail check in RedirectPage; only the query-string rule
		/// and the redirect itself still apply.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			RedirectPage(true);
		}


		/// <summary>
		/// Dispatches on SessionActionEventArgs.ActionType. Simple actions run at once. Combined
		/// actions and list additions may need a second submit, which is told apart by the
		/// PendingAddToFilter flags. Anything not matched falls to default and does nothing.
		/// </summary>
		private void btnSubmit_Click(object sender, System.EventArgs e)
		{
			SetCulture();
			ResourceUtils objLocRes = new ResourceUtils((ResourceManager)this.Application["RM"]);
			// Collects the warned-about entries that the user agreed to force. It is filled only
			// after the Yes/No prompts have been answered.
			ArrayList failList = null;			
			// Set to true when a warning was answered No in a way that should cancel the list
			// addition; see the trace at the list-addition cases.
			bool FailedToaddintoFilterList =false;
			
			PPE_MoreActions.Actions action= SessionActionEventArgs.ActionType;
				switch(action)
				{
					case PPE_MoreActions.Actions.Deliver:
						ShowResult(PerformActions(SessionActionEventArgs));
						break;
					case PPE_MoreActions.Actions.Delete:
						ShowResult(PerformActions(SessionActionEventArgs));
						break;
					// Deliver and add to the white list. The first submit delivers; if some
					// entries raised warnings, a second submit adds only the entries the user
					// agreed to force.
					case PPE_MoreActions.Actions.DeliverandWhite:
						// Neither flag is set, so this is the first submit for this action.
						if (!PendingAddToFilter_LicUser && !PendingAddToFilter_OppList)
						{
							// Some entries conflict, so the messages are delivered now and adding
							// them to the list waits for the user's answer.
							if((SessionConfimationInfo.AlreadyExistsinOppList.Count > 0) || (SessionConfimationInfo.LicensedUsersList.Count > 0))
							{
								// The action type is switched to Deliver so that PerformActions
								// only delivers. It is restored at once, so the next submit comes
								// back to this case. Without the restore, that submit would take
								// the Deliver branch.
								SessionActionEventArgs.ActionType = PPE_MoreActions.Actions.Deliver;
								PPE_MoreActions.ActionResult result = PerformActions(SessionActionEventArgs);
								SessionActionEventArgs.ActionType = PPE_MoreActions.Actions.DeliverandWhite;
								// A failed delivery ends the flow here. The result panel replaces
								// the prompts, so nothing is added to the list.
								if(result.FailedCount >0)
								{
									EnableResultPage();
									tblFailedSummary.Visible = true;
									lblMessage.Text = SetCountValue(objLocRes.GetString("Deliver_errors_noTryAddToList"),result.FailedCount);
									lblMessage_2.Text = objLocRes.GetString("Deliver_errors_noTryAddToListsub1");
									foreach(string FailedEntry in result.FailedList)
									{
										// IndexOf is a substring test on the whole box, so an
										// entry is skipped whenever its text already appears
										// anywhere in the box, even inside a longer entry.
										if(txtFailedEntries.Text.IndexOf(FailedEntry) <0)
											txtFailedEntries.Text += Environment.NewLine + FailedEntry;
									}
								}
								else
								{
									// Delivery succeeded, so the warning prompts are shown now.
									// When both lists have entries, both prompts appear; the
									// licensed-user text is set last and ends up in
									// lblConfirmationMsg.
									EnableConfirmationPage();
									if(SessionConfimationInfo.AlreadyExistsinOppList.Count > 0)
									{
										PendingAddToFilter_OppList = true;
										ShowConfirmationforOppositeList(SessionActionEventArgs.ActionType,SessionConfimationInfo.AlreadyExistsinOppList);										
									}
									if(SessionConfimationInfo.LicensedUsersList.Count > 0)
									{
										PendingAddToFilter_LicUser = true;
										ShowConfirmationForLicensedUser(SessionActionEventArgs.ActionType,SessionConfimationInfo.LicensedUsersList);										
									}
								}
							}
							else
								ShowResult(PerformActions(SessionActionEventArgs));
						}
						else
						{
							// Second submit: only the lists whose prompt was shown and answered
							// Yes are gathered. For example, licensed users answered Yes and
							// opposite list answered No gives failList = LicensedUsersList only.
							failList = new ArrayList();
							if((PendingAddToFilter_LicUser) && (rdForceLicensedUser.Items[0].Selected))
								failList.AddRange(SessionConfimationInfo.LicensedUsersList);
							if((PendingAddToFilter_OppList)&& (rdForceOppositeList.Items[0].Selected))
								failList.AddRange(SessionConfimationInfo.AlreadyExistsinOppList);
							
							if(failList.Count > 0)
							{
								// Only the forced entries are added to the white list, as a
								// separate AddEmailToWhite action. ShowResult therefore reports it
								// with the AddEmailToWhite messages rather than the combined ones.
								ActionEventArgs tempServerActionEventArgs = new ActionEventArgs(failList,PPE_MoreActions.Actions.AddEmailToWhite,true);
								tempServerActionEventArgs.ForceAddToFilter = true;
								ShowResult(PerformActions(tempServerActionEventArgs));
							}
							else
							{
								// Every prompt was answered No. Delivery already happened on the
								// first submit, so the user is simply sent back as if they had
								// pressed OK.
								RedirectPage(false);
							}
						}
						break;
					// Mirrors DeliverandWhite: Delete runs first, then the forced entries go to
					// AddEmailToBlack.
					case PPE_MoreActions.Actions.DeleteandBlack:
						if (!PendingAddToFilter_LicUser && !PendingAddToFilter_OppList)
						{
							if((SessionConfimationInfo.AlreadyExistsinOppList.Count > 0) || (SessionConfimationInfo.LicensedUsersList.Count > 0))
							{
								// Same temporary swap as in the deliver case. The type is restored
								// so the next submit comes back to DeleteandBlack.
								SessionActionEventArgs.ActionType = PPE_MoreActions.Actions.Delete;
								PPE_MoreActions.ActionResult result = PerformActions(SessionActionEventArgs);
								SessionActionEventArgs.ActionType = PPE_MoreActions.Actions.DeleteandBlack;
								if(result.FailedCount >0)
								{
									EnableResultPage();
									tblFailedSummary.Visible = true;
									lblMessage.Text = SetCountValue(objLocRes.GetString("Delete_errors_noTryAddToList"),result.FailedCount);
									lblMessage_2.Text = objLocRes.GetString("Delete_errors_noTryAddToListsub1");
									foreach(string FailedEntry in result.FailedList)
									{
										if(txtFailedEntries.Text.IndexOf(FailedEntry) <0)
											txtFailedEntries.Text += Environment.NewLine + FailedEntry;
									}
								}
								else
								{
									// Delete succeeded, so the warnings for the blacklist step are
									// shown and the flags mark the next submit as the answer to
									// them.
									EnableConfirmationPage();
									if(SessionConfimationInfo.AlreadyExistsinOppList.Count > 0)
									{
										PendingAddToFilter_OppList = true;										
										ShowConfirmationforOppositeList(SessionActionEventArgs.ActionType,SessionConfimationInfo.AlreadyExistsinOppList); 
									}
									if(SessionConfimationInfo.LicensedUsersList.Count > 0)
									{
										PendingAddToFilter_LicUser = true;										
										ShowConfirmationForLicensedUser(SessionActionEventArgs.ActionType,SessionConfimationInfo.LicensedUsersList);										
									}
								}
							}
							else
								ShowResult(PerformActions(SessionActionEventArgs));
						}
						else
						{
							// Only lists that were both shown and answered Yes are forced into the
							// black list.
							failList = new ArrayList();
							if((PendingAddToFilter_LicUser) && (rdForceLicensedUser.Items[0].Selected))
								failList.AddRange(SessionConfimationInfo.LicensedUsersList);
							if((PendingAddToFilter_OppList) && (rdForceOppositeList.Items[0].Selected))
								failList.AddRange(SessionConfimationInfo.AlreadyExistsinOppList);

							if(failList.Count > 0)
							{
								ActionEventArgs tempServerActionEventArgs = new ActionEventArgs(failList,PPE_MoreActions.Actions.AddEmailToBlack,true);
								tempServerActionEventArgs.ForceAddToFilter = true;
								ShowResult(PerformActions(tempServerActionEventArgs));
							}
							else
							{
								// Nothing was agreed to, so the user returns to the previous page;
								// the delete itself already ran.
								RedirectPage(false);
							}
						}
						break;						
					// If validation failed, the break leaves the page as it is, so the validator
					// messages are shown.
					case PPE_MoreActions.Actions.MoveToFolder:
						if(!Page.IsValid)
							break;
						// The dropdown value is parsed as an integer folder ID; Convert.ToInt32
						// throws if the value is not numeric.
						SessionActionEventArgs.FolderID = Convert.ToInt32(cmbMoveToFolderList.SelectedValue);
						ShowResult(PerformActions(SessionActionEventArgs));
						break;
					case PPE_MoreActions.Actions.DeliverToOther:
						if(!Page.IsValid)
							break;
						// The recipient comes from the text box that valRecipientRequired and
						// valInvalidEmail check, and is read only after they have passed.
						SessionActionEventArgs.Recipient = txtRecipient.Text;
						ShowResult(PerformActions(SessionActionEventArgs));
						break;
					// List additions. ShowConfirmation already set the flags on the first request
					// when some entries conflicted; here those answers decide whether the action
					// runs at all.
					case PPE_MoreActions.Actions.AddEmailToWhite:
				case PPE_MoreActions.Actions.AddDomainToWhite:
				case PPE_MoreActions.Actions.AddEmailToBlack:
				case PPE_MoreActions.Actions.AddDomainToBlack:
				case PPE_MoreActions.Actions.AddEmailDomainToWhite:
				case PPE_MoreActions.Actions.AddEmailDomainToBlack:
						failList = new ArrayList();
						
						// Trace: both prompts shown, licensed No and opposite Yes gives true here
						// and false below, so the action runs. Only licensed shown and answered No
						// gives true, so the action is cancelled. No prompts gives false, so the
						// action runs.
						if((PendingAddToFilter_LicUser) && (rdForceLicensedUser.Items[0].Selected))
						{
							failList.AddRange(SessionConfimationInfo.LicensedUsersList);
							FailedToaddintoFilterList = false;
						}	
						else
							if(PendingAddToFilter_LicUser)
								FailedToaddintoFilterList = true;
						
						// A Yes here overrides a No to the licensed prompt. A No here sets the
						// cancel flag only when the licensed prompt was not shown, so an earlier
						// licensed Yes is kept.
						if((PendingAddToFilter_OppList) && (rdForceOppositeList.Items[0].Selected))
						{	
							failList.AddRange(SessionConfimationInfo.AlreadyExistsinOppList);
							FailedToaddintoFilterList = false;
						}
						else
							if(PendingAddToFilter_OppList && !PendingAddToFilter_LicUser)
								FailedToaddintoFilterList = true;
						
						// failList is used here only for its count. When any answer was Yes, the
						// whole SessionActionEventArgs action runs with ForceAddToFilter, not just
						// the entries in failList.
						if(failList.Count > 0)
						{
							SessionActionEventArgs.ForceAddToFilter = true;
						}

						// Cancelling sends the user back without running anything;
						// RedirectPage(true) skips the message-detail check.
						if(FailedToaddintoFilterList)
							RedirectPage(true);
						else
							ShowResult(PerformActions(SessionActionEventArgs));
						break;
					// IP additions: ShowConfirmation shows only the opposite-list warning for
					// these, so only rdForceOppositeList is considered.
					case PPE_MoreActions.Actions.AddIPToWhite:
				case PPE_MoreActions.Actions.AddIPToBlack:
						// The flag starts false, so with no prompt shown the action runs; with the
						// prompt shown, it runs only on Yes.
						FailedToaddintoFilterList = false;
						failList = new ArrayList();
						
						if((PendingAddToFilter_OppList) && (rdForceOppositeList.Items[0].Selected))
						{	
							failList.AddRange(SessionConfimationInfo.AlreadyExistsinOppList);
							FailedToaddintoFilterList = false;
						}
						else
							if(PendingAddToFilter_OppList)
								FailedToaddintoFilterList = true;
						
						if(failList.Count > 0)
						{
							SessionActionEventArgs.ForceAddToFilter = true;
						}

						if(FailedToaddintoFilterList)
							RedirectPage(true);
						else
							ShowResult(PerformActions(SessionActionEventArgs));
						break;

					// Any other action type, None included, does nothing on submit.
					default:
						break;

				}
		}




		#region EnableControls
		/// <summary>
		/// Shows the confirmation area with every optional panel hidden; each caller then reveals
		/// the panels its action needs. btnCancel is not changed here, so a Cancel hidden earlier
		/// by a prompt stays hidden.
		/// </summary>
		private void EnableConfirmationPage()
		{
			tblConfirmation.Visible = true;
			tblResult.Visible = false;
			
			tblOppositeList.Visible = false;
			tblPromptOppositeList.Visible = false;
			
			tblLicensedUseList.Visible = false;
			tblPromptLicensedUser.Visible = false;
			
			tblMoveToFolder.Visible = false;
			tblDeliverToOther.Visible = false;
		}
		/// <summary>
		/// Switches to the result area with both failure summaries hidden; ShowResult or the caller
		/// reveals the ones that apply.
		/// </summary>
		private void EnableResultPage()
		{
			tblResult.Visible = true;
			tblConfirmation.Visible = false;

			tblFailedSummary.Visible = false;
            tblFailedSummary2.Visible = false;
		}
		#endregion

		#region Confirmation Methods
		/// <summary>
		/// Called only on the first request. It fills the confirmation panel for
		/// SessionConfimationInfo.ActionType and, for list additions that raise warnings, sets the
		/// flags that btnSubmit_Click reads.
		/// </summary>
		private void ShowConfirmation()
		{
			SetCulture();
			ResourceUtils objLocRes = new ResourceUtils((ResourceManager)this.Application["RM"]);
			EnableConfirmationPage();
			

			// If any selected message lacks permission, the whole action is refused. Redirect with
			// endResponse true ends the response, so the switch below is not reached.
			if(SessionConfimationInfo.NoRightsCount > 0)
			{
				ErrorMessage = objLocRes.GetString("NoSufficientPermission");
				Response.Redirect("Error.aspx",true);
			}

			PPE_MoreActions.Actions action= SessionConfimationInfo.ActionType;
			switch(action)
			{
				case PPE_MoreActions.Actions.Deliver:
					lblConfirmationMsg.Text = objLocRes.GetString("Deliver_confirm_noWarn");
					break;
				case PPE_MoreActions.Actions.Delete:
					lblConfirmationMsg.Text = objLocRes.GetString("Delete_confirm_noWarn");
					break;
				// Both branches pick the same text; any warning prompts for this action appear
				// only after the first submit, in btnSubmit_Click.
				case PPE_MoreActions.Actions.DeleteandBlack:
					if((SessionConfimationInfo.AlreadyExistsinOppList.Count == 0) && (SessionConfimationInfo.LicensedUsersList.Count == 0))
						lblConfirmationMsg.Text = objLocRes.GetString("Deleteblacklist_confirm_noWarn");
					else
						lblConfirmationMsg.Text = objLocRes.GetString("Deleteblacklist_confirm_noWarn");
					break;

				case PPE_MoreActions.Actions.DeliverandWhite:
					if((SessionConfimationInfo.AlreadyExistsinOppList.Count == 0) && (SessionConfimationInfo.LicensedUsersList.Count == 0))						
						lblConfirmationMsg.Text = objLocRes.GetString("Deliverwhitelist_confirm_noWarn");
					else
						lblConfirmationMsg.Text = objLocRes.GetString("Deliverwhitelist_confirm_noWarn");
					break;

				case PPE_MoreActions.Actions.AddEmailToWhite:
				case PPE_MoreActions.Actions.AddDomainToWhite:
				case PPE_MoreActions.Actions.AddEmailToBlack:
				case PPE_MoreActions.Actions.AddDomainToBlack:
				case PPE_MoreActions.Actions.AddEmailDomainToWhite:
				case PPE_MoreActions.Actions.AddEmailDomainToBlack:
						// No conflicts: a plain confirmation with Cancel available, where each if
						// picks the text for one action.
						if((SessionConfimationInfo.AlreadyExistsinOppList.Count == 0) && (SessionConfimationInfo.LicensedUsersList.Count == 0))
						{
							btnCancel.Visible = true;
							if(action == PPE_MoreActions.Actions.AddEmailToWhite)
								lblConfirmationMsg.Text = objLocRes.GetString("Emailaddresswhitelist_confirm_noWarn");
							if(action == PPE_MoreActions.Actions.AddEmailToBlack)
								lblConfirmationMsg.Text = objLocRes.GetString("Emailaddressblacklist_confirm_noWarn");
							if(action == PPE_MoreActions.Actions.AddDomainToWhite)
								lblConfirmationMsg.Text = objLocRes.GetString("Domainnamewhitelist_confirm_noWarn");
							if(action == PPE_MoreActions.Actions.AddDomainToBlack)
								lblConfirmationMsg.Text = objLocRes.GetString("Domainnameblacklist_confirm_noWarn");
							if(action == PPE_MoreActions.Actions.AddEmailDomainToWhite)
								lblConfirmationMsg.Text = objLocRes.GetString("Emailaddressordomainwhitelist_confirm_noWarn");
							if(action == PPE_MoreActions.Actions.AddEmailDomainToBlack)
								lblConfirmationMsg.Text = objLocRes.GetString("Emailaddressordomainblacklist_confirm_noWarn");
						}
						else
						{
							// Conflicts: prompts are shown at once, and Cancel is hidden by the
							// prompt methods. The licensed prompt is set first, so when both lists
							// are non-empty the opposite-list text ends up in lblConfirmationMsg.
							if(SessionConfimationInfo.LicensedUsersList.Count > 0)
							{
								PendingAddToFilter_LicUser = true;
								ShowConfirmationForLicensedUser(SessionConfimationInfo.ActionType, SessionConfimationInfo.LicensedUsersList);			
							}
							if(SessionConfimationInfo.AlreadyExistsinOppList.Count > 0)
							{
								PendingAddToFilter_OppList = true;
								ShowConfirmationforOppositeList(SessionConfimationInfo.ActionType, SessionConfimationInfo.AlreadyExistsinOppList);			
							}
							
						}
					break;

				case PPE_MoreActions.Actions.AddIPToWhite:
				case PPE_MoreActions.Actions.AddIPToBlack:
						
						// IP entries are checked only against the opposite list.
						if (SessionConfimationInfo.AlreadyExistsinOppList.Count == 0)
						{
							if(action == PPE_MoreActions.Actions.AddIPToWhite)
								lblConfirmationMsg.Text = objLocRes.GetString("IPaddresswhitelist_confirm_noWarn");
							else
								lblConfirmationMsg.Text = objLocRes.GetString("IPaddressblacklist_confirm_noWarn");
						}
						else
						{
							PendingAddToFilter_OppList = true;
							ShowConfirmationforOppositeList(SessionConfimationInfo.ActionType,SessionConfimationInfo.AlreadyExistsinOppList);
						}
					break;
				case PPE_MoreActions.Actions.MoveToFolder:
					// The folder panel is revealed and filled, with a localized default item shown
					// first.
					tblMoveToFolder.Visible= true;
					LoadFolderListEx(cmbMoveToFolderList,objLocRes.GetString("SelectFolder_Item_Default"));
					lblConfirmationMsg.Text = objLocRes.GetString("Movetofolder_confirm");
					lblConfirmMoveToFolder.Text = objLocRes.GetString("Movetofolder_confirmsub1");
					break;
				case PPE_MoreActions.Actions.DeliverToOther:
					tblDeliverToOther.Visible = true;
					lblConfirmationMsg.Text = objLocRes.GetString("Delivertoother_confirm");
					lblConfirmDeliverToOther.Text = objLocRes.GetString("Delivertoother_confirmsub1");
					break;
			}
		}

		#region ShowResult
		/// <summary>
		/// Shows the outcome of PerformActions and resets both PendingAddToFilter flags, so a later
		/// submit starts a fresh flow. It branches on result.ActionType, which for forced additions
		/// is the AddEmailTo type rather than the combined action.
		/// </summary>
		private void ShowResult(ActionResult result)
		{
			SetCulture();
			ResourceUtils objLocRes = new ResourceUtils((ResourceManager)this.Application["RM"]);
			EnableResultPage();

			PendingAddToFilter_LicUser = false;
			PendingAddToFilter_OppList = false;
						
			PPE_MoreActions.Actions action= result.ActionType;
			switch(action)
			{
				case PPE_MoreActions.Actions.Deliver:
					// On failure, XX in the message is replaced by the failed count and the failed
					// entries are listed without duplicates.
					if(result.Success == true)
						lblMessage.Text = objLocRes.GetString("Deliver_success");
					else
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Deliver_errors"),result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Deliver_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					break;
				case PPE_MoreActions.Actions.Delete:
					if(result.Success == true) 
						lblMessage.Text = objLocRes.GetString("Delete_success");
					else 
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Delete_errors"),result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Delete_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					break;
				case PPE_MoreActions.Actions.DeliverandWhite:
					// Combined actions can fail in two ways: messages not delivered (FailedCount)
					// and entries not added to the list (FailedFilterList). Each kind is reported
					// in its own panel.
					if((result.FailedCount >0) || (result.FailedFilterList.Count >0))
					{
						if(result.FailedCount >0)
						{
							tblFailedSummary.Visible = true;
							lblMessage.Text = SetCountValue(objLocRes.GetString("Deliverwhitelist_errors"),result.FailedCount);
							lblMessage_2.Text = objLocRes.GetString("Deliverwhitelist_errorssub2");
							foreach(string str in StripStringDuplicates(result.FailedList,true) )
							{
								txtFailedEntries.Text += Environment.NewLine + str;
							}
						}
						else
							lblMessage.Text = objLocRes.GetString("Deliver_success");
						
						if(result.FailedFilterList.Count >0)
						{
							// A Label writes its Text as raw HTML, so the <BR> puts the
							// filter-failure count on its own line under the delivery message.
							lblMessage.Text += "<BR>" + SetCountValue(objLocRes.GetString("Deliverwhitelist_errorssub1"),result.FailedFilterList.Count);
							tblFailedSummary2.Visible = true;
							lblMessageFilterFailed.Text = objLocRes.GetString("Deliverwhitelist_errorssub3");
							foreach(string str in StripStringDuplicates(result.FailedFilterList,true) )
							{
								txtFilterFailedList.Text += Environment.NewLine + str;
							}
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Deliverwhitelist_success");
					break;
				case PPE_MoreActions.Actions.DeleteandBlack:
					// Same two-part report for delete plus blacklist; a successful delete with
					// filter failures still starts with Delete_success.
					if((result.FailedCount >0) || (result.FailedFilterList.Count >0))
					{
						if(result.FailedCount >0)
						{
							tblFailedSummary.Visible = true;
							lblMessage.Text = SetCountValue(objLocRes.GetString("Deleteblacklist_errors"),result.FailedCount);
							lblMessage_2.Text = objLocRes.GetString("Deleteblacklist_errorssub2");
							foreach(string str in StripStringDuplicates(result.FailedList,true) )
							{
								txtFailedEntries.Text += Environment.NewLine + str;
							}
						}
						else
							lblMessage.Text = objLocRes.GetString("Delete_success");
						
						
						if(result.FailedFilterList.Count >0)
						{
							lblMessage.Text += "<BR>" + SetCountValue(objLocRes.GetString("Deleteblacklist_errorssub1"),result.FailedFilterList.Count);
							tblFailedSummary2.Visible = true;
							lblMessageFilterFailed.Text = objLocRes.GetString("Deleteblacklist_errorssub3");
							foreach(string str in StripStringDuplicates(result.FailedFilterList,true) )
							{
								txtFilterFailedList.Text += Environment.NewLine + str;
							}
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Deleteblacklist_success");
					break;

				case PPE_MoreActions.Actions.AddEmailToWhite:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Emailaddresswhitelist_errors"), result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Emailaddresswhitelist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Emailaddresswhitelist_success");
					break;
				case PPE_MoreActions.Actions.AddEmailToBlack:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Emailaddressblacklist_errors"), result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Emailaddressblacklist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Emailaddressblacklist_success");
					break;
				case PPE_MoreActions.Actions.AddDomainToWhite:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Domainnamewhitelist_errors"),result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Domainnamewhitelist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Domainnamewhitelist_success");
					break;
				case PPE_MoreActions.Actions.AddDomainToBlack:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Domainnameblacklist_errors"), result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Domainnameblacklist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Domainnameblacklist_success");
					break;
				case PPE_MoreActions.Actions.AddIPToWhite:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("IPaddresswhitelist_errors"),result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("IPaddresswhitelist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("IPaddresswhitelist_success");
					break;
				case PPE_MoreActions.Actions.AddIPToBlack:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("IPaddressblacklist_errors"), result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("IPaddressblacklist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("IPaddressblacklist_success");
					break;
				case PPE_MoreActions.Actions.DeliverToOther:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Delivertoother_errors"), result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Delivertoother_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Delivertoother_success");
					break;
				case PPE_MoreActions.Actions.MoveToFolder:
					if(result.FailedCount >0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Movetofolder_errors"), result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Movetofolder_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Movetofolder_success");
					break;
				case PPE_MoreActions.Actions.AddEmailDomainToWhite:
					if(result.FailedCount > 0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Emailaddressordomainwhitelist_errors"),result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Emailaddressordomainwhitelist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Emailaddressordomainwhitelist_success");
					break;
				case PPE_MoreActions.Actions.AddEmailDomainToBlack:
					if(result.FailedCount > 0)
					{
						tblFailedSummary.Visible = true;
						lblMessage.Text = SetCountValue(objLocRes.GetString("Emailaddressordomainblacklist_errors"),result.FailedCount);
						lblMessage_2.Text = objLocRes.GetString("Emailaddressordomainblacklist_errorssub1");
						foreach(string str in StripStringDuplicates(result.FailedList,true) )
						{
							txtFailedEntries.Text += Environment.NewLine + str;
						}
					}
					else
						lblMessage.Text = objLocRes.GetString("Emailaddressordomainblacklist_success");
					break;

				// A result with no action type is treated like a missing action and redirects to
				// Error.aspx.
				case PPE_MoreActions.Actions.None:
					ShowErrorPage();
					break;

			}

		}

		#endregion

		#endregion

		/// <summary>
		/// Sets the message that Error.aspx is expected to show through ErrorMessage, then
		/// redirects and ends the response.
		/// </summary>
		private void ShowErrorPage()
		{
			SetCulture();
			ResourceUtils objLocRes = new ResourceUtils((ResourceManager)this.Application["RM"]);
			ErrorMessage = objLocRes.GetString("NoAction");
			Response.Redirect("Error.aspx",true);
		}

		/// <summary>
		/// Works out where to send the user and redirects there. If no target is left, the method
		/// returns and the current page is rendered again.
		/// </summary>
		private void RedirectPage(bool actionCancelled)
		{
			if(!actionCancelled)
			{
				// For MessageDetail.aspx, the text after the first '=' is taken as the message ID;
				// for example, "MessageDetail.aspx?ID=42" gives "42".
				if(LastVisitedPage.IndexOf("MessageDetail.aspx")>=0)
				{
					PPE_MonitoringCacheMessage objMessage = GetMessageFromID(LastVisitedPage.Substring(LastVisitedPage.IndexOf("=") + 1));
					// Goes to the home page instead of the detail page when the message is no
					// longer found, is already delivered or deleted, or the action just taken
					// removes it from view.
					if((objMessage == null) ||
						(objMessage.DeliveredOrDeleted) ||
						(SessionActionEventArgs.ActionType == PPE_MoreActions.Actions.Delete) ||
						(SessionActionEventArgs.ActionType == PPE_MoreActions.Actions.Deliver) ||
						(SessionActionEventArgs.ActionType == PPE_MoreActions.Actions.DeleteandBlack) ||
						(SessionActionEventArgs.ActionType == PPE_MoreActions.Actions.DeliverandWhite) ||
						(SessionActionEventArgs.ActionType == PPE_MoreActions.Actions.DeliverToOther) ||
						(SessionActionEventArgs.ActionType == PPE_MoreActions.Actions.MoveToFolder))
					{
						if(IsForAdminPage)
							LastVisitedPage = "Admin.aspx";
						else
							LastVisitedPage = "Webmanager.aspx";
					}
				}
			}
			// Any other previous page that carries a query value is replaced by the home page; the
			// detail page kept above is left as it is.
			if(LastVisitedPage.IndexOf("MessageDetail.aspx")<0 && LastVisitedPage.IndexOf("=")>=0)
			{
				if(IsForAdminPage)
					LastVisitedPage = "Admin.aspx";
				else
					LastVisitedPage = "Webmanager.aspx";
			}

			if((LastVisitedPage != null) && (LastVisitedPage != string.Empty))
				Response.Redirect(LastVisitedPage,true);
		}

		#region "ConfirmForce Methods"
		/// <summary>
		/// Shows the opposite-list warning and its Yes/No choice, and hides Cancel so that the user
		/// answers through the radio buttons and OK.
		/// </summary>
		private void ShowConfirmationforOppositeList(PPE_MoreActions.Actions action,ArrayList FailedList)
		{
			tblOppositeList.Visible = true;
			tblPromptOppositeList.Visible = true;
			btnCancel.Visible = false;

			string strMessage;
			string strMessagesub1;
			string strMessagesub2;

			GetConfirmMessageForOppList(action,out strMessage,out strMessagesub1,out strMessagesub2);
			
			lblConfirmationMsg.Text = strMessage;
			lblOppositeList.Text = strMessagesub1;
			lblPromptOppositeList.Text = strMessagesub2;
			
			// Entries are listed once each, every one prefixed by a newline.
			foreach(string str in StripStringDuplicates(FailedList,true))
			{
				txtOppositeList.Text+= Environment.NewLine + str;
			}
		}

		/// <summary>
		/// Same as the opposite-list version, but fills the licensed-user panel.
		/// </summary>
		private void ShowConfirmationForLicensedUser(PPE_MoreActions.Actions action,ArrayList FailedList)
		{
			tblLicensedUseList.Visible = true;
			tblPromptLicensedUser.Visible = true;
			btnCancel.Visible = false;
			string strMessage;
			string strMessagesub1;
			string strMessagesub2;

			GetConfirmMessageForLicUser(action,out strMessage, out strMessagesub1,out strMessagesub2);
			
			lblConfirmationMsg.Text = strMessage;
			lblLicensedUserList.Text = strMessagesub1;
			lblPromptLicensedUser.Text = strMessagesub2;

			foreach(string str in StripStringDuplicates(FailedList,true))
			{
				txtLicensedUserList.Text += Environment.NewLine + str;
			}
		}

		/// <summary>
		/// Replaces every "XX" in a localized message with the count. For example, "XX entries
		/// failed" with 3 gives "3 entries failed"; a missing resource string gives an empty
		/// string.
		/// </summary>
		private string SetCountValue(string strMessage,int Count)
		{
			if(strMessage != null)
				strMessage = strMessage.Replace("XX",Count.ToString());
			else
				strMessage = string.Empty;
			return strMessage;
		}

		/// <summary>
		/// Picks the three texts for the licensed-user warning: the headline, the caption above the
		/// list and the Yes/No question. IP actions have no case and fall to default, which returns
		/// empty strings so every out value is assigned.
		/// </summary>
		private void GetConfirmMessageForLicUser(PPE_MoreActions.Actions action,out string message, out string messagesub1,out string messagesub2)
		{
			SetCulture();
			ResourceUtils objLocRes = new ResourceUtils((ResourceManager)this.Application["RM"]);
			switch(action)
			{
				case PPE_MoreActions.Actions.DeliverandWhite:
					message = objLocRes.GetString("Deliverwhitelist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Deliverwhitelist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Deliverwhitelist_confirm_WarnLicensedsub2");
					break;
				case PPE_MoreActions.Actions.DeleteandBlack:
					message = objLocRes.GetString("Deleteblacklist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Deleteblacklist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Deleteblacklist_confirm_WarnLicensedsub2");
					break;
				case PPE_MoreActions.Actions.AddEmailToWhite:
					message = objLocRes.GetString("Emailaddresswhitelist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Emailaddresswhitelist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Emailaddresswhitelist_confirm_WarnLicensedsub2");
					break;
				case PPE_MoreActions.Actions.AddEmailToBlack:
					message = objLocRes.GetString("Emailaddressblacklist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Emailaddressblacklist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Emailaddressblacklist_confirm_WarnLicensedsub2");
					break;
				case PPE_MoreActions.Actions.AddDomainToWhite:
					message = objLocRes.GetString("Domainnamewhitelist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Domainnamewhitelist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Domainnamewhitelist_confirm_WarnLicensedsub2");
					break;
				case PPE_MoreActions.Actions.AddDomainToBlack:
					message = objLocRes.GetString("Domainnameblacklist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Domainnameblacklist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Domainnameblacklist_confirm_WarnLicensedsub2");
					break;
				case PPE_MoreActions.Actions.AddEmailDomainToWhite:
					message = objLocRes.GetString("Emailaddressordomainwhitelist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Emailaddressordomainwhitelist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Emailaddressordomainwhitelist_confirm_WarnLicensedsub2");
					break;
				case PPE_MoreActions.Actions.AddEmailDomainToBlack:
					message = objLocRes.GetString("Emailaddressordomainblacklist_confirm_WarnLicensed");
					messagesub1 = objLocRes.GetString("Emailaddressordomainblacklist_confirm_WarnLicensedsub1");
					messagesub2 = objLocRes.GetString("Emailaddressordomainblacklist_confirm_WarnLicensedsub2");
					break;
				default:
					message = string.Empty;
					messagesub1 = string.Empty;
					messagesub2 = string.Empty;
					break;
			}
		}
		/// <summary>
		/// Opposite-list texts: white-list actions use the WarnBlack keys and black-list actions
		/// the WarnWhite keys, since the conflict is with the other list.
		/// </summary>
		private void GetConfirmMessageForOppList(PPE_MoreActions.Actions action,out string message, out string messagesub1,out string messagesub2)
		{
			SetCulture();
			ResourceUtils objLocRes = new ResourceUtils((ResourceManager)this.Application["RM"]);
			switch(action)
			{
				case PPE_MoreActions.Actions.DeliverandWhite:
					message = objLocRes.GetString("Deliverwhitelist_confirm_WarnBlack");
					messagesub1 = objLocRes.GetString("Deliverwhitelist_confirm_WarnBlacksub1");
					messagesub2 = objLocRes.GetString("Deliverwhitelist_confirm_WarnBlacksub2");
					break;
				case PPE_MoreActions.Actions.DeleteandBlack:
					message = objLocRes.GetString("Deleteblacklist_confirm_WarnWhite");
					messagesub1 = objLocRes.GetString("Deleteblacklist_confirm_WarnWhitesub1");
					messagesub2 = objLocRes.GetString("Deleteblacklist_confirm_WarnWhitesub2");
					break;
				case PPE_MoreActions.Actions.AddEmailToWhite:
					message = objLocRes.GetString("Emailaddresswhitelist_confirm_WarnBlack");
					messagesub1 = objLocRes.GetString("Emailaddresswhitelist_confirm_WarnBlacksub1");
					messagesub2 = objLocRes.GetString("Emailaddresswhitelist_confirm_WarnBlacksub2");
					break;
				case PPE_MoreActions.Actions.AddEmailToBlack:
					message = objLocRes.GetString("Emailaddressblacklist_confirm_WarnWhite");
					messagesub1 = objLocRes.GetString("Emailaddressblacklist_confirm_WarnWhitesub1");
					messagesub2 = objLocRes.GetString("Emailaddressblacklist_confirm_WarnWhitesub2");
					break;
				case PPE_MoreActions.Actions.AddDomainToWhite:
					message = objLocRes.GetString("Domainnamewhitelist_confirm_WarnBlack");
					messagesub1 = objLocRes.GetString("Domainnamewhitelist_confirm_WarnBlacksub1");
					messagesub2 = objLocRes.GetString("Domainnamewhitelist_confirm_WarnBlacksub2");
					break;
				case PPE_MoreActions.Actions.AddDomainToBlack:
					message = objLocRes.GetString("Domainnameblacklist_confirm_WarnWhite");
					messagesub1 = objLocRes.GetString("Domainnameblacklist_confirm_WarnWhitesub1");
					messagesub2 = objLocRes.GetString("Domainnameblacklist_confirm_WarnWhitesub2");
					break;
				case PPE_MoreActions.Actions.AddIPToWhite:
					message = objLocRes.GetString("IPaddresswhitelist_confirm_WarnBlack");
					messagesub1 = objLocRes.GetString("IPaddresswhitelist_confirm_WarnBlacksub1");
					messagesub2 = objLocRes.GetString("IPaddresswhitelist_confirm_WarnBlacksub2");
					break;
				case PPE_MoreActions.Actions.AddIPToBlack:
					message = objLocRes.GetString("IPaddressblacklist_confirm_WarnWhite");
					messagesub1 = objLocRes.GetString("IPaddressblacklist_confirm_WarnWhitesub1");
					messagesub2 = objLocRes.GetString("IPaddressblacklist_confirm_WarnWhitesub2");
					break;
				case PPE_MoreActions.Actions.AddEmailDomainToWhite:
					message = objLocRes.GetString("Emailaddressordomainwhitelist_confirm_WarnBlack");
					messagesub1 = objLocRes.GetString("Emailaddressordomainwhitelist_confirm_WarnBlacksub1");
					messagesub2 = objLocRes.GetString("Emailaddressordomainwhitelist_confirm_WarnBlacksub2");
					break;
				case PPE_MoreActions.Actions.AddEmailDomainToBlack:
					message = objLocRes.GetString("Emailaddressordomainblacklist_confirm_WarnWhite");
					messagesub1 = objLocRes.GetString("Emailaddressordomainblacklist_confirm_WarnWhitesub1");
					messagesub2 = objLocRes.GetString("Emailaddressordomainblacklist_confirm_WarnWhitesub2");
					break;
				default:
					message = string.Empty;
					messagesub1 = string.Empty;
					messagesub2 = string.Empty;
					break;
			}
		}
		#endregion


		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// The handlers are wired before base.OnInit, so Page_Load is attached before the Load
			// event is raised later in the page lifecycle.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
