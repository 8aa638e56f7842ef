/*
 * Declares an empty MessageStore class with only a parameterless constructor.
 */
namespace PolicyPatrolWebManager
{
	public class MessageStore
	{
        #region Contructor
        public MessageStore()
        {
        }
        #endregion
    }

}
