// Tests of 034's event and history descriptions: the event component/type codes of PP4_MSGEVENTS
// and the action codes of PP4_MSGHISTORY give the texts the console's own lists show for them.
using System;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xunit;

namespace Remoting.Tests
{
	/// <summary>
	/// Runs in the Registry collection, so never at the same time as the other tests of that
	/// collection.
	/// </summary>
	[Collection("Registry")]
	public class DescriptionTests
	{
		private static PPE_MonitoringCacheEvent Event(int Code, int Type, bool IsError)
		{
			// The sender and IP are fixed so expected texts can be built with the same arguments.
			return new PPE_MonitoringCacheEvent(DateTime.Now, Code, Type, "sender@example.com", "192.0.2.9", IsError);
		}

		private static PPE_MonitoringCacheHistoryMessage History(int FromAction, int ToAction)
		{
			// The from folder is "Spam" and the to folder "Junk". Only the two action codes vary
			// between calls.
			return new PPE_MonitoringCacheHistoryMessage(1, DateTime.Now, "a@example.com", "b@example.org", "Hi", 1, FromAction, "Spam", "", ToAction, "Junk", "", "");
		}

		[Fact]
		public void EventCodesGiveTheirComponentAndMessage()
		{
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_SENDERSPFLOOKUP"), Event(8, 3, false).ComponentDescription);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_SENDERSPFLOOKUP", "sender@example.com", "192.0.2.9"), Event(8, 3, false).EventMessage);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_IPBLACKLIST"), Event(10, 1, false).ComponentDescription);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_SCANFAIL", "sender@example.com"), Event(15, 5, true).EventMessage);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_KASPERSKY_UPDATEFAIL"), Event(50, 0, true).EventMessage);
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_AGENTTRIGGERED", "sender@example.com"), Event(9, 0, false).EventMessage);
			// Code 20 is checked only through its component value.
			Assert.Equal(PPE_MonitoringCacheEventComponent.SenderCallOut, Event(20, 0, false).Component);
			// A code with no component of its own, such as 99, gets the unknown component text.
			Assert.Equal(ResourceUtils.GetString("PP4_EVENTS_TASKLIST_EVENT_TYPE_UNKNOWN"), Event(99, 0, false).ComponentDescription);
		}

		[Fact]
		public void HistoryActionCodesGiveTheirDescription()
		{
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELETEDFROMFOLDER", "Spam"), History(1, 3).ActionDescription);
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_MOVEDFROMFOLDER", "Spam", "Junk"), History(1, 1).ActionDescription);
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDFROMCR"), History(2, 3).ActionDescription);
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_REDIRECTEDTOEMAIL", "Junk"), History(0, 2).ActionDescription);
			Assert.Equal(ResourceUtils.GetString("PP4_HISTORY_TASKLIST_DELIVEREDTOJUNKFOLDER"), History(0, 4).ActionDescription);
			// A saved message redirected has no text of its own.
			Assert.Equal("", History(1, 2).ActionDescription);
		}
	}
}
