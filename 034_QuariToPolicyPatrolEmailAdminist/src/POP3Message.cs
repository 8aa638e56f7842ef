/*
 * Holds a server message number parsed from a LIST reply; it cannot change after construction.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class POP3Message
	{
		private int MessageID=0;

		public int ID
		{
			get
			{
				return this.MessageID;
			}
		}

		public POP3Message(int ID)
		{
			this.MessageID=ID;
		}

	}
}
