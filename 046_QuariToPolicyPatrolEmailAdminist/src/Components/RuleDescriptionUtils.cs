/*
 * Builds the highlighted description text shown in a hot-track control for rule, archive-rule and
 * folder-report wizards, reading its settings from a keyed item list. The three description
 * methods join resource strings in a fixed order and assign the result to HLText. InsertTag turns
 * each angle-bracketed part of a resource string into an HLGH tag named by a key such as USERS,
 * SCHEDULE or a condition's constant. The status methods call SetSelection with those same tag
 * names to mark each highlighted part as filled in or not. Every method catches any exception and
 * shows it in an exception dialog instead of passing it on.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;	

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Holds only static methods and keeps no state, so each call depends only on the item list and
	/// control it is given.
	/// </summary>
	public class RuleDescriptionUtils
	{
		/// <summary>
		/// Joins the rule sentence in this order: rule-type opening, users, excluded users,
		/// traffic, conditions, exceptions, primary action, then secondary actions. Conditions and
		/// actions each start on a new line. HLText is replaced, not appended to.
		/// </summary>
		public static void UpdateRuleDescription(resHotTrack hotTrackControl, Utils.PP_ItemDataList ItemDataList)
		{
			try
			{
				StringBuilder hotTrackString = new StringBuilder();
						
				// ------------------ check general rules ------------------

				switch((Utils.PP_RuleTypeExEnum)ItemDataList.GetItemValue("TYPE", Utils.PP_RuleTypeExEnum.GeneralRule))
				{
					// Each rule type has a plain and a scheduled opening. Only the scheduled one
					// is passed through InsertTag, so only it gets a SCHEDULE highlight.
					case Utils.PP_RuleTypeExEnum.ContentRule:
					{
						if (ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
						{
							hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISCONTENTRULEISSCHEDULEDANDAPPLIESTO"), "SCHEDULE"));
						}
						else
						{
							hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISCONTENTRULEAPPLIESTO"));
						}
						break;
					}
					case Utils.PP_RuleTypeExEnum.DisclaimerRule:
					{
						if (ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
						{
							hotTrackString.Append(InsertTag( ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISDISCLAIMERRULEISSCHEDULEDANDAPPLIESTO"), "SCHEDULE"));
						}
						else
						{
							hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISDISCLAIMERRULEAPPLIESTO"));
						}
						break;
					}
					case Utils.PP_RuleTypeExEnum.FileRule:
					{
						if (ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
						{
							hotTrackString.Append(InsertTag( ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISFILERULEISSCHEDULEDANDAPPLIESTO"), "SCHEDULE"));
						}
						else
						{
							hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISFILERULEAPPLIESTO"));
						}
						break;
					}
					// A missing TYPE reads as GeneralRule because of the default passed to
					// GetItemValue. Any value that no case names also lands here.
					case Utils.PP_RuleTypeExEnum.GeneralRule:
					default:
					{
						if (ItemDataList.GetItemValueBool("USE_SCHEDULE",false))
						{
							hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISRULEISSCHEDULEDANDAPPLIESTO"), "SCHEDULE"));
						}
						else
						{
							hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISRULEAPPLIESTO"));
						}
						break;
					}
					// Although this case comes after default, C# matches case labels by value, so
					// CompressionRule still reaches its own branch.
					case Utils.PP_RuleTypeExEnum.CompressionRule:
					{
						if (ItemDataList.GetItemValueBool("USE_SCHEDULE", false))
						{
							hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISCOMPRESSIONRULEISSCHEDULEDANDAPPLIESTO"), "SCHEDULE"));
						}
						else
						{
							hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THISCOMPRESSIONRULEAPPLIESTO"));
						}
						break;
					}

				}

				// ------------------ check which users to apply to ------------------
	
				// --- the first part

				hotTrackString.Append(" ");

				// ALL_USERS defaults to true, so a list without the key is described as applying
				// to all users.
				if (ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ALLUSERS"), "USERS"));
				}
				else
				{
					hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_SELECTEDUSERS"), "USERS"));
				}

				// --- the exclude users part

				if ((ItemDataList.GetItemValue("EXCLUDE_USERS", new Utils.PP_SelectedUserItems()) as Utils.PP_SelectedUserItems).Count > 0)
				{
					// The excluded-users phrase is added only when EXCLUDE_USERS holds at least
					// one entry. A missing key gives a new empty list, so Count is 0 and nothing
					// is added.
					hotTrackString.Append(" ");
					hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_EXCLUDEDUSERS"), "EXCLUDEDUSERS"));
				}

				// ------------------ check which traffic to apply to ------------------

				// --- the first part

				if (ItemDataList.ValueExists("TRAFFIC_INTSENT"))
				{
					// The traffic phrase depends only on whether TRAFFIC_INTSENT exists. The other
					// three flags are then read without defaults.
					hotTrackString.Append(" ");

					// The branches test the four flags in the order INTSENT, INTREC, EXTSENT,
					// EXTREC, and each branch needs an exact match. Fifteen of the sixteen
					// combinations have a phrase. When all four are false, no branch matches, so
					// only the leading space has been added.
					if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSINTERNALLYSENTMESSAGES"), "TRAFFIC"));
					}
					else if (!ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSINTERNALLYRECEIVEDMESSAGES"), "TRAFFIC"));
					}
					else if (!ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSEXTERNALLYSENTMESSAGES"), "TRAFFIC"));
					}
					else if (!ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSEXTERNALLYRECEIVEDMESSAGES"), "TRAFFIC"));
					}
					else if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSINTERNALLYANDEXTERNALLYSENTMESSAGES"), "TRAFFIC"));
					}
					else if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSINTERNALLYSENTANDEXTERNALLYRECEIVEDMESSAGES"), "TRAFFIC"));
					}
					else if (!ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSINTERNALLYRECEIVEDANDEXTERNALLYSENTMESSAGES"), "TRAFFIC"));
					}
					else if (!ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKSINTERNALLYANDEXTERNALLYRECEIVEDMESSAGES"), "TRAFFIC"));
					}
					else if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKALLINTERNALANDEXTERNALLYSENTMESSAGES"), "TRAFFIC"));
					}
					else if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKALLINTERNALANDEXTERNALLYRECEIVEDMESSAGES"), "TRAFFIC"));
					}
					else if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKINTERNALLYSENTANDALLEXTERNALMESSAGES"), "TRAFFIC"));
					}
					else if (!ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKINTERNALLYRECEIVEDANDALLEXTERNALMESSAGES"), "TRAFFIC"));
					}
					else if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						// Example: INTSENT and INTREC true with both external flags false skips
						// every earlier branch and picks the all-internal phrase.
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKALLINTERNALMESSAGES"), "TRAFFIC"));
					}
					else if (!ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& !ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKALLEXTERNALMESSAGES"), "TRAFFIC"));
					}
					else if (ItemDataList.GetItemValueBool("TRAFFIC_INTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_INTREC")
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTSENT") 
						&& ItemDataList.GetItemValueBool("TRAFFIC_EXTREC"))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_ANDCHECKALLMESSAGES"), "TRAFFIC"));
					}
				}

				// ------------------ check the conditions ------------------

				if (ItemDataList.ValueExists("CONDITIONS"))
				{
					// The first selected condition is introduced by WHEN. Each later one is joined
					// with OR or AND, so this flag must start false for every call.
					bool whenAdded = false;
					// CONDITIONS must be an ArrayList whose items are all BaseCondition. Any other
					// type throws inside the loop, and the catch then leaves HLText unchanged.
					foreach (BaseCondition item in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
					{
						if (item.CondSelected)
						{
							hotTrackString.Append("\n");

							if (!whenAdded)
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_WHEN"));
								whenAdded = true;
							}
							else if (ItemDataList.GetItemValueBool("CONDITIONS_OR", true))
							{
								// CONDITIONS_OR defaults to true, so with the key missing a second
								// selected condition reads as "WHEN a OR b".
								hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_OR"));
							}
							else
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_AND"));
							}

							hotTrackString.Append(" ");
					
							// update the actual data and constant
							if (item.NeedData && item.CondHasData)
							{
								// A condition that needs data and has it uses its selected text,
								// with ConditionDataDesc put in place of the first highlighted
								// span. Otherwise its unselected text is wrapped unchanged. In
								// both cases the tag is named by CondConstant.
								hotTrackString.Append(InsertTag(item.SelectedDataDesc, item.CondConstant, item.ConditionDataDesc));
							}
							else
							{
								hotTrackString.Append(InsertTag(item.UnselectedDataDesc, item.CondConstant));
							}
						}
					}
				}

				// ------------------ check the execptions ------------------

				if (ItemDataList.ValueExists("CONDITIONS"))
				{
					// Exceptions go through the same CONDITIONS list a second time, this time
					// picking items with ExceptSelected. The tag name comes from ExceptConstant,
					// so a condition can appear both above and here.
					bool exceptIfAdded = false;
					foreach (BaseCondition item in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
					{
						if (item.ExceptSelected)
						{
							hotTrackString.Append("\n");

							if (!exceptIfAdded)
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_EXCEPTIF"));
								exceptIfAdded = true;
							}
							else if (ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true))
							{
								// EXCEPTIONS_OR works apart from CONDITIONS_OR and also defaults
								// to true.
								hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_OR"));
							}
							else
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_AND"));
							}

							hotTrackString.Append(" ");
					
							// update the actual data and constant
							if (item.NeedData && item.ExceptHasData)
							{
								hotTrackString.Append(InsertTag(item.SelectedDataDesc, item.ExceptConstant, item.ExceptDataDesc));
							}
							else
							{
								hotTrackString.Append(InsertTag(item.UnselectedDataDesc, item.ExceptConstant));
							}
						}
					}
				}

				// ------------------ check the primary actions ------------------

				if (ItemDataList.ValueExists("PRI_ACTION"))
				{
					// PRI_ACTION can exist and still be null. In that case no THEN line is
					// written, and the secondary actions below still start with AND.
					BaseAction action = (BaseAction)ItemDataList.GetItemValue("PRI_ACTION");
					if (action != null)
					{
						hotTrackString.Append("\n");

						// The first action is generally a THEN clause
						hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_THEN"));
	
						
						hotTrackString.Append(" ");
					
						// update the actual data and constant
						if (action.NeedData && action.HasData)
						{
							// Uses the same data rule as conditions: SelectedDataDesc filled with
							// ActionDataDesc when data is needed and present, otherwise
							// UnselectedDataDesc.
							hotTrackString.Append(InsertTag(action.SelectedDataDesc, action.Constant, action.ActionDataDesc));
						}
						else
						{
							hotTrackString.Append(InsertTag(action.UnselectedDataDesc, action.Constant));
						}
					}
				}

				// ------------------ check the secondary actions ------------------
		
				if (ItemDataList.ValueExists("ACTIONS"))
				{
					// sort to make sure all the actions are in the correct order
					SortedList SortActionList = new SortedList();
					// Actions are keyed by OrderID as a float. SortedList.Add throws on a
					// duplicate key, so a used key is raised by 0.001 until it is free. Example:
					// three actions with OrderID 2 get keys of about 2, 2.001 and 2.002, in list
					// order.
					foreach (BaseAction item in (ArrayList)ItemDataList.GetItemValue("ACTIONS"))
					{
						float orderID = System.Convert.ToSingle(item.OrderID);
						while (SortActionList.ContainsKey(orderID)) 
						{
							orderID = orderID + 0.001f;
						}
				
						SortActionList.Add(orderID, item);
					}

					foreach (DictionaryEntry entry in SortActionList)
					{
						BaseAction action = (BaseAction) entry.Value;
						// Primary actions are skipped here because the THEN line above already
						// covers PRI_ACTION. Each remaining selected action gets its own AND line,
						// in OrderID order.
						if
							(!action.Primary
							&& action.Selected)
						{
							hotTrackString.Append("\n");

							hotTrackString.Append(ResourceUtils.GetString("PP4_RULES_WIZARD_DESCRIPTION_CONSTANTS_AND"));
															
							hotTrackString.Append(" ");

							// update the actual data and constant
							if (action.NeedData && action.HasData)
							{
								hotTrackString.Append(InsertTag(action.SelectedDataDesc, action.Constant, action.ActionDataDesc));
							}
							else
							{
								hotTrackString.Append(InsertTag(action.UnselectedDataDesc, action.Constant));
							}
						}
					}
				}

				// HLText is set only after the whole string is built, so an exception part-way
				// leaves the previous text showing.
				hotTrackControl.HLText = hotTrackString.ToString();
			}
			catch (System.Exception objException)
			{
				// The dialog is modal. After it closes the method returns normally, and the caller
				// gets no sign that an error happened.
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the archive description from users, conditions and exceptions only. It uses the
		/// mail-backup resource strings and includes only conditions marked ArchivingCondition.
		/// </summary>
		public static void UpdateArchiveRuleDescription(resHotTrack hotTrackControl, Utils.PP_ItemDataList ItemDataList)
		{
			try
			{
				StringBuilder hotTrackString = new StringBuilder();
						
				// ------------------ check which users to apply to ------------------
	
				Utils.PP_SelectedUserItems excludeList = (Utils.PP_SelectedUserItems) ItemDataList.GetItemValue("SEL_USERS", new Utils.PP_SelectedUserItems());

				// With ALL_USERS, the opening phrase is not wrapped. Only the except-for phrase,
				// added when SEL_USERS has entries, carries the USERS highlight. So in this method
				// SEL_USERS acts as the exclusion list.
				if (ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_ARCHIVEMESSAGEALLUSERS"));

					if (excludeList.Count > 0)
					{
						hotTrackString.Append(" ");
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_EXCEPTFORSELECTED"), "USERS"));
					}
				}
				else
				{
					// In the selected-users case the number of entries in SEL_USERS is not checked
					// here. The status method decides whether that highlight counts as filled.
					hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_ARCHIVEMESSAGESELECTED"), "USERS"));
				}

				// ------------------ check the conditions ------------------

				if (ItemDataList.ValueExists("CONDITIONS"))
				{
					bool whenAdded = false;
					foreach (BaseCondition item in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
					{
						// Both filters must hold: a selected condition that is not an archiving
						// condition is left out of the text entirely.
						if (item.ArchivingCondition && item.CondSelected)
						{
							hotTrackString.Append("\n");

							if (!whenAdded)
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_WHEN"));
								whenAdded = true;
							}
							else if (ItemDataList.GetItemValueBool("CONDITIONS_OR", true))
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_OR"));
							}
							else
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_AND"));
							}

							hotTrackString.Append(" ");

							// update the actual data and constant
							if (item.NeedData && item.CondHasData)
							{
								hotTrackString.Append(InsertTag(item.SelectedDataDesc, item.CondConstant, item.ConditionDataDesc));
							}
							else
							{
								hotTrackString.Append(InsertTag(item.UnselectedDataDesc, item.CondConstant));
							}
						}
					}
				}

				// ------------------ check the execptions ------------------

				if (ItemDataList.ValueExists("CONDITIONS"))
				{
					bool exceptIfAdded = false;
					foreach (BaseCondition item in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
					{
						// Exceptions are filtered the same way, and their WHEN-style opening is
						// the EXCEPTIF text, added once.
						if (item.ArchivingCondition && item.ExceptSelected)
						{
							hotTrackString.Append("\n");

							if (!exceptIfAdded)
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_EXCEPTIF"));
								exceptIfAdded = true;
							}
							else if (ItemDataList.GetItemValueBool("EXCEPTIONS_OR", true))
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_OR"));
							}
							else
							{
								hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_DESCRIPTION_CONSTANTS_AND"));
							}

							hotTrackString.Append(" ");
					
							// update the actual data and constant
							if (item.NeedData && item.ExceptHasData)
							{
								hotTrackString.Append(InsertTag(item.SelectedDataDesc, item.ExceptConstant, item.ExceptDataDesc));
							}
							else
							{
								hotTrackString.Append(InsertTag(item.UnselectedDataDesc, item.ExceptConstant));
							}
						}
					}
				}

				hotTrackControl.HLText = hotTrackString.ToString();
			}
			catch (System.Exception objException)
			{
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Builds the folder-report description: a fixed job opening, users, excluded users,
		/// folders, then the schedule and recipient sentence.
		/// </summary>
		public static void UpdateFolderReportDescription(resHotTrack hotTrackControl, Utils.PP_ItemDataList ItemDataList)
		{
			try
			{
				StringBuilder hotTrackString = new StringBuilder();
						
				// ------ the opening part -------------

				hotTrackString.Append(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_THISJOB"));

				// ------------------ check which users to apply to ------------------
	
				// --- only one part

				if (ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_ALLUSERS"), "USERS"));
				}
				else
				{
					hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_SELECTEDUSERS"), "USERS"));
				}

				// --- the exclude users part

				if ((ItemDataList.GetItemValue("EXCLUDE_USERS", new Utils.PP_SelectedUserItems()) as Utils.PP_SelectedUserItems).Count > 0)
				{
					hotTrackString.Append(" ");
					hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_EXCLUDEDUSERS"), "EXCLUDEDUSERS"));
				}

				// ------------------ check which folders to apply to ------------------
	
				// --- folders  part

				if (ItemDataList.ValueExists("ALL_FOLDERS"))
				{
					// Everything from here on, including the interval and recipients, appears only
					// if the ALL_FOLDERS key exists. Without it, the text ends after the users
					// part.
					hotTrackString.Append(" ");

					if (ItemDataList.GetItemValueBool("ALL_FOLDERS", true))
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_ANDINCLUDESALLFOLDERS"), "FOLDERS"));
					}
					else
					{
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_ANDINCLUDESSELFOLDERS"), "FOLDERS"));
					}

					if (ItemDataList.ValueExists("GEN_INTERVAL"))
					{
						hotTrackString.Append("\n");
						// GEN_INTERVAL_DESC is lower-cased and put into the INTERVAL span. When it
						// is empty, InsertTag skips the substitution and the resource's own
						// bracketed text stays highlighted.
						hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_REPORTWILLBEGENERATEDUSINGCHEDULE"), "INTERVAL", ItemDataList.GetItemValueStr("GEN_INTERVAL_DESC", "").ToLower()));

						if (ItemDataList.ValueExists("SAMEUSER_REPORTS"))
						{
							hotTrackString.Append(" ");
							// SAMEUSER_REPORTS defaults to true, which picks the respective-users
							// wording. Otherwise the REPORT_RECIPIENTS string fills the RECIPIENT
							// span.
							if (ItemDataList.GetItemValueBool("SAMEUSER_REPORTS", true))
							{
								hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_ANDEMAILEDTORESPECTIVEUSERS"), "RECIPIENT"));
							}
							else
							{
								hotTrackString.Append(InsertTag(ResourceUtils.GetString("PP4_MAILBACKUP_WIZARD_FOLDER_DESCRIPTION_CONSTANTS_ANDEMAILEDTOSELECTEDUSERS"), "RECIPIENT", ItemDataList.GetItemValueStr("REPORT_RECIPIENTS", "")));
							}
						}
					}
				}

				hotTrackControl.HLText = hotTrackString.ToString();
			}
			catch (System.Exception objException)
			{
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Marks each highlighted tag of the rule text as filled (true) or not (false), using the
		/// same tag names the description method wraps. It does not build or change HLText.
		/// </summary>
		public static void UpdateRuleDescriptionStatus(resHotTrack hotTrackControl, Utils.PP_ItemDataList ItemDataList)
		{
			try
			{
				// ------------------ check which users to apply to ------------------


				hotTrackControl.SetSelection("SCHEDULE", (ItemDataList.GetItemValueInt("SCHEDULE_ID", 0) > 0));

				if (ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					hotTrackControl.SetSelection("USERS", true);
				}
				else
				{
					// if the "SEL_USERS" value not exists, it could be a public folder rule
					// so for display the selected folder is enough.
					if (ItemDataList.ValueExists("SEL_USERS"))
					{
						// Selected users count as filled only when the SEL_USERS list has at least
						// one entry.
						hotTrackControl.SetSelection("USERS",	((ItemDataList.GetItemValue("SEL_USERS", new Utils.PP_SelectedUserItems()) as Utils.PP_SelectedUserItems).Count > 0));
					}
					else
						hotTrackControl.SetSelection("USERS", false);
				}

				// Excluded users and traffic are always marked filled, whatever the item list
				// holds.
				hotTrackControl.SetSelection("EXCLUDEDUSERS", true);
				hotTrackControl.SetSelection("TRAFFIC", true);

				if (ItemDataList.ValueExists("CONDITIONS"))
				{
					foreach (BaseCondition item in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
					{
						if (item.CondSelected)
						{
							// An item that needs no data is always filled. One that needs data is
							// filled only when it has some. Conditions that are not selected get
							// no SetSelection call at all.
							hotTrackControl.SetSelection(item.CondConstant, (item.NeedData ? item.CondHasData : true));
						}

						if (item.ExceptSelected)
						{
							hotTrackControl.SetSelection(item.ExceptConstant, (item.NeedData ? item.ExceptHasData : true));
						}
					}
				}

				if (ItemDataList.ValueExists("PRI_ACTION"))
				{
					BaseAction action = (BaseAction)ItemDataList.GetItemValue("PRI_ACTION");
					if (action != null)
					{
						// A null primary action is skipped, so its tag keeps whatever state it had
						// before.
						hotTrackControl.SetSelection(action.Constant, (action.NeedData ? action.HasData : true));
					}
				}

				if (ItemDataList.ValueExists("ACTIONS"))
				{
					// Unlike the text builder, this pass does not sort and does not skip actions
					// marked Primary. Order does not matter here, because each call sets one tag's
					// state.
					foreach (BaseAction item in (ArrayList)ItemDataList.GetItemValue("ACTIONS"))
					{
						if (item.Selected)
						{
							hotTrackControl.SetSelection(item.Constant, (item.NeedData ? item.HasData : true));
						}
					}
				}
			}
			catch (System.Exception objException)
			{
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Does the same users and condition checks as the rule version, limited to archiving
		/// conditions. It sets no SCHEDULE, EXCLUDEDUSERS or TRAFFIC state.
		/// </summary>
		public static void UpdateArchiveRuleDescriptionStatus(resHotTrack hotTrackControl, Utils.PP_ItemDataList ItemDataList)
		{
			try
			{
				// ------------------ check which users to apply to ------------------

				if (ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					hotTrackControl.SetSelection("USERS", true);
				}
				else
				{
					// if the "SEL_USERS" value not exists, it could be a public folder rule
					// so for display the selected folder is enough.
					if (ItemDataList.ValueExists("SEL_USERS"))
					{
						hotTrackControl.SetSelection("USERS",	((ItemDataList.GetItemValue("SEL_USERS", new Utils.PP_SelectedUserItems()) as Utils.PP_SelectedUserItems).Count > 0));
					}
					else
						hotTrackControl.SetSelection("USERS", false);
				}

				if (ItemDataList.ValueExists("CONDITIONS"))
				{
					foreach (BaseCondition item in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
					{
						if (item.ArchivingCondition)
						{
							if (item.CondSelected)
							{
								hotTrackControl.SetSelection(item.CondConstant, (item.NeedData ? item.CondHasData : true));
							}

							if (item.ExceptSelected)
							{
								hotTrackControl.SetSelection(item.ExceptConstant, (item.NeedData ? item.ExceptHasData : true));
							}
						}
					}
				}
			}
			catch (System.Exception objException)
			{
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Marks the folder-report tags. Users and folders follow the same pattern: true when the
		/// all flag is set, otherwise the list count when the list exists, otherwise false.
		/// </summary>
		public static void UpdateFolderReportDescriptionStatus(resHotTrack hotTrackControl, Utils.PP_ItemDataList ItemDataList)
		{
			try
			{
				// ------------------ check which users to apply to ------------------

				if (ItemDataList.GetItemValueBool("ALL_USERS", true))
				{
					hotTrackControl.SetSelection("USERS", true);
				}
				else if (ItemDataList.ValueExists("SEL_USERS"))
				{
					hotTrackControl.SetSelection("USERS",	((ItemDataList.GetItemValue("SEL_USERS", new Utils.PP_SelectedUserItems()) as Utils.PP_SelectedUserItems).Count > 0));
				}
				else
				{
					hotTrackControl.SetSelection("USERS", false);
				}

				hotTrackControl.SetSelection("EXCLUDEDUSERS", true);

				// ------------------ check which folders to apply to ------------------

				if (ItemDataList.GetItemValueBool("ALL_FOLDERS", true))
				{
					hotTrackControl.SetSelection("FOLDERS", true);
				}
				else if (ItemDataList.ValueExists("SEL_FOLDERS"))
				{
					// SEL_FOLDERS is read as PP_SelectedItems, not the user-list type, and counts
					// as filled when it is not empty.
					hotTrackControl.SetSelection("FOLDERS", ((ItemDataList.GetItemValue("SEL_FOLDERS", new Utils.PP_SelectedItems()) as Utils.PP_SelectedItems).Count > 0));
				}
				else
				{
					hotTrackControl.SetSelection("FOLDERS", false);
				}

				if (ItemDataList.GetItemValueBool("SAMEUSER_REPORTS", true))
				{
					hotTrackControl.SetSelection("RECIPIENT", true);
				}
				else
				{
					// With per-user reports turned off, RECIPIENT counts as filled only when
					// REPORT_RECIPIENTS is a non-empty string.
					hotTrackControl.SetSelection("RECIPIENT", (ItemDataList.GetItemValueStr("REPORT_RECIPIENTS", "").Length > 0));
				}

				// INTERVAL is always marked filled, even when the interval sentence is missing
				// from the text.
				hotTrackControl.SetSelection("INTERVAL", true);

				if (ItemDataList.ValueExists("CONDITIONS"))
				{
					foreach (BaseCondition item in (ArrayList)ItemDataList.GetItemValue("CONDITIONS"))
					{
						if (item.CondSelected)
						{
							hotTrackControl.SetSelection(item.CondConstant, (item.NeedData ? item.CondHasData : true));
						}

						if (item.ExceptSelected)
						{
							hotTrackControl.SetSelection(item.ExceptConstant, (item.NeedData ? item.ExceptHasData : true));
						}
					}
				}
			}
			catch (System.Exception objException)
			{
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}
		}

		/// <summary>
		/// Wraps each bracketed part in an HLGH tag named by tagname. "&lt;" and "&gt;" first
		/// become temporary markers. Replacing "&lt;" directly would add a "&gt;" that the next
		/// Replace would then turn into a closing tag. Example: "applies to &lt;all users&gt;" with
		/// USERS becomes "applies to &lt;HLGHUSERS&gt;all users&lt;/HLGH&gt;".
		/// </summary>
		private static string InsertTag(string sourcestring, string tagname)
		{
			string returnString = sourcestring;

			try
			{
				returnString = returnString.Replace("<", "~~(");
				returnString = returnString.Replace(">", ")~~");
				returnString = returnString.Replace("~~(", "<HLGH" + tagname + ">");
				returnString = returnString.Replace(")~~", "</HLGH>");
			}
			catch (System.Exception objException)
			{
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}

			// If sourcestring is null, the first Replace throws, the dialog is shown, and null is
			// returned. StringBuilder.Append adds nothing for a null string.
			return returnString;
		}

		/// <summary>
		/// Wraps the string like the two-argument overload, then replaces the contents of the first
		/// highlighted span with desc. Example: "&lt;HLGHX&gt;some words&lt;/HLGH&gt;" with desc
		/// "two files" becomes "&lt;HLGHX&gt;two files&lt;/HLGH&gt;".
		/// </summary>
		private static string InsertTag(string sourcestring, string tagname, string desc)
		{
			string returnString = sourcestring;

			try
			{
				returnString = returnString.Replace("<", "~~(");
				returnString = returnString.Replace(">", ")~~");
				returnString = returnString.Replace("~~(", "<HLGH" + tagname + ">");
				returnString = returnString.Replace(")~~", "</HLGH>");

				// add desc
				if (returnString.IndexOf(">") != -1 && desc.Length > 0)
				{
					// When the source starts its first bracket with "<", the first ">" closes the
					// opening tag, and the next "<" starts the closing tag, so exactly the span's
					// text is replaced.
					int startIndex = returnString.IndexOf(">");
					int endIndex = returnString.IndexOf("<", startIndex + 1);

					string preString = returnString.Substring(0, startIndex + 1);
					preString += desc;
					preString += returnString.Substring(endIndex);

					returnString = preString;
				}
			}
			catch (System.Exception objException)
			{
				Utils.frmException exceptionForm = new Utils.frmException(objException);
				exceptionForm.ShowDialog();
			}

			return returnString;
		}
	}
}
