/*
 * Builds a table of the 1440 minutes of a day from the Scheduler config entries. The client thread
 * then blocks until the next active minute whose condition holds. The slot index is local
 * hour*60+minute. Wakeup from another thread interrupts the sleep and makes WaitForNextEvent
 * return at once.
 */
namespace FendeTra {
	using System;
	using System.Threading;

	/// <summary> Rozvrhovac mailov na client </summary>
	public class TScheduler {
		[FlagsAttribute]
		public enum EntryWhen {
			Always=1,
			OnlyIfConnected=2,
			OnlyIfSending=4,
			Startup=8
		}
		private struct Entry {
			public bool Activate;
			public EntryWhen When;
		}

		private Entry[] schedule;
		private int entries;
		private TMainModule mainModule;
		private Thread sleepingThread=null;
		private bool wakeup;

		/// <summary>
		/// The first call for a minute activates it and counts it. A later call with a non-Startup
		/// condition drops Startup and ORs the new bits in. For example, OnlyIfConnected then
		/// Always gives a slot that fires unconditionally.
		/// </summary>
		private void add(int time, EntryWhen when) {
			if (!schedule[time].Activate) {
				entries++;
				schedule[time].Activate = true;
				schedule[time].When = when;
			}
			else {
				if ((when & EntryWhen.Startup) == 0) {
					schedule[time].When = schedule[time].When & ~EntryWhen.Startup;
					schedule[time].When = schedule[time].When | when;
				}
			}
		}

		public TScheduler(TMainModule mainModule) {
			wakeup=false;
			schedule=new Entry[1440];
			int num,i,j;
			string prefix;
			DateTime now;
			EntryWhen when;
			int type;

			num=(int)Config.Get("FendeTra.Scheduler.NumEntries");
			for (i=0;i<num;i++) {
				prefix="FendeTra.Scheduler.Entry"+(i+1)+".";
				type=(int)Config.Get(prefix+"Type");

				// A When value of 0 means Always and 1 means OnlyIfConnected. Any other value
				// means OnlyIfSending.
				if ((int)Config.Get(prefix+"When")==0)
					when=EntryWhen.Always;
				else if ((int)Config.Get(prefix+"When")==1)
					when=EntryWhen.OnlyIfConnected;
				else when=EntryWhen.OnlyIfSending;

				// Repeats every diff minutes from midnight, so diff 15 fills slots 0, 15, ... 1425
				// (96 slots). Time must be positive.
				if (type==0) {
					int diff=(int)Config.Get(prefix+"Time");

					for (j=0;j<1440;j+=diff)
						add(j%1440,when);
				}
				if (type==1) {
					// A fixed minute of the day, which must lie in 0..1439.
					int minute=(int)Config.Get(prefix+"Time");
					add(minute,when);
				}
				if (type==2) {
					// Schedules the minute after construction. For example, 23:59 wraps to slot 0.
					now=DateTime.Now;
					int actual=now.Hour*60+now.Minute;
					int e=(actual+1)%1440;
					add(e,when);
				}
			}

			this.mainModule=mainModule;
		}

		/// <summary>
		/// Acts only while the scheduler thread is sleeping. wakeup is set first so the woken
		/// thread returns instead of testing slot conditions. Errors are ignored.
		/// </summary>
		public void Wakeup() {
			try {
				lock(this) {
					if (sleepingThread!=null && sleepingThread.ThreadState == ThreadState.WaitSleepJoin) {
						wakeup=true;
						sleepingThread.Interrupt();
						if (Server.Stats.Status==ClientStatus.Waiting) Server.Stats.Status=ClientStatus.None;
					}
				}
			}
			catch {
			}
		}

		public void WaitForNextEvent() {
			// With no active slots the thread sleeps until Wakeup interrupts it.
			if (entries==0) {
				// V rozvrhu nie je nic zapisane, clovek sa musi klientu venovat
				sleepingThread=Thread.CurrentThread;
				try {
					Server.Stats.NextEvent=DateTime.MaxValue;
					Server.Stats.Status=ClientStatus.Waiting;
					Thread.Sleep(Timeout.Infinite);
				}
				catch {
				}
				Server.Stats.Status=ClientStatus.None;
				sleepingThread=null;
				return;
			}

			while(true) {
				// Searches from the next minute onward, adding a minute per slot, so waitUntil
				// keeps the current seconds. For example, at 10:17:30 with slot 620 active, e
				// moves 618, 619, 620 and waitUntil becomes 10:20:30. Since entries > 0, some slot
				// is active and the search ends.
				DateTime waitUntil=DateTime.Now;
				int actual=waitUntil.Hour*60+waitUntil.Minute;
				int e=(actual+1)%1440;
				waitUntil=waitUntil.AddMinutes(1);

				while(!schedule[e].Activate) {
					e=(e+1)%1440;
					waitUntil=waitUntil.AddMinutes(1);
				}

				sleepingThread=Thread.CurrentThread;
				try {
					Server.Stats.NextEvent=waitUntil;
					Server.Stats.Status=ClientStatus.Waiting;
					DateTime now;
					// Sleeps again if it returned early, so an uninterrupted wait always reaches
					// waitUntil.
					while((now=DateTime.Now)<waitUntil) {
						Thread.Sleep(waitUntil-now);
					}
					// Wakeup interrupts only under this lock, so no interrupt is left pending once
					// the thread has left this block.
					lock(this) sleepingThread=null;
				}
				catch {
				}
				Server.Stats.Status=ClientStatus.None;
				sleepingThread=null;

				if (wakeup) {
					wakeup=false;
					return;
				}

				// If none of the slot's conditions holds, the outer loop waits for the following
				// active slot.
				if ((schedule[e].When & EntryWhen.Always) != 0) return;
				if ((schedule[e].When & EntryWhen.OnlyIfConnected) != 0) {
					if (Server.InternetConnected()) return;
				}
				if ((schedule[e].When & EntryWhen.OnlyIfSending) != 0) {
					if (mainModule.CanSend()) return;
				}
			}
		}
	}
}
