/*
 * Fetches messages from a monitoring cache object and loads message files for display. Both
 * LoadMessage overloads succeed only when a message is found and is not marked delivered or
 * deleted. Any other outcome returns false with a readable ErrorMessage, and exceptions are turned
 * into that message instead of being thrown.
 */
using System;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using PP4_RedoLib;
using System.Web.Hosting;

namespace QuariTo.PolicyPatrol.Email.Web.Utils
{
	/// <summary>
	/// Summary description for MsgUtils.
	/// </summary>
	public class MsgUtils
	{
		public MsgUtils()
		{
		}

		public static bool LoadMessage(PPE_BaseMonitoringCache monitoringObj, int folderID, string msgGroupID, out PPE_MonitoringCacheGroupedMessage grpMsg, out PPE_MonitoringCacheMessage monMsg, out string ErrorMessage)
		{
			grpMsg = null;
			monMsg = null;
			ErrorMessage = "";

			try
			{
				// The group is looked up by folder and group ID, and its default message stands
				// for the whole group.
				grpMsg = monitoringObj.GetGroupedMessage(folderID, msgGroupID);

				if (grpMsg != null)
				{
					monMsg = grpMsg.GetDefaultMessage();

					if (monMsg != null)
					{
						// On this failure path grpMsg and monMsg keep the objects that were found,
						// even though false is returned.
						if (!monMsg.DeliveredOrDeleted)
							return true;
						else
							ErrorMessage = "Message not found (It has already been delivered or deleted)";
					}
					else
					{
						ErrorMessage = "Message not found";
					}
				}
				else
				{
					ErrorMessage = "Message not found";
				}
				
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}

			return false;

		}

		public static bool LoadMessage(PPE_BaseMonitoringCache monitoringObj, int folderID, string msgID, out PPE_MonitoringCacheMessage monMsg, out string ErrorMessage)
		{
			monMsg = null;
			ErrorMessage = "";

			try
			{
				// Looks up a single message by ID within the folder, without going through a
				// group.
				monMsg = monitoringObj.FindMessageByID(folderID, msgID);

				if (monMsg != null)
				{
					if (!monMsg.DeliveredOrDeleted)
						return true;
					else
						ErrorMessage = "Message not found (It has already been delivered or deleted)";
				}
				else
				{
					ErrorMessage = "Message not found";
				}
			
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}

			return false;

		}


		#region LoadRedoMessage

		public static bool LoadRedoMessage(string EmlPathFilename, out IRedoMessage4 redoMsg, out string ErrorMessage)
		{
			ErrorMessage = "";
			redoMsg = null;

			try
			{
				// If LoadFromFile or CreateAttachmentStructure throws, redoMsg keeps the partly
				// loaded object while the method returns false.
				redoMsg = new RedoMessage4Class();

				redoMsg.LoadFromFile(EmlPathFilename);
				redoMsg.CreateAttachmentStructure(true, false); //we don't keep the pop envelope
			
				return true;
			}
			catch (Exception ex)
			{
				ErrorMessage = ex.Message;
			}

			return false;
		}




		#endregion LoadRedoMessage


	}
}
