/*
 * Opens pages of a compiled HTML help file for the administration UI: the file's index, a named
 * topic, or a topic chosen from the wizard page the user is on. Each path reads a folder from
 * RegUtils under "HelpPath", appends "PPE.chm", checks that the file exists and hands it to the
 * WinForms Help class, with the calling control as parent. The wizard path first picks a topic
 * name from the component's descriptor filename and the sending control's Name. An extra string or
 * a tab index can refine that choice, and a shared table of system configuration pages is tried
 * last. Problems met while opening the file are shown to the user in message boxes built from
 * ResourceUtils strings; errors raised while choosing a topic are not caught.
 */
using System;
using System.Windows.Forms;
using System.IO;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Holds no state: every member is static and uses only its arguments, the "HelpPath" value
	/// from RegUtils and the file system.
	/// </summary>
	public class HelpUtils
	{
		/// <summary>
		/// Shows the index of the help file, with sender as the parent of the help window. A
		/// trailing backslash is added to the folder when missing, so "D:\Docs" and "D:\Docs\" both
		/// give "D:\Docs\PPE.chm". When the file is absent, an error box names the full path and
		/// nothing else happens. Exceptions raised inside the try block, including one from
		/// EndsWith if the setting comes back null, are shown with their message instead of being
		/// passed to the caller.
		/// </summary>
		public static void ShowHelpIndex(Control sender)
		{
			try
			{
				// The same steps to locate the help file appear in ShowHelp and ShowWizardHelp; a
				// change to how the file is found must be made in all three places.
				string sDir = RegUtils.GetPPString("HelpPath");
				// Adds a separator only when one is missing, so the concatenation below never
				// joins the folder name and the file name directly.
				if (!sDir.EndsWith(@"\"))
					sDir += @"\";

				string sFile = sDir + "PPE.chm";
				// Checked before calling Help, so a missing file yields a message naming the exact
				// path that was tried.
				if (!File.Exists(sFile))
				{
					// The second argument to GetString carries the path text here and the
					// exception message in the catch below; how ResourceUtils combines it with the
					// HELPUTILS_HELPFILENOTFOUND entry is decided there.
					MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + sFile + ")"), 
                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					// Returning inside the try skips the Help call; no exception is raised, so the
					// catch block does not run.
					return;		
				}

				Help.ShowHelpIndex(sender, sFile);
			}
			catch (Exception ex)
			{
                // Any caught exception reuses the not-found resource key, with the exception text
                // as the detail.
                MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", ex.Message), 
                    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);			
			}
		}

		/// <summary>
		/// Opens one named topic. Link is a page inside the help file, such as "Security.htm", and
		/// is prefixed with "PPE.chm::", so the third argument to Help.ShowHelp becomes
		/// "PPE.chm::Security.htm". Link is not checked: an empty or null value still produces
		/// "PPE.chm::". File lookup and error handling match ShowHelpIndex.
		/// </summary>
		public static void ShowHelp(Control sender, string Link)
		{
			try
			{
				// Same folder lookup and separator rule as ShowHelpIndex.
				string sDir = RegUtils.GetPPString("HelpPath");
				if (!sDir.EndsWith(@"\"))
					sDir += @"\";

				string sFile = sDir + "PPE.chm";
				if (!File.Exists(sFile))
				{
					MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + sFile + ")"), 
                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;		
				}

                // The "PPE.chm::" prefix repeats the file name built above; renaming the help file
                // means changing both strings, here and in ShowWizardHelp.
                Help.ShowHelp(sender, sFile, "PPE.chm::" + Link);
			}
			catch (Exception ex)
			{
				// Exceptions from the lookup or from Help are reported with the same resource key
				// as a missing file.
				MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", ex.Message), 
                    ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);					
			}
		}

		/// <summary>
		/// Overload for pages that need no extra selector. It passes an empty AdditionalInfo, which
		/// each AdditionalInfo switch below handles through its default case.
		/// </summary>
		public static void ShowWizardHelp(Control sender, PP_Component component)
		{
			ShowWizardHelp(sender, component, "");
		}

		/// <summary>
		/// Passes TabIndex 0. Only the PPE_KASPERSKY.DLL ucStep_ActionEx page reads TabIndex, so
		/// pages reached through the shorter overloads always get the first tab's topic there.
		/// </summary>
		public static void ShowWizardHelp(Control sender, PP_Component component, string AdditionalInfo)
		{
			ShowWizardHelp(sender, component, AdditionalInfo, 0);
		}

		/// <summary>
		/// Chooses a help topic for a wizard page and opens it. The outer switch tests the
		/// component's descriptor filename and the inner one tests sender.Name. A few pages switch
		/// again on AdditionalInfo or TabIndex, because one control serves several topics. C#
		/// string switches compare exactly and case-sensitively, so a filename in other casing or a
		/// renamed control matches nothing. When no topic is found, the system configuration table
		/// is tried; if that also fails, an information box says help is not available.
		/// </summary>
		public static void ShowWizardHelp(Control sender, PP_Component component, string AdditionalInfo, int TabIndex)
		{
			// link starts empty and every assignment below sets a non-empty name, so a Length of 0
			// later means that no table matched.
			string link = "";
			
			// Evaluated outside any try block: a null component or ComponentDescriptor throws here
			// and the exception reaches the caller. A null Filename matches no case, falls to the
			// default branch and leaves link empty.
			string sComponentFile = component.ComponentDescriptor.Filename;
			switch (sComponentFile)
			{
				// Anti-spam pages from several wizards (global exclusions, spam report, DNSBL,
				// SURBL, IP ranges, recipient lookup, spam components and categories) are told
				// apart only by control name. Two wizards of this component that reuse one control
				// name would get the same topic.
				case "PPE_ANTISPAM.DLL":
					// sender.Name is also read outside any try block, so a null sender throws to
					// the caller.
					switch (sender.Name)
					{
						// WIZARD GLOBAL EXCLUSIONS
						case "ucStep_ConfigExcludeIP":
							link = "ExclusionsIPChecking.htm";
							break;
						case "ucStep_ConfigExcludeHelo":
							link = "ExclusionsDomains.htm";
							break;
						case "ucStep_ConfigDMZ":
							link = "ExclusionsDMZ.htm";
							break;
						// SPAM REPORT WIZARD
						case "ucStep_ASReport":	
							link = "SpamReport.htm";
							break;
                        // WIZARD DNSBL
						case "ucStep0_DNSBL":
							link = "DNSBLWizard0.htm";
							break;
						case "ucStep1_DNSBL":
							link = "DNSBLWizard1.htm";
							break;
						case "ucStep2_DNSBL":
							link = "DNSBLWizard2.htm";
							break;
						// DNSBL step 3 opens the same page as step 2.
						case "ucStep3_DNSBL":
							link = "DNSBLWizard2.htm";
							break;
						// WIZARD SURBL
						case "ucStep0_SURBL":
							link = "SURBLWizard0.htm";
							break;
						case "ucStep1_SURBL":
							link = "SURBLWizard1.htm";
							break;
                        case "ucStep2_SURBL":
                            link = "SURBLWizard2.htm";
                            break;
                        // SURBL step 3 likewise shares step 2's page.
                        case "ucStep3_SURBL":
                            link = "SURBLWizard2.htm";
                            break;
						// WIZARD IP RANGE
						case "ucStep0_IPRNG":
							link = "IPRangeWizard0.htm";
							break;
						// IP range step 1 serves both black and white lists. "IPBLACKLIST" or
						// "IPWHITELIST" picks a list-specific page; any other value, including the
						// empty default, gives IPRangeWizard1.htm.
						case "ucStep1_IPRNG":
							switch (AdditionalInfo)
							{
								case "IPBLACKLIST":
									link = "IPRangeBlacklist.htm";
									break;
								case "IPWHITELIST":
									link = "IPRangeWhiteList.htm";
									break;
								default:
									link = "IPRangeWizard1.htm";
									break;
							}
							break;
						case "ucStep2_IPRNG":
							link = "IPRangeWizard2.htm";
							break;
						case "ucStep3_IPRNG":
							link = "IPRangeWizard3.htm";
							break;
						// IP range step 4 shares step 3's page.
						case "ucStep4_IPRNG":
							link = "IPRangeWizard3.htm";
							break;
                        // WIZARD RECIPIENT LOOKUP
                        case "ucStep0_RECIP":
							link = "RecipientLookupWizard0.htm";
							break;
						case "ucStep1_RECIP":
							link = "RecipientLookupWizard1.htm";
							break;
						// Recipient lookup step 2 uses one control per lookup source (AD, EX55,
						// LDAP and an email-domain filter), each with its own page.
						case "ucStep2_RECIP_AD":
							link = "RecipientLookupWizardAD2.htm";
							break;
						case "ucStep2_RECIP_EX55":
							link = "RecipientLookupWizardEX552.htm";
							break;
						case "ucStep2_RECIP_LDAP":
							link = "RecipientLookupWizardOther2.htm";
							break;
						case "ucStep2_RECIP_FILTER":
							link = "RecipientLookupWizardEmailDomain2.htm";
							break;
						// SPAM COMPONENT WIZARD
						case "ucStep_SpamComp":
							link = "AntiSpamComponents.htm";
							break;
						case "ucStep1_SpamHeaders":
							link = "ASCProperties.htm";
							break;
						case "ucStep_SpamLanguages":
							link = "Languages.htm";
							break;
						// Unlike the IP range page, this one has no fallback topic. An
						// AdditionalInfo outside the four listed values leaves link empty, and
						// "ucStep2_email" is not in the system configuration table, so the user
						// gets the not-available message.
						case "ucStep2_email":
							switch (AdditionalInfo)
							{
								case "EMAILWHITELIST":
									link = "EmailWhitelistFilter.htm";
									break;
								case "WHITELISTEXCLUDE":
									link = "EmailWhiteListExclusions.htm";
									break;
								case "EMAILBLACKLIST":
									link = "EmailBlacklistFilter.htm";
									break;
								// "CR" gives the same topic as the separate control
								// ucStep2_email_cr near the end of this component.
								case "CR":
									link = "CREmailNotification.htm";
									break;
								default:
									break;
							}
							break;
						// Only "WORDWHITELIST" and "WORDBLACKLIST" produce a topic; any other
						// value, including the empty default, ends in the not-available message.
						case "ucStep2_word":
							switch (AdditionalInfo)
							{
								case "WORDWHITELIST":
									link = "WordPhraseWhitelist.htm";
									break;
								case "WORDBLACKLIST":
									link = "WordPhraseFilter.htm";
									break;
								default:
									break;
							}
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						// One action page is shared by several spam checks, and AdditionalInfo
						// names the check; for example "BAYESIAN" opens BayesianFilterActions.htm.
						// Values without a case here, including the two "SENDERCALLOUT_" values
						// that the category page handles, leave link empty.
						case "ucStep_Action":
							switch (AdditionalInfo)
							{
								case "SPF":
									link = "SPFRecordAction.htm";
									break;
								case "BAYESIAN":
									link = "BayesianFilterActions.htm";
									break;
								case "EMAILBLACKLIST":
									link = "EmailBlacklistActions.htm";
									break;
								case "WORDBLACKLIST":
									link = "WordPhraseActions.htm";
									break;
								case "IPBLACKLIST":
									link = "IPRangeActions.htm";
									break;
								case "SPAMCHAR":
									link = "ASCActions.htm";
									break;
								case "SPAMCHARLANG":
									link = "LanguagesActions.htm";
									break;
								default:
									break;
							}
							break;
						// Accepts the same keys as the action page plus "SENDERCALLOUT_MX" and
						// "SENDERCALLOUT_SMTP", each mapped to a category page; for example "SPF"
						// gives SpamCategoryFailedSPF.htm.
						case "ucStep_Category":
							switch (AdditionalInfo)
							{
								case "SPF":
									link = "SpamCategoryFailedSPF.htm";
									break;
								case "SENDERCALLOUT_MX":
									link = "SpamCategoryNoMXRecord.htm";
									break;
								case "SENDERCALLOUT_SMTP":
									link = "SpamCategoryFailedSMTPConnection.htm";
									break;
								case "BAYESIAN":
									link = "SpamCategoryBayesianFiltering.htm";
									break;
								case "EMAILBLACKLIST":
									link = "SpamCategoryEmailBlackList.htm";
									break;
								case "WORDBLACKLIST":
									link = "SpamCategoryWordPhrasesBlackList.htm";
									break;
								case "IPBLACKLIST":
									link = "SpamCategoryIPRangeBlackList.htm";
									break;
								case "SPAMCHAR":
									link = "SpamCategoryAntiSpamComponents.htm";
									break;
								case "SPAMCHARLANG":
									link = "SpamCategoryLanguages.htm";
									break;
								default:
									break;
							}
							break;
                        // WIZARD CATEGORIES
                        case "ucStep1":
                            link = "SpamCategoryWizard1.htm";
                            break;
                        case "ucStep2":
                            link = "SpamCategoryWizard2.htm";
                            break;
                        case "ucStep3":
                            link = "SpamCategoryWizard3.htm";
                            break;
						case "ucStep2_email_cr":
							link = "CREmailNotification.htm";
							break;
                        default:
							break;
					}
					break;
                // Template wizard: step 2 has one control per template kind (email, tag,
                // disclaimer), each with its own page.
                case "PPE_TEMPLATES.DLL":
                    switch(sender.Name)
                    {
                        case "ucStep0":
                            link = "TemplateWizard0.htm";
                            break;
                        case "ucStep1":
                            link = "TemplateWizard1.htm";
                            break;
                        case "ucStep2_email":
                            link = "TemplateWizard2Email.htm";
                            break;
                        case "ucStep2_tag":
                            link = "TemplateWizard2Tag.htm";
                            break;
                        case "ucStep2_disclaimer":
                            link = "TemplateWizard2Dis.htm";
                            break;
                        case "ucStep3":
                            link = "TemplateWizard3.htm";
                            break;
						// Each component that lists ucStepModified and ucStepSecurity maps them to
						// Modified.htm and Security.htm. The fallback table gives the same pages
						// for components that do not list them.
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
                        default:
                            break;
                    }
                    break;
				// Filter wizard: ucStep2_word, ucStep2_file and ucStep2_email lead to pages 2a, 2b
				// and 2c. Here "ucStep2_email" needs no AdditionalInfo, unlike the anti-spam
				// control with the same name.
				case "PPE_FILTERS.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
							link = "FilterWizard0.htm";
							break;
						case "ucStep1":
							link = "FilterWizard1.htm";
							break;
						case "ucStep2_word":
							link = "FilterWizard2a.htm";
							break;
						case "ucStep2_file":
							link = "FilterWizard2b.htm";
							break;
						case "ucStep2_email":
							link = "FilterWizard2c.htm";
							break;
						case "ucStep3":
							link = "FilterWizard3.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						default:
							break;
					}
					break;
				// Folder agent wizard: steps 0 to 3, each with its own page.
				case "PPE_AGENTS.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
							link = "FolderAgentWizard0.htm";
							break;
						case "ucStep1":
							link = "FolderAgentWizard1.htm";
							break;
						case "ucStep2":
							link = "FolderAgentWizard2.htm";
							break;
						case "ucStep3":
							link = "FolderAgentWizard3.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						default:
							break;
					}
					break;
                // Language wizard: steps 0 to 2, plus the common pages.
                case "PPE_LANGUAGES.DLL":
                    switch (sender.Name)
                    {
                        case "ucStep0":
                            link = "LanguagesWizard0.htm";
                            break;
                        case "ucStep1":
                            link = "LanguagesWizard1.htm";
                            break;
                        case "ucStep2":
                            link = "LanguagesWizard2.htm";
                            break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
                        default:
                            break;
                    }
                    break;
				// User wizard: the plain wizard and the import wizard share this component, so
				// both first-step controls are matched.
				case "PPE_USERS.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
						// ucStep0 and ucImportStep0 both open UsersWizard0.htm.
						case "ucImportStep0":
							link = "UsersWizard0.htm";
							break;
						case "ucImportStep1":
							link = "UsersWizard1.htm";
							break;
						case "ucImportStep2_AD":
							link = "UsersWizard2AD.htm";
							break;
                        // Import step 2 uses one control per source (AD, Ex55, Notes, manual),
                        // each with its own page.
                        case "ucImportStep2_Ex55":
							link = "UsersWizard2X55.htm";
							break;
						case "ucImportStep2_Notes":
							link = "UsersWizard2Notes.htm";
							break;
						// With AdditionalInfo "USERPROPERTIES", this control opens the same page
						// as ucStep_User; any other value gives the manual entry page.
						case "ucImportStep2_Manual":
							switch (AdditionalInfo)
							{
								case "USERPROPERTIES":
									link = "UserProperties.htm";
									break;
								default:
									link = "UsersWizard2Manual.htm";
									break;
							}
							break;
						// Step 3 opens UsersWizard3AD.htm whichever source was used at step 2.
						case "ucImportStep3":
							link = "UsersWizard3AD.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						case "ucStep_User":
							link = "UserProperties.htm";
							break;
						default:
							break;
					}
					break;
				// Folder wizard: steps 0 to 4, the common pages, and a folder options page that
				// opens the monitoring display topic.
				case "PPE_FOLDERS.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
							link = "FolderWizard0.htm";
							break;
						case "ucStep1":
							link = "FolderWizard1.htm";
							break;
						case "ucStep2":
							link = "FolderWizard2.htm";
							break;
						case "ucStep3":
							link = "FolderWizard3.htm";
							break;
						case "ucStep4":
							link = "FolderWizard4.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						case "ucStep_FolderOptions":
							link = "MonitoringFolderDisplay.htm";
							break;
						default:
							break;
					}
					break;
				// The rule wizard has the largest table: steps 0 to 8, then the conditions, then
				// the actions.
				case "PPE_RULES.DLL":
					switch(sender.Name)
					{
						//New Message Rule 
						case "ucStep0":
							link = "RuleWizard0.htm";
							break;
						case "ucStep1":
							link = "RuleWizard1.htm";
							break;
						case "ucStep2":
							link = "RuleWizard2.htm";
							break;
						case "ucStep3":
							link = "RuleWizard3.htm";
							break;
						case "ucStep4":
							link = "RuleWizard4.htm";
							break;
						case "ucStep5":
							link = "RuleWizard5.htm";
							break;
						case "ucStep6":
							link = "RuleWizard6.htm";
							break;
						case "ucStep7":
							link = "RuleWizard7.htm";
							break;
						// Step 8 opens the same page as step 7.
						case "ucStep8":
							link = "RuleWizard7.htm";
							break;
						//Conditions
						case "ucCondDBTrigger":
							link = "MessageSQLQuery.htm";
							break;
						case "ucCondMsgSCL":
							link = "MessageSCL.htm";
							break;
						case "ucCondMsgTagSpam":
							link = "MessageSpamCategory.htm";
							break;
						case "ucCondMsgSize":
							link = "MessageSize.htm";
							break;
						case "ucCondMsgDate":
							link = "MessageDate.htm";
							break;
						case "ucCondMsgPriority":
							link = "MessagePriority.htm";
							break;
						case "ucCondMsgSens":
							link = "MessageSensitivity.htm";
							break;
						case "ucCondMsgFormat":
							link = "MessageFormat.htm";
							break;
						case "ucCondMsgLanguage":
							link = "MessageLanguage.htm";
							break;
						case "ucCondMsgReport":
							link = "MessageIsReport.htm";
							break;
						case "ucCondSenderInFilter":
							link = "SenderAddressExists.htm";
							break;
						case "ucCondRecipientInFilter":
							link = "RecipientAddressExists.htm";
							break;
						case "ucCondRecipientCount":
							link = "NumberOfRecipients.htm";
							break;
						case "ucCondHeaderInFilter":
							link = "HeadersContainWord.htm";
							break;
						case "ucCondHeaderNameValue":
							link = "HeaderNameValueExists.htm";
							break;
						case "ucCondSubjectInFilter":
							link = "SubjectContainsWord.htm";
							break;
						case "ucCondBodyInFilter":
							link = "BodyContainsWord.htm";
							break;
						case "ucCondFileExists":
							link = "AttachmentExists.htm";
							break;
						case "ucCondFileSize":
							link = "AttachmentSize.htm";
							break;
						case "ucCondFileSpoofed":
							link = "AttachmentSpoofed.htm";
							break;
						case "ucCondFileInFilter":
							link = "AttachmentNameType.htm";
							break;
						case "ucCondFileWordInFilter":
							link = "AttachmentContainsWord.htm";
							break;
						case "ucCondFileCount":
							link = "NumberOfAttachments.htm";
							break;
						// ACTIONS
						case "ucActPriMove":
							link = "MoveMessage.htm";
							break;
						case "ucActPriRedirect":
							link = "RedirectMessage.htm";
							break;
						case "ucActAddToBayesian":
							link = "AddToBayesianFilter.htm";
							break;
						case "ucActSetSCL":
							link = "SetSCL.htm";
							break;
						case "ucActAddTag":
							link = "AddTagToSubject.htm";
							break;
						case "ucActAddXHeader":
							link = "AddXHeader.htm";
							break;
						case "ucActReplaceInSubj":
							link = "ReplaceWordInSubject.htm";
							break;
						case "ucActAddAttach":
							link = "AddAttachments.htm";
							break;
						case "ucActRemoveAttach":
							link = "RemoveAttachments.htm";
							break;
						case "ucActSetPriority":
							link = "ChangeMessagePriority.htm";
							break;
						case "ucActChangeFrom":
							link = "ChangeFromAddress.htm";
							break;
						case "ucActChangeReplyTo":
							link = "ChangeReplyToAddress.htm";
							break;
						case "ucActCustomDSN":
							link = "CustomizeDSN.htm";
							break;
						case "ucActSendBCC":
							link = "SendBlindCopy.htm";
							break;
						case "ucActPrint":
							link = "PrintMessage.htm";
							break;
						case "ucActSaveAddAttach":
							link = "SaveAttachments.htm";
							break;
						case "ucActEmailNotification":
							link = "SendEmailNotification.htm";
							break;
						case "ucActNetMsgNotification":
							link = "SendNetworkMessage.htm";
							break;
						case "ucActAddSenderFilter":
							link = "AddSenderToFilter.htm";
							break;
						case "ucActAddRecipientFilter":
							link = "AddRecipientToFilter.htm";
							break;
						case "ucActRemoveSenderFilter":
							link = "RemoveSenderFromFilter.htm";
							break;
						case "ucActRemoveRecipientFilter":
							link = "RemoveRecipientFromFilter.htm";
							break;
						case "ucActRunApplication":
							link = "RunApplication.htm";
							break;
						case "ucActAddDisclaimer":
							link = "AddDisclaimer.htm";
							break;
						case "ucActCompress":
							link = "CompressZipArchives.htm";
							break;
						case "ucActDecompress":
							link = "decompressZipArchives.htm";
							break;
						// Only the rule list maps ucActLogMessage. Under the disclaimer and
						// compression components that control reaches neither table and gets the
						// not-available message.
						case "ucActLogMessage":
							link = "LogMessageToFile.htm";
							break;
						//Common pages
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						default:
							break;
					}
					break;
				// Disclaimer rule wizard: steps 0 to 7, the shared conditions and actions, and
				// ucStepDisclaimerMaps, which only this component maps.
				case "PPE_DISCLAIMERS.DLL":
					switch(sender.Name)
					{
						//New Disclaimer
						case "ucStep0":
							link = "DisclaimerRuleWizard0.htm";
							break;
						case "ucStep1":
							link = "DisclaimerRuleWizard1.htm";
							break;
						case "ucStep2":
							link = "DisclaimerRuleWizard2.htm";
							break;
						case "ucStep3":
							link = "DisclaimerRuleWizard3.htm";
							break;
						case "ucStep4":
							link = "DisclaimerRuleWizard4.htm";
							break;
						case "ucStep5":
							link = "DisclaimerRuleWizard5.htm";
							break;
						case "ucStep6":
							link = "DisclaimerRuleWizard6.htm";
							break;
						case "ucStep7":
							link = "DisclaimerRuleWizard7.htm";
							break;

						//Conditions
						case "ucCondDBTrigger":
							link = "MessageSQLQuery.htm";
							break;
						case "ucCondMsgSCL":
							link = "MessageSCL.htm";
							break;
						case "ucCondMsgTagSpam":
							link = "MessageSpamCategory.htm";
							break;
						case "ucCondMsgSize":
							link = "MessageSize.htm";
							break;
						case "ucCondMsgDate":
							link = "MessageDate.htm";
							break;
						case "ucCondMsgPriority":
							link = "MessagePriority.htm";
							break;
						case "ucCondMsgSens":
							link = "MessageSensitivity.htm";
							break;
						case "ucCondMsgFormat":
							link = "MessageFormat.htm";
							break;
						case "ucCondMsgLanguage":
							link = "MessageLanguage.htm";
							break;
						case "ucCondMsgReport":
							link = "MessageIsReport.htm";
							break;
						case "ucCondSenderInFilter":
							link = "SenderAddressExists.htm";
							break;
						case "ucCondRecipientInFilter":
							link = "RecipientAddressExists.htm";
							break;
						case "ucCondRecipientCount":
							link = "NumberOfRecipients.htm";
							break;
						case "ucCondHeaderInFilter":
							link = "HeadersContainWord.htm";
							break;
						case "ucCondHeaderNameValue":
							link = "HeaderNameValueExists.htm";
							break;
						case "ucCondSubjectInFilter":
							link = "SubjectContainsWord.htm";
							break;
						case "ucCondBodyInFilter":
							link = "BodyContainsWord.htm";
							break;
						case "ucCondFileExists":
							link = "AttachmentExists.htm";
							break;
						case "ucCondFileSize":
							link = "AttachmentSize.htm";
							break;
						case "ucCondFileSpoofed":
							link = "AttachmentSpoofed.htm";
							break;
						case "ucCondFileInFilter":
							link = "AttachmentNameType.htm";
							break;
						case "ucCondFileWordInFilter":
							link = "AttachmentContainsWord.htm";
							break;
						case "ucCondFileCount":
							link = "NumberOfAttachments.htm";
							break;

						// ACTIONS
						case "ucActPriMove":
							link = "MoveMessage.htm";
							break;
						case "ucActPriRedirect":
							link = "RedirectMessage.htm";
							break;
						case "ucActAddToBayesian":
							link = "AddToBayesianFilter.htm";
							break;
						case "ucActSetSCL":
							link = "SetSCL.htm";
							break;
						case "ucActAddTag":
							link = "AddTagToSubject.htm";
							break;
						case "ucActAddXHeader":
							link = "AddXHeader.htm";
							break;
						case "ucActReplaceInSubj":
							link = "ReplaceWordInSubject.htm";
							break;
						case "ucActAddAttach":
							link = "AddAttachments.htm";
							break;
						case "ucActRemoveAttach":
							link = "RemoveAttachments.htm";
							break;
						case "ucActSetPriority":
							link = "ChangeMessagePriority.htm";
							break;
						case "ucActChangeFrom":
							link = "ChangeFromAddress.htm";
							break;
						case "ucActChangeReplyTo":
							link = "ChangeReplyToAddress.htm";
							break;
						case "ucActCustomDSN":
							link = "CustomizeDSN.htm";
							break;
						case "ucActSendBCC":
							link = "SendBlindCopy.htm";
							break;
						case "ucActPrint":
							link = "PrintMessage.htm";
							break;
						case "ucActSaveAddAttach":
							link = "SaveAttachments.htm";
							break;
						case "ucActEmailNotification":
							link = "SendEmailNotification.htm";
							break;
						case "ucActNetMsgNotification":
							link = "SendNetworkMessage.htm";
							break;
						case "ucActAddSenderFilter":
							link = "AddSenderToFilter.htm";
							break;
						case "ucActAddRecipientFilter":
							link = "AddRecipientToFilter.htm";
							break;
						case "ucActRemoveSenderFilter":
							link = "RemoveSenderFromFilter.htm";
							break;
						case "ucActRemoveRecipientFilter":
							link = "RemoveRecipientFromFilter.htm";
							break;
						case "ucActRunApplication":
							link = "RunApplication.htm";
							break;
						case "ucActAddDisclaimer":
							link = "AddDisclaimer.htm";
							break;
						case "ucActCompress":
							link = "CompressZipArchives.htm";
							break;
						case "ucActDecompress":
							link = "decompressZipArchives.htm";
							break;
						//Common pages
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						// Position maps page, listed only for disclaimers.
						case "ucStepDisclaimerMaps":
							link = "DisclaimerPosMaps.htm";
							break;

						default:
							break;
					}
					break;
				// Compression rule wizard: steps 0 to 7 and the shared conditions and actions,
				// with no extra pages.
				case "PPE_COMPRESSION.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
							link = "CompressionRuleWizard0.htm";
							break;
						case "ucStep1":
							link = "CompressionRuleWizard1.htm";
							break;
						case "ucStep2":
							link = "CompressionRuleWizard2.htm";
							break;
						case "ucStep3":
							link = "CompressionRuleWizard3.htm";
							break;
						case "ucStep4":
							link = "CompressionRuleWizard4.htm";
							break;
						case "ucStep5":
							link = "CompressionRuleWizard5.htm";
							break;
						case "ucStep6":
							link = "CompressionRuleWizard6.htm";
							break;
						case "ucStep7":
							link = "CompressionRuleWizard7.htm";
							break;

						//Conditions
						case "ucCondDBTrigger":
							link = "MessageSQLQuery.htm";
							break;
						case "ucCondMsgSCL":
							link = "MessageSCL.htm";
							break;
						case "ucCondMsgTagSpam":
							link = "MessageSpamCategory.htm";
							break;
						case "ucCondMsgSize":
							link = "MessageSize.htm";
							break;
						case "ucCondMsgDate":
							link = "MessageDate.htm";
							break;
						case "ucCondMsgPriority":
							link = "MessagePriority.htm";
							break;
						case "ucCondMsgSens":
							link = "MessageSensitivity.htm";
							break;
						case "ucCondMsgFormat":
							link = "MessageFormat.htm";
							break;
						case "ucCondMsgLanguage":
							link = "MessageLanguage.htm";
							break;
						case "ucCondMsgReport":
							link = "MessageIsReport.htm";
							break;
						case "ucCondSenderInFilter":
							link = "SenderAddressExists.htm";
							break;
						case "ucCondRecipientInFilter":
							link = "RecipientAddressExists.htm";
							break;
						case "ucCondRecipientCount":
							link = "NumberOfRecipients.htm";
							break;
						case "ucCondHeaderInFilter":
							link = "HeadersContainWord.htm";
							break;
						case "ucCondHeaderNameValue":
							link = "HeaderNameValueExists.htm";
							break;
						case "ucCondSubjectInFilter":
							link = "SubjectContainsWord.htm";
							break;
						case "ucCondBodyInFilter":
							link = "BodyContainsWord.htm";
							break;
						case "ucCondFileExists":
							link = "AttachmentExists.htm";
							break;
						case "ucCondFileSize":
							link = "AttachmentSize.htm";
							break;
						case "ucCondFileSpoofed":
							link = "AttachmentSpoofed.htm";
							break;
						case "ucCondFileInFilter":
							link = "AttachmentNameType.htm";
							break;
						case "ucCondFileWordInFilter":
							link = "AttachmentContainsWord.htm";
							break;
						case "ucCondFileCount":
							link = "NumberOfAttachments.htm";
							break;

						// ACTIONS
						case "ucActPriMove":
							link = "MoveMessage.htm";
							break;
						case "ucActPriRedirect":
							link = "RedirectMessage.htm";
							break;
						case "ucActAddToBayesian":
							link = "AddToBayesianFilter.htm";
							break;
						case "ucActSetSCL":
							link = "SetSCL.htm";
							break;
						case "ucActAddTag":
							link = "AddTagToSubject.htm";
							break;
						case "ucActAddXHeader":
							link = "AddXHeader.htm";
							break;
						case "ucActReplaceInSubj":
							link = "ReplaceWordInSubject.htm";
							break;
						case "ucActAddAttach":
							link = "AddAttachments.htm";
							break;
						case "ucActRemoveAttach":
							link = "RemoveAttachments.htm";
							break;
						case "ucActSetPriority":
							link = "ChangeMessagePriority.htm";
							break;
						case "ucActChangeFrom":
							link = "ChangeFromAddress.htm";
							break;
						case "ucActChangeReplyTo":
							link = "ChangeReplyToAddress.htm";
							break;
						case "ucActCustomDSN":
							link = "CustomizeDSN.htm";
							break;
						case "ucActSendBCC":
							link = "SendBlindCopy.htm";
							break;
						case "ucActPrint":
							link = "PrintMessage.htm";
							break;
						case "ucActSaveAddAttach":
							link = "SaveAttachments.htm";
							break;
						case "ucActEmailNotification":
							link = "SendEmailNotification.htm";
							break;
						case "ucActNetMsgNotification":
							link = "SendNetworkMessage.htm";
							break;
						case "ucActAddSenderFilter":
							link = "AddSenderToFilter.htm";
							break;
						case "ucActAddRecipientFilter":
							link = "AddRecipientToFilter.htm";
							break;
						case "ucActRemoveSenderFilter":
							link = "RemoveSenderFromFilter.htm";
							break;
						case "ucActRemoveRecipientFilter":
							link = "RemoveRecipientFromFilter.htm";
							break;
						case "ucActRunApplication":
							link = "RunApplication.htm";
							break;
						case "ucActAddDisclaimer":
							link = "AddDisclaimer.htm";
							break;
						case "ucActCompress":
							link = "CompressZipArchives.htm";
							break;
						case "ucActDecompress":
							link = "decompressZipArchives.htm";
							break;
						//Common pages
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;

						default:
							break;
					}
					break;
				// Antivirus settings use one tabbed control, so TabIndex picks the topic: 0 gives
				// infected, 1 suspicious and 2 password-protected messages.
				case "PPE_KASPERSKY.DLL":
					switch (sender.Name)
					{
						//Antivirus Component
						case "ucStep_ActionEx":
							switch (TabIndex)
							{
								case 0:
									link = "InfectedMessages.htm";
									break;
								case 1:
									link = "SuspiciousMessages.htm";
									break;
								case 2:
									link = "PasswordProtectedMessages.htm";
									break;
                                // Any other index leaves link empty. ucStep_ActionEx is not in the
                                // fallback table, so the user gets the not-available message.
                                default:
									break;
							}
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						// The antivirus notification page opens the same topic as the rule action
						// ucActEmailNotification.
						case "ucStep_Notification":
							link = "SendEmailNotification.htm";
							break;
						default:
							break;
					}
					break;
				// Auto-reply wizard: steps 0 to 4 and the common pages.
				case "PPE_AUTOREPLY.DLL":
					switch	(sender.Name)
					{
						case "ucStep0":
							link = "AutoReplyWizard0.htm";
							break;
						case "ucStep1":
							link = "AutoReplyWizard1.htm";
							break;
						case "ucStep2":
							link = "AutoReplyWizard2.htm";
							break;
						case "ucStep3":
							link = "AutoReplyWizard3.htm";
							break;
						case "ucStep4":
							link = "AutoReplyWizard4.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						default:
							break;
					}
					break;
				// POP3 wizard: steps 0 to 2 and the common pages.
				case "PPE_POP3.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
							link = "POP3Wizard0.htm";
							break;
						case "ucStep1":
							link = "POP3Wizard1.htm";
							break;
						case "ucStep2":
							link = "POP3Wizard2.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						default:
							break;
					}
					break;
				// Schedule wizard: steps 0 to 2 and the common pages.
				case "PPE_SCHEDULES.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
							link = "ScheduleWizard0.htm";
							break;
						case "ucStep1":
							link = "ScheduleWizard1.htm";
							break;
						case "ucStep2":
							link = "ScheduleWizard2.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						default:
							break;
					}
					break;
				// Attachment maps: both steps open the same page.
				case "PPE_ATTACHMAPS.DLL":
					switch(sender.Name)
					{
						case "ucStep0":
							link = "AttachmentMaps.htm";
							break;
						case "ucStep1":
							link = "AttachmentMaps.htm";
							break;
						case "ucStepModified":
							link = "Modified.htm";
							break;
						case "ucStepSecurity":
							link = "Security.htm";
							break;
						default:
							break;
					}
					break;
                // Category wizard: this list has no Modified or Security cases, so those control
                // names are resolved by the fallback table below.
                case "PPE_CATEGORIES.DLL":
                    switch (sender.Name)
                    {
                        case "ucStep0":
                            link = "SpamCategoryWizard0.htm";
                            break;
                        case "ucStep1":
                            link = "SpamCategoryWizard1.htm";
                            break;
                        case "ucStep2":
                            link = "SpamCategoryWizard2.htm";
                            break;
                        case "ucStep3":
                            link = "SpamCategoryWizard3.htm";
                            break;
                        default:
                            break;
                    }
                    break;
                // Backup: only the users page and two condition pages are mapped here; any other
                // control name goes to the fallback table.
                case "PPE_BACKUP.DLL":
                    switch (sender.Name)
                    {
                        case "ucStep_Users":
                            link = "ArchiveUsers.htm";
                            break;
                        case "ucStep_Cond1":
                            link = "ArchiveConditions.htm";
                            break;
                        case "ucStep_Cond2":
                            link = "ArchiveExceptions.htm";
                            break;
                        default:
                            break;
                    }
                    break;
                // Report job wizard: the admin and user variants of steps 2 and 4 each share one
                // page.
                case "PPE_REPORTJOBS.DLL":
                    switch (sender.Name)
                    {
                        case "ucStep0":
                            link = "QuarantineReportWizard0.htm";
                            break;
                        case "ucStep1":
                            link = "QuarantineReportWizard1.htm";
                            break;
                        case "ucStep2_admin":
                        case "ucStep2_user":
                            link = "QuarantineReportWizard2.htm";
                            break;
                        case "ucStep3":
                            link = "QuarantineReportWizard3.htm";
                            break;
                        case "ucStep4_admin":
                        case "ucStep4_user":
                            link = "QuarantineReportWizard4.htm";
                            break;
                        case "ucStep5":
                            link = "QuarantineReportWizard5.htm";
                            break;
                        case "ucStep6":
                            link = "QuarantineReportWizard6.htm";
                            break;
                        default:
                            break;
                    }
                    break;
				// An unknown or null component filename arrives here with link still empty, so
				// only the fallback table can supply a topic.
				default:
					break;
			}

			// Check for System Config wizard pages:
			if (link.Length == 0)
			{
				// Consulted only when the component tables produced nothing, so a component entry
				// always takes precedence. These names are resolved for any component, including
				// filenames matched by no case above.
				switch (sender.Name)
				{
					case "ucStepSysNotification":
						link = "SysConfigSystemNotifications.htm";
						break;
					case "ucStepSysExclude":
						link = "ExcludeIP.htm";
						break;
					case "ucStepSysParams":
						link = "SystemParameters.htm";
						break;
					case "ucStepModified":
						link = "Modified.htm";
						break;
					// ucStepComponent appears in no component table and is resolved only here.
					case "ucStepComponent":
						link = "CompComponentProp.htm";
						break;
					case "ucStepSecurity":
						link = "Security.htm";
						break;
					default:
						break;
				}
			}

			// A non-empty link means a topic was found; the help file is then located exactly as
			// in ShowHelp.
			if (link.Length > 0)
			{
				try
				{
					string sDir = RegUtils.GetPPString("HelpPath");
					if (!sDir.EndsWith(@"\"))
						sDir += @"\";

					// The topic name is appended to the same "PPE.chm::" prefix, so link
					// "Security.htm" is opened as "PPE.chm::Security.htm".
					string sFile = sDir + "PPE.chm";
					if (!File.Exists(sFile))
					{
						MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", "File not found (" + sFile + ")"), 
                            ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;		
					}

					// Same effect as calling ShowHelp(sender, link), whose steps this block
					// repeats.
					Help.ShowHelp(sender, sFile, "PPE.chm::" + link);
				}
				catch (Exception ex)
				{
					// Only exceptions raised after a topic was chosen are caught; earlier ones
					// from the switches reach the caller.
					MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPFILENOTFOUND", ex.Message), 
                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);					
				}
			}
			else
			{
				// Reached when neither table matched, including AdditionalInfo or TabIndex values
				// with no topic. It uses MSGBOX_INFORMATION_CAPTION and an information icon,
				// unlike the error boxes used for a missing file.
				MessageBox.Show(ResourceUtils.GetString("HELPUTILS_HELPNOTIMPLEMENTED"), 
                    ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);					
			}
		}
	}
}
