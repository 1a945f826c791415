/*
 * Builds TScheduler objects from configuration entries and checks, by reflection on its private
 * schedule array, which minute of the day wakes the worker and under which condition. It also
 * checks what the scheduler publishes in Server.Stats while it sleeps. Scheduler writes each
 * triple of ints as the Type, Time and When of one numbered entry into a fresh default Config,
 * resets Server.Stats and only then constructs the scheduler. Waiting runs WaitForNextEvent on its
 * own thread until that thread blocks, so that Wakeup can then be shown to release it.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

namespace FendeTra.Tests
{
    public class SchedulerTests
    {
        /// <summary>
        /// entries must come in threes, and entry numbers start at 1; for example, (0, 90, 0) is
        /// Entry1 with type 0, time 90 and condition 0, which the first case reads as every 90
        /// minutes, always.
        /// </summary>
        static TScheduler Scheduler(params int[] entries)
        {
            Config.Current = DefaultConfig.GetConfig();
            Config.Set("FendeTra.Scheduler.NumEntries", entries.Length / 3);
            for (int i = 0; i < entries.Length; i += 3)
            {
                string prefix = "FendeTra.Scheduler.Entry" + (i / 3 + 1) + ".";
                Config.Set(prefix + "Type", entries[i]);
                Config.Set(prefix + "Time", entries[i + 1]);
                Config.Set(prefix + "When", entries[i + 2]);
            }
            Server.Stats = new TStats();
            return new TScheduler(new TMainModule());
        }

        /// <summary>The condition each minute of the day wakes the worker on, 0 for none.</summary>
        static TScheduler.EntryWhen[] Minutes(TScheduler scheduler)
        {
            // schedule is private and its element type is not reachable here, so each element is
            // read as object and its Activate and When fields are read by name; minutes that are
            // not active stay 0.
            Array schedule = (Array)typeof(TScheduler).GetField("schedule", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(scheduler);
            TScheduler.EntryWhen[] result = new TScheduler.EntryWhen[schedule.Length];
            for (int i = 0; i < schedule.Length; i++)
            {
                object entry = schedule.GetValue(i);
                if ((bool)entry.GetType().GetField("Activate").GetValue(entry))
                    result[i] = (TScheduler.EntryWhen)entry.GetType().GetField("When").GetValue(entry);
            }
            return result;
        }

        /// <summary>
        /// Minute of the day, from 0 to 1439; 10:01 gives 600 + 1 = 601.
        /// </summary>
        static int Minute(DateTime t)
        {
            return t.Hour * 60 + t.Minute;
        }

        static Thread Waiting(TScheduler scheduler)
        {
            Thread worker = new Thread(scheduler.WaitForNextEvent);
            worker.Start();
            // WaitSleepJoin is taken as the sign that WaitForNextEvent has set its next event and
            // is blocked; callers rely on this before they read Server.Stats or call Wakeup.
            ClientHost.Wait(() => worker.ThreadState == ThreadState.WaitSleepJoin, "the scheduler to sleep");
            return worker;
        }

        [Fact]
        public void EntriesOfEachTypeWakeAtTheirMinutesWithTheirCondition()
        {
            int now;
            TScheduler.EntryWhen[] minutes;
            // Every 90 minutes always; at 10:01 only if connected; a minute after start only if
            // there is something to send.
            do
            {
                // The type 2 entry is placed relative to the current minute, so the schedule is
                // rebuilt until the clock did not turn while it was built, which keeps now equal
                // to the minute the scheduler used.
                now = Minute(DateTime.Now);
                minutes = Minutes(Scheduler(0, 90, 0, 1, 601, 1, 2, 0, 2));
            }
            while (now != Minute(DateTime.Now));
            for (int m = 0; m < 1440; m++)
            {
                TScheduler.EntryWhen expected = 0;
                if (m % 90 == 0) expected |= TScheduler.EntryWhen.Always;
                if (m == 601) expected |= TScheduler.EntryWhen.OnlyIfConnected;
                // Wraps past midnight: started at 23:59 (minute 1439), the entry lands on minute
                // 0, which also carries the Always flag because 0 % 90 is 0.
                if (m == (now + 1) % 1440) expected |= TScheduler.EntryWhen.OnlyIfSending;
                Assert.True(expected == minutes[m], "minute " + m + ": " + minutes[m]);
            }
        }

        [Fact]
        public void StatsShowTheNextEventUntilWakeup()
        {
            TScheduler scheduler = Scheduler(0, 90, 0);
            DateTime start = DateTime.Now;
            Thread worker = Waiting(scheduler);
            DateTime end = DateTime.Now;
            // The clock may turn between the two reads around Waiting, so the next 90-minute
            // boundary is computed from both and either may match; at 10:05 (minute 605) it adds
            // 90 - 605 % 90 = 90 - 65 = 25 minutes, giving 10:30.
            Assert.Contains(Server.Stats.NextEvent.ToString("H:mm"), new[] { start, end }.Select(t => t.AddMinutes(90 - Minute(t) % 90).ToString("H:mm")));
            Assert.Equal(ClientStatus.Waiting, Server.Stats.Status);
            scheduler.Wakeup();
            Assert.True(worker.Join(5000));

            // With no entries there is no next event: NextEvent is MaxValue, and the worker stays
            // asleep through the one second it is given until Wakeup releases it.
            scheduler = Scheduler();
            worker = Waiting(scheduler);
            Assert.Equal(DateTime.MaxValue, Server.Stats.NextEvent);
            Assert.False(worker.Join(1000));
            scheduler.Wakeup();
            Assert.True(worker.Join(5000));
        }
    }
}
