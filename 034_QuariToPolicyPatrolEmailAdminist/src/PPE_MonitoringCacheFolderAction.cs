/*
 * Holds the settings of one action on a monitoring cache folder: the action kind, a time span, a
 * target folder ID, a sender address, and six notification targets. The only constructor copies
 * every argument into a private field, and each property only returns its field, so an instance
 * cannot change after it is built. The class derives from MarshalByRefObject, so remoting clients
 * in another application domain reach it through a proxy rather than a copy.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class PPE_MonitoringCacheFolderAction : MarshalByRefObject
	{
		TimeSpan actionspan;
		/// <summary>
		/// These initial values never survive, because the only constructor assigns all seventeen
		/// fields.
		/// </summary>
		PPE_MonitoringCacheFolderActionEnum action = PPE_MonitoringCacheFolderActionEnum.Move;
		int moveToFolderID = 0;
		string notificationFrom = "";
		/// <summary>
		/// Each notification target is stored as a flag plus an ID. The ID is kept even when its
		/// flag is false, so readers should check the flag before using the ID.
		/// </summary>
		bool senderNotification = false;
		int senderNotificationID = 0;
		bool senderManagerNotification = false;
		int senderManagerNotificationID = 0;
		bool recipientNotification = false;
		int recipientNotificationID = 0;    
		bool recipientManagerNotification = false;
		int recipientManagerNotificationID = 0;
		bool administratorNotification = false;
		int administratorNotificationID = 0;      
		bool otherNotification = false;
		int otherNotificationID = 0;
		string otherNotificationAddress = "";
    
		/// <summary>
		/// Assigns each argument to its field with no checks, so null strings, zero IDs and
		/// negative spans are stored as given.
		/// </summary>
		public PPE_MonitoringCacheFolderAction(
			PPE_MonitoringCacheFolderActionEnum Action,
			TimeSpan ActionSpan,
			int MoveToFolderID,
			string NotificationFrom,
			bool SenderNotification,
			int SenderNotificationID,
			bool SenderManagerNotification,
			int SenderManagerNotificationID,
			bool RecipientNotification,
			int RecipientNotificationID,
			bool RecipientManagerNotification,
			int RecipientManagerNotificationID,
			bool AdministratorNotification,
			int AdministratorNotificationID,
			bool OtherNotification,
			int OtherNotificationID,
			string OtherNotificationAddress)
		{
			action = Action;
			actionspan = ActionSpan;
			moveToFolderID = MoveToFolderID;
			notificationFrom = NotificationFrom;
			senderNotification = SenderNotification;
			senderNotificationID = SenderNotificationID;
			senderManagerNotification = SenderManagerNotification;
			senderManagerNotificationID = SenderManagerNotificationID;
			recipientNotification = RecipientNotification;
			recipientNotificationID = RecipientNotificationID;
			recipientManagerNotification = RecipientManagerNotification;
			recipientManagerNotificationID = RecipientManagerNotificationID;
			administratorNotification = AdministratorNotification;
			administratorNotificationID = AdministratorNotificationID;
			otherNotification = OtherNotification;
			otherNotificationID = OtherNotificationID;
			otherNotificationAddress = OtherNotificationAddress;
		}
    
		/// <summary>
		/// None of these properties has a setter; callers must build a new instance to change any
		/// value.
		/// </summary>
		public PPE_MonitoringCacheFolderActionEnum Action
		{
			get
			{
				return action;
			}
		}
    
		public TimeSpan ActionSpan
		{
			get
			{
				return actionspan;
			}
		}
    
		public int MoveToFolderID
		{
			get
			{
				return moveToFolderID;
			}
		}
    
		public string NotificationFrom
		{
			get
			{
				return notificationFrom;
			}
		}    
    
		public bool SenderNotification
		{
			get
			{
				return senderNotification;
			}
		}
    
		public int SenderNotificationID
		{
			get
			{
				return senderNotificationID;
			}
		}

		public bool SenderManagerNotification
		{
			get
			{
				return senderManagerNotification;
			}
		}
    
		public int SenderManagerNotificationID
		{
			get
			{
				return senderManagerNotificationID;
			}
		}

		public bool RecipientNotification
		{
			get
			{
				return recipientNotification;
			}
		}
    
		public int RecipientNotificationID
		{
			get
			{
				return recipientNotificationID;
			}
		}

		public bool RecipientManagerNotification
		{
			get
			{
				return recipientManagerNotification;
			}
		}
    
		public int RecipientManagerNotificationID
		{
			get
			{
				return recipientManagerNotificationID;
			}
		}

		public bool AdministratorNotification
		{
			get
			{
				return administratorNotification;
			}
		}
    
		public int AdministratorNotificationID
		{
			get
			{
				return administratorNotificationID;
			}
		}

		public bool OtherNotification
		{
			get
			{
				return otherNotification;
			}
		}
    
		public int OtherNotificationID
		{
			get
			{
				return otherNotificationID;
			}
		}

		public string OtherNotificationAddress
		{
			get
			{
				return otherNotificationAddress;
			}
		}

	}
}
