// Stand-in for SHDocVw, the type library of the browser control (see stubs/AxSHDocVw for the
// control): the ready states a browser goes through.
namespace SHDocVw
{
	public enum tagREADYSTATE
	{
		READYSTATE_UNINITIALIZED = 0,
		READYSTATE_COMPLETE = 4
	}
}
