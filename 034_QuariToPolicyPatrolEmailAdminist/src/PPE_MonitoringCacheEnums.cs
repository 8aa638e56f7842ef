using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public enum PPE_MonitoringCacheEventComponent : int {
		AVKaspersky=14,
		AVKasperskyError=15,
		AVKasperskyUpdate=50,
		FolderAgent=9,
		ASIPRange=7,
		ASDNSBL=6,
		ASBlacklist=10,
		ASAddressVerification=8,
		ASChallengeResponse=12,
		Report=11,
		GeneralError=13,
		PolicyPatrolUpdate=16,
		PolicyPatrolUpdateError=17,
		Licensing=18,
		ASSenderCallout=20,
		Unknown=0
	}

	public enum PPE_MonitoringCacheFolderActionEnum:int {Move,Delete,Deliver,None=-1}
	public enum PPE_MonitoringCacheAutoDeliverExpressionEnum:int{After,Between,None=-1}

	public enum PPE_MonitoringCacheUserTypeEnum:int {Anonymous,Unspecified,Postmaster}

	public enum PPE_MonitoringCacheSortTypeEnum:int {DateProcessed,Sender,Recipient,Subject,Folder,Action,IPAddress,Unspecified}
	public enum PPE_MonitoringCacheEventSortTypeEnum:int {Date,Message,Component,Unspecified}
	public enum PPE_MonitoringCacheSortDirectionEnum:int {Ascending,Descending}
}
