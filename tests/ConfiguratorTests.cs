/*
 * Drives the configurator's forms against a real client process that ClientHost starts from a
 * config and user list written into its folder, with the forms reading and saving through
 * host.Proxy. The configurator and its dialogs are modal, so each action runs inside Answering,
 * whose timer answers the dialogs in the order they open and records which ones appeared.
 * Assertions then check both that sequence and what the controls held. Helpers reach controls by
 * name, and Click brings the button's tab forward first, so a test can read and press controls on
 * any tab.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FendeTra.Configurator;
using Xunit;

namespace FendeTra.Tests
{
    public class ConfiguratorTests
    {
        /// <summary>
        /// Bob is written into the user list in upper case while the config holds a Guid, so the
        /// expected rows showing "Bob B." rely on the lookup matching the GUID regardless of case.
        /// </summary>
        const string Bob = "aaaaaaaa-0000-0000-0000-000000000001", Carol = "aaaaaaaa-0000-0000-0000-000000000002";

        /// <summary>A client with an inbox from Bob, an outbox to him, a scheduler entry of each type, and Bob and Carol in its user list.</summary>
        static ClientHost Client()
        {
            // Everything is set on host.Config before Start, which is what the started client
            // reads.
            ClientHost host = new ClientHost();
            TConfig c = host.Config;
            c.Set("FendeTra.CurrentUser.Name", "alice");
            c.Set("FendeTra.CurrentUser.Certificate.DN_CN", "Alice");
            c.Set("FendeTra.CurrentUser.Certificate.KeySize", 2048);
            c.Set("FendeTra.SimpleIO.Inbox", "inbox");
            c.Set("FendeTra.SimpleIO.InboxXML", "inbox");
            c.Set("FendeTra.SimpleIO.NumInbox", 1);
            c.Set("FendeTra.SimpleIO.Inbox1.Path", "invoices");
            c.Set("FendeTra.SimpleIO.Inbox1.Mask", "*.pdf");
            c.Set("FendeTra.SimpleIO.Inbox1.XML", "invoices");
            c.Set("FendeTra.SimpleIO.Inbox1.From", new Guid(Bob));
            c.Set("FendeTra.SimpleIO.Inbox1.InfoMask", "");
            c.Set("FendeTra.SimpleIO.NumDirs", 1);
            c.Set("FendeTra.SimpleIO.Directory1.Path", "out");
            c.Set("FendeTra.SimpleIO.Directory1.Mask", "*.*");
            c.Set("FendeTra.SimpleIO.Directory1.To", new Guid(Bob));
            c.Set("FendeTra.SimpleIO.Directory1.Archive", "");
            c.Set("FendeTra.SimpleIO.Directory1.Info", "");
            c.Set("FendeTra.Scheduler.NumEntries", 3);
            // Minutes: 30 is the interval of entry 1, and 545 = 9 × 60 + 5 shows as "9:05" for the
            // time-of-day entry; the startup entry has no time.
            int[] times = { 30, 545, 0 };
            for (int i = 0; i < 3; i++)
            {
                // Type and When both take i, so entry 1 is Interval/Always, entry 2 Time of
                // day/Only if connected and entry 3 At startup/Only if there are files to send, as
                // the first test expects.
                c.Set("FendeTra.Scheduler.Entry" + (i + 1) + ".Type", i);
                c.Set("FendeTra.Scheduler.Entry" + (i + 1) + ".Time", times[i]);
                c.Set("FendeTra.Scheduler.Entry" + (i + 1) + ".When", i);
            }
            // The inbox, the configured inbox and the outbox folder exist before start, so none of
            // them is a missing folder for the configurator.
            foreach (string dir in new[] { "inbox", "invoices", "out" })
                Directory.CreateDirectory(host.In(dir));
            // Display names here are what the inbox and outbox lists show in their sender and
            // recipient columns.
            File.WriteAllText(host.In("userlist.xml"), "<userlist><user guid=\"" + Bob.ToUpper() + "\" soltedex=\"bob\" displayasname=\"Bob B.\"/>"
                + "<user guid=\"" + Carol + "\" soltedex=\"carol\" displayasname=\"Carol C.\"/></userlist>");
            return host.Start();
        }

        /// <summary>
        /// Texts of the configurator's resources, so dialog texts can be compared without
        /// hard-coding a language.
        /// </summary>
        static string R(string key) { return TConfigurator.Resources.GetString(key); }

        /// <summary>
        /// Searches all nested controls and takes the first match; a wrong name throws rather than
        /// returning null.
        /// </summary>
        static Control Find(Control root, string name) { return root.Controls.Find(name, true)[0]; }

        static string Text(Control root, string name) { return Find(root, name).Text; }

        /// <summary>Clicks a button, bringing its tab to the front first (a hidden button takes no click).</summary>
        static void Click(Control root, string name)
        {
            Control button = Find(root, name);
            // Selects every enclosing tab page in its TabControl, so nested tabs are handled too.
            for (Control p = button.Parent; p != null; p = p.Parent)
                if (p is TabPage)
                    ((TabControl)p.Parent).SelectedTab = (TabPage)p;
            ((Button)button).PerformClick();
        }

        static ListView List(Control root, string name) { return (ListView)Find(root, name); }

        static string[] Rows(Control root, string name)
        {
            // Each row becomes one string of its subitems joined by "|", so an empty trailing
            // column shows as "||" in the expected values.
            return List(root, name).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
        }

        static void Select(Control root, string list, int row)
        {
            // Clearing first leaves just the given row selected even if an earlier step selected
            // another.
            List(root, list).SelectedItems.Clear();
            List(root, list).Items[row].Selected = true;
        }

        /// <summary>
        /// Runs act while a timer on this thread answers each modal dialog that opens: the n-th gets
        /// answers[n], or else its accept button. Returns what the dialogs were: a message box's text
        /// (Mono keeps it in msgbox_text), or the form's name.
        /// </summary>
        static List<string> Answering(Action act, params Action<Form>[] answers)
        {
            // Text or form name of each dialog in the order the timer first saw it; the index in
            // this list picks the answer.
            List<string> seen = new List<string>();
            // Forms already given an answer, so a dialog that is still visible while its posted
            // answer waits is not answered twice.
            List<Form> answered = new List<Form>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // A form that was hidden may be shown again later, so dropping hidden forms lets
                // it be answered anew.
                answered.RemoveAll(f => !f.Visible);
                // Last visible modal form in OpenForms is taken as the one on top.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
                if (top == null || answered.Contains(top)) return;
                answered.Add(top);
                // Taken before the Add so the first dialog is 0: with answers (a, b), the first
                // dialog gets a, the second b, and any later one its accept button.
                int n = seen.Count;
                // Message boxes are recognised by this private field; other forms are recorded by
                // Name.
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                seen.Add(text != null ? (string)text.GetValue(top) : top.Name);
                // Answered from the message loop, not from the tick, so that dialogs it opens get answered too.
                top.BeginInvoke((MethodInvoker)delegate
                {
                    // A null entry in answers also falls back to the accept button.
                    if (n < answers.Length && answers[n] != null) answers[n](top);
                    else top.AcceptButton.PerformClick();
                });
            };
            // Started before act because act blocks in a modal loop, and the timer ticks on this
            // thread from inside that loop.
            timer.Start();
            // Disposed even when act throws, so the timer cannot answer dialogs of a later test.
            try { act(); }
            finally { timer.Dispose(); }
            return seen;
        }

        [Fact]
        public void OpensFromTheControllerOnTheClientsConfig()
        {
            using (ClientHost host = Client())
            {
                Dictionary<string, string> text = new Dictionary<string, string>();
                Dictionary<string, string[]> rows = new Dictionary<string, string[]>();
                // The main form is itself the first dialog, so answers[0] reads it and cancels.
                List<string> seen = Answering(() => new TConfigurator(host.Proxy).Show(), main =>
                {
                    // These values are read inside the answer because the form is gone once Show
                    // returns.
                    foreach (string name in new[] { "txtUserName", "txtDN_CN", "cmbKeySize", "txtTimeout", "txtConnString1", "txtRemoting", "txtFragment" })
                        text[name] = Text(main, name);
                    foreach (string name in new[] { "lstInbox", "lstOutbox", "lstScheduler" })
                        rows[name] = Rows(main, name);
                    Click(main, "btnCancel");
                });
                // Unchanged, it closes without asking.
                Assert.Equal(new[] { "FrmMain" }, seen);
                Assert.Equal("alice", text["txtUserName"]);
                Assert.Equal("Alice", text["txtDN_CN"]);
                Assert.Equal("2048", text["cmbKeySize"]);
                // Timeout, connection string, remoting port and fragment size are not set by
                // Client(), so these are the values the client reports for them.
                Assert.Equal("20", text["txtTimeout"]);
                Assert.Equal("http://127.0.0.1:1/", text["txtConnString1"]);
                Assert.Equal(host.Port.ToString(), text["txtRemoting"]);
                Assert.Equal("64", text["txtFragment"]);
                // The configured inbox comes first, followed by the default inbox built from Inbox
                // and InboxXML, shown as "(any sender)" with an empty GUID.
                Assert.Equal(new[] { "invoices|*.pdf|Bob B.|invoices|" + Bob + "|", "inbox|*.*|(any sender)|inbox|" + Guid.Empty + "|" }, rows["lstInbox"]);
                Assert.Equal(new[] { "out|bob|Bob B.|*.*|" + Bob + "||" }, rows["lstOutbox"]);
                // Columns are type text, description and condition text, then the raw Type, Time
                // and When values.
                Assert.Equal(new[] { "Interval|every 30 minutes|Always|0|30|0", "Time of day|9:05|Only if connected|1|545|1", "At startup||Only if there are files to send|2|0|2" }, rows["lstScheduler"]);
            }
        }

        [Fact]
        public void EditsInboxesOutboxesAndSchedulerEntries()
        {
            using (ClientHost host = Client())
            {
                // Shown non-modally, so only the dialogs its buttons open need answering.
                FrmMain form = new FrmMain(host.Proxy);
                form.Show();
                // Row 1 of the user list is Carol in the rows expected afterwards.
                Action<Form> pickSecond = u => { ((FrmUserList)u).lstUsers.Items[1].Selected = true; u.AcceptButton.PerformClick(); };

                // A new inbox goes before the default one, which neither moves nor goes.
                Answering(() => Click(form, "btnAddInbox"), d => { ((FrmDirectory)d).txtPath.Text = "second"; d.ValidateChildren(); Click(d, "btnOK"); });
                // Trace: after the add the list is [invoices, second, default]; Up on row 1 gives
                // [second, invoices, default]; Down on invoices leaves it, since it would pass the
                // default; removing row 2 keeps the default; removing row 1 leaves [second,
                // default].
                Select(form, "lstInbox", 1);
                Click(form, "btnUpInbox");
                Select(form, "lstInbox", 1);
                Click(form, "btnDownInbox");
                Select(form, "lstInbox", 2);
                Click(form, "btnRemoveInbox");
                Select(form, "lstInbox", 1);
                Click(form, "btnRemoveInbox");
                Select(form, "lstInbox", 0);
                // The List button opens the user list as the second dialog, answered by
                // pickSecond, which makes Carol the sender.
                Answering(() => Click(form, "btnEditInbox"), d => { ((FrmDirectory)d).txtMask.Text = "*.txt"; Click(d, "btnList"); Click(d, "btnOK"); }, pickSecond);
                Assert.Equal(new[] { "second|*.txt|Carol C.|second|" + Carol + "|", "inbox|*.*|(any sender)|inbox|" + Guid.Empty + "|" }, Rows(form, "lstInbox"));

                // Outboxes: the recipient comes from the user list; the list sorts by the column clicked, then the other way.
                Answering(() => Click(form, "btnAddOutbox"), d => { ((FrmDirectory)d).txtPath.Text = "out2"; Click(d, "btnList"); Click(d, "btnOK"); }, pickSecond);
                // OnColumnClick is protected, so it is called by reflection to act as a click on a
                // header.
                MethodInfo columnClick = typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance);
                // Column 2 is the display name: the first click sorts ascending, putting "Bob B."
                // first, and the second reverses it.
                columnClick.Invoke(List(form, "lstOutbox"), new object[] { new ColumnClickEventArgs(2) });
                Assert.Equal("Bob B.", List(form, "lstOutbox").Items[0].SubItems[2].Text);
                columnClick.Invoke(List(form, "lstOutbox"), new object[] { new ColumnClickEventArgs(2) });
                Assert.Equal(new[] { "out2|carol|Carol C.|*.*|" + Carol + "||", "out|bob|Bob B.|*.*|" + Bob + "||" }, Rows(form, "lstOutbox"));
                // After the reversed sort row 1 is Bob's outbox "out" and row 0 is "out2".
                Select(form, "lstOutbox", 1);
                Answering(() => Click(form, "btnEditOutbox"), d => { ((FrmDirectory)d).txtArchive.Text = "sent"; Click(d, "btnOK"); });
                Select(form, "lstOutbox", 0);
                Click(form, "btnRemoveOutbox");
                Assert.Equal(new[] { "out|bob|Bob B.|*.*|" + Bob + "|sent|" }, Rows(form, "lstOutbox"));

                // Scheduler: the edit dialog opens on the entry's values.
                decimal hour = -1, min = -1;
                // Type 1 is time of day; the new entry is appended after the three existing ones.
                Answering(() => Click(form, "btnAddScheduler"), s => { FrmSchedule f = (FrmSchedule)s; f.cmbType.SelectedIndex = 1; f.numHour.Value = 14; f.numMin.Value = 5; f.cmbEvent.SelectedIndex = 2; f.AcceptButton.PerformClick(); });
                // Row 1 is the 9:05 entry, and the values read from the dialog show it opens on
                // them.
                Select(form, "lstScheduler", 1);
                Answering(() => Click(form, "btnEditScheduler"), s => { FrmSchedule f = (FrmSchedule)s; hour = f.numHour.Value; min = f.numMin.Value; f.cmbType.SelectedIndex = 0; f.cmbInterval.SelectedItem = "60"; f.AcceptButton.PerformClick(); });
                // Row 2 is now the startup entry; removing it leaves the 14:05 entry last, with
                // Time 14 × 60 + 5 = 845.
                Select(form, "lstScheduler", 2);
                Click(form, "btnRemoveScheduler");
                Assert.Equal(9m, hour);
                Assert.Equal(5m, min);
                Assert.Equal(new[] { "Interval|every 30 minutes|Always|0|30|0", "Interval|every 60 minutes|Only if connected|0|60|1", "Time of day|14:05|Only if there are files to send|1|845|2" }, Rows(form, "lstScheduler"));

                // Builds a config from the form's state without asking or sending anything.
                TConfig c = form.SaveToConfig();
                // The default inbox does not count, so the one remaining configured inbox gives 1.
                Assert.Equal(1, c.Get("FendeTra.SimpleIO.NumInbox"));
                Assert.Equal("*.txt", c.Get("FendeTra.SimpleIO.Inbox1.Mask"));
                Assert.Equal("sent", c.Get("FendeTra.SimpleIO.Directory1.Archive"));
                Assert.Equal(845, c.Get("FendeTra.Scheduler.Entry3.Time"));

                // Closing with changes asks first.
                Assert.Equal(new[] { R("FrmMain.CloseConfirm") }, Answering(() => form.Close()));
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void SavesThroughTheClientWhichRestartsWithTheNewConfig()
        {
            using (ClientHost host = Client())
            {
                // Turning archiving on with a folder that does not exist yet leads to the folder
                // question during the save.
                List<string> seen = Answering(() => new TConfigurator(host.Proxy).Show(), main =>
                {
                    Find(main, "txtUserName").Text = "bob2";
                    ((CheckBox)Find(main, "chkArchive")).Checked = true;
                    Find(main, "txtArchiveDir").Text = "archive";
                    Click(main, "btnSave");
                });
                // It asks, offers to create the folder that is missing, and sends.
                Assert.Equal(new[] { "FrmMain", R("FrmMain.SaveConfirm"), string.Format(R("FrmMain.DirCreateConfirm"), "archive"), R("FrmMain.SaveSuccessful") }, seen);
                Assert.True(Directory.Exists(host.In("archive")));
                // A second "Started successfully" in the log shows the client restarted after the
                // save.
                ClientHost.Wait(() => ClientHost.Count(host.Log, "Started successfully") == 2, "restart after saving");
                // The proxy is used again, so the restarted client must be listening first.
                host.WaitForPort();
                TConfig saved = new TConfig();
                // Reads the file the client wrote, not the test's own config object.
                saved.Load(host.In("FendeTra.config"));
                Assert.Equal("bob2", saved.Get("FendeTra.CurrentUser.Name"));

                string name = null;
                // A new configurator shows the name the restarted client now serves.
                Answering(() => new TConfigurator(host.Proxy).Show(), main => { name = Text(main, "txtUserName"); Click(main, "btnCancel"); });
                Assert.Equal("bob2", name);
            }
        }

        [Fact]
        public void ChecksWhatItIsGivenAndReportsALostClient()
        {
            using (ClientHost host = Client())
            {
                FrmMain form = new FrmMain(host.Proxy);
                form.Show();

                // A certificate request needs a common name.
                ((CheckBox)Find(form, "chkRequest")).Checked = true;
                // A blank name counts as empty; the single dialog seen shows the save stops before
                // its confirmation.
                Find(form, "txtDN_CN").Text = " ";
                Assert.Equal(new[] { R("FrmMain.CNEmpty") }, Answering(() => Click(form, "btnSave")));
                Find(form, "txtDN_CN").Text = "Alice";

                // A GUID that is none is marked.
                TextBox guid = (TextBox)Find(form, "txtServerGuid");
                guid.Text = "nonsense";
                // Focus plus ValidateChildren makes the box's validation run as if the user left
                // it.
                guid.Focus();
                form.ValidateChildren();
                // The form's error provider is private, so it is read by reflection.
                ErrorProvider marks = (ErrorProvider)typeof(FrmMain).GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(R("FrmDirectory.BadGuid"), marks.GetError(guid));
                guid.Text = "ca761232-ed42-11ce-bacd-00aa0057b223";
                form.ValidateChildren();
                // A valid GUID clears the mark to an empty string.
                Assert.Equal("", marks.GetError(guid));

                // The directory dialog refuses an empty path and a bad partner ID, and stays open.
                Assert.Equal(new[] { "FrmDirectory", R("FrmDirectory.PathEmpty"), R("FrmDirectory.BadGuid") }, Answering(() => Click(form, "btnAddOutbox"), d =>
                {
                    FrmDirectory dir = (FrmDirectory)d;
                    dir.txtPath.Text = " ";
                    Click(d, "btnOK");
                    dir.txtPath.Text = "x";
                    dir.txtGuid.Text = "nonsense";
                    Click(d, "btnOK");
                    Click(d, "btnCancel");
                }));
                Assert.Single(Rows(form, "lstOutbox"));

                // With the client gone, the folder checks fail and sending reports the lost connection.
                host.Process.Kill();
                host.Process.WaitForExit();
                // The first folder that cannot be checked is the configured inbox "invoices";
                // entries between it and the last message are not asserted.
                List<string> seen = Answering(() => Click(form, "btnSave"));
                Assert.Equal(R("FrmMain.SaveConfirm"), seen.First());
                Assert.Equal(string.Format(R("FrmMain.DirCreateFailed"), "invoices"), seen[1]);
                Assert.Equal(R("FrmMain.LostConnection"), seen.Last());

                // The dialog stays open, with its changes: closing asks, and No keeps it.
                Assert.Equal(new[] { R("FrmMain.CloseConfirm") }, Answering(() => form.Close(), m => m.CancelButton.PerformClick()));
                Assert.True(form.Visible);
                // Accepting the confirmation now closes the form, so it does not outlive the test.
                Answering(() => form.Close());
            }
        }
    }
}
