/*
 * Wraps a thread-pool timer that raises the Tick event every Interval once Start is called, until
 * Stop or Dispose disarms it. The timer is created disarmed, and its callback goes through a
 * nested helper that casts the state object back to this instance and calls OnTick.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class resTimer
	{
		private System.EventHandler k;
		private resTimer.resTickDelegate tickdelegate;
		private Timer timer;
		private TimeSpan interval;
		
		public resTimer(TimeSpan Interval)
		{
			interval = Interval;
			tickdelegate = new resTickDelegate();
			// Infinite due time and period keep the timer from firing until Start arms it.
			timer = new Timer(new TimerCallback(tickdelegate.Tick), this, Timeout.Infinite, Timeout.Infinite);
		}

        public event EventHandler Tick
		{
			// Synchronized locks the instance around add and remove, so concurrent subscriptions
			// do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				k = (EventHandler)Delegate.Combine(k, value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				k = (EventHandler)Delegate.Remove(k, value);
			}
        }
       
        public void Dispose()
        {
			Stop();
			timer.Dispose();
			timer = null;
        }

        public void Start()
        {
			// The same value serves as first delay and repeat period, e.g. a 5-second interval
			// becomes 5000 ms for both; the int cast drops fractional milliseconds.
			timer.Change((int)interval.TotalMilliseconds, (int)interval.TotalMilliseconds);
        }

        public void Stop()
        {
			timer.Change(Timeout.Infinite, Timeout.Infinite);
        }
      
        protected virtual void OnTick(EventArgs e)
        {
			// Handlers run on a thread-pool thread, not on the thread that called Start.
			if (k != null)
				k(this, e);
        }
        
		private class resTickDelegate
       {
			public void Tick(object stateInfo)
			{
				// Invoke the event...
				(stateInfo as resTimer).OnTick(new EventArgs());
			}
		}
	}
}
