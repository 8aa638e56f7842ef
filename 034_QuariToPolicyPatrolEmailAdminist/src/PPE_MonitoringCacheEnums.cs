/*
 * Defines numeric codes for monitoring events, message history actions, folder actions, user types
 * and sort orders. The antivirus type enum reuses 0 to 3 for both scan results and error kinds, so
 * its value maps to a name only once the component is known.
 */
using System;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public enum PPE_MonitoringCacheEventComponent : int {
		/// <summary>
		/// Component values are explicit and not contiguous, so each new member needs its own
		/// number; Unknown is 0.
		/// </summary>
		Antivirus=14,
		AntivirusError=15,
		AntivirusUpdate=50,
		AgentProcessStarted=9,
		BlockedIPRange=7,
		DNSBlackList=6,
		Lists=10,
		SenderChecks=8,
		ChallengeResponse=12,
		SpamReport=11,
		PolicyPatrolError=13,
		PolicyPatrolUpdate=16,
		PolicyPatrolUpdateError=17,
		PolicyPatrolLicensing=18,
		SenderCallOut=20,
		Unknown=0
	}

	// Event types within a component (PP4_MSGEVENTS.EVENTTYPE)
	public enum PPE_MonitoringCacheEventAntivirusTypeEnum : int {Ready=0,Virus=1,Suspicious=2,Password=3,ErrorDefault=0,ErrorOutOfMemory=1,ErrorNoLicense=2,ErrorTimeout=3,ErrorInit=4,ErrorScan=5}
	public enum PPE_MonitoringCacheEventListTypeEnum : int {EmailBlackDomainsList=0,IPBlackList=1}
	public enum PPE_MonitoringCacheEventSenderCheckTypeEnum : int {AddressVerification=0,AddressHarvestAttackProtection=1,DNSLookup=2,SPFCheck=3,EmailEmpty=4}

	// Message history actions (PP4_MSGHISTORY.FROMACTION / TOACTION)
	public enum PPE_ActionFromEnum : int {Saved=1,Delivered=2}
	public enum PPE_ActionToEnum : int {None=0,Folder=1,Redirect=2,Delete=3,JunkFolder=4}

	/// <summary>
	/// Move, Delete and Deliver take 0, 1 and 2, and None is -1, so it lies outside the real
	/// actions.
	/// </summary>
	public enum PPE_MonitoringCacheFolderActionEnum:int {Move,Delete,Deliver,None=-1}
	/// <summary>
	/// After is 0 and Between is 1; None is -1.
	/// </summary>
	public enum PPE_MonitoringCacheAutoDeliverExpressionEnum:int{After,Between,None=-1}

	/// <summary>
	/// Anonymous is 0, counting up to EveryoneAddress at 3.
	/// </summary>
	public enum PPE_MonitoringCacheUserTypeEnum:int {Anonymous,Unspecified,Postmaster,EveryoneAddress}

	public enum PPE_MonitoringCacheSortTypeEnum:int {DateProcessed,Sender,Recipient,Subject,Folder,Action,IPAddress,Unspecified}
	public enum PPE_MonitoringCacheEventSortTypeEnum:int {Date,Message,Component,Unspecified}
	public enum PPE_MonitoringCacheSortDirectionEnum:int {Ascending,Descending}
}
