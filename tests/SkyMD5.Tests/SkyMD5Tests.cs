/*
 * Drives the main form as a user would, reading and clicking its private controls by reflection
 * and pumping the message loop by hand. Each test gets its own temporary folder as the current
 * directory, with the scanned tree in a root subfolder, and Start writes SkyMD5.ini there before
 * opening the form. Go clicks the Go menu, and Wait spins until the status label reads Completed
 * or Canceled. The tests cover loading and saving settings, deleting later copies and writing
 * sorted hashes to checksum.md5, collect mode, cancellation and the About dialog.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using MainForm = SkyMD5.SkyMD5;

// Every test sets the current folder, where SkyMD5.ini and checksum.md5 live.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SkyMD5.Tests
{
    public class SkyMD5Tests : IDisposable
    {
        /// <summary>
        /// Restored in Dispose so later tests see the folder they started with.
        /// </summary>
        private readonly string oldFolder = Environment.CurrentDirectory;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets a fresh GUID-named folder
        /// and no files carry over.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        /// <summary>
        /// Keeping the scanned tree below folder leaves SkyMD5.ini and checksum.md5 outside it, so
        /// they are not scanned or counted in the cancel test.
        /// </summary>
        private readonly string root;
        private readonly List<Form> forms = new List<Form>();

        public SkyMD5Tests()
        {
            root = Path.Combine(folder, "root");
            Directory.CreateDirectory(root);
            // Relative names such as SkyMD5.ini and checksum.md5 now resolve inside the test
            // folder.
            Environment.CurrentDirectory = folder;
            // as Application.Run does, so the BackgroundWorker reports back on this thread
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        /// <summary>
        /// Forms are disposed first, and the current directory is moved away before the recursive
        /// delete, because Windows will not delete a process's current directory.
        /// </summary>
        public void Dispose()
        {
            forms.ForEach(form => form.Dispose());
            Environment.CurrentDirectory = oldFolder;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Show raises the form's Load, and DoEvents handles queued messages, so the status already
        /// reads Loaded when a test checks it.
        /// </summary>
        private MainForm Open()
        {
            MainForm form = new MainForm();
            forms.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private MainForm Start(int criticalSize, bool collectMode)
        {
            // One line per setting in the order the form reads them: root, critical size, collect
            // mode; Start(42, true) writes root, 42, True.
            File.WriteAllLines("SkyMD5.ini", new[] { root, criticalSize.ToString(), collectMode.ToString() });
            return Open();
        }

        /// <summary>
        /// GetField returns null for an unknown name, so a renamed private field shows up here as a
        /// NullReferenceException.
        /// </summary>
        private static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static string Status(Form form)
        {
            return Field<ToolStripStatusLabel>(form, "MessageStripStatusLabel").Text;
        }

        private static string Current(Form form)
        {
            return Field<ToolStripStatusLabel>(form, "CurrentStripStatusLabel").Text;
        }

        private static void Go(Form form, int clicks)
        {
            // PerformClick is synchronous and nothing is pumped between clicks, so every click
            // reaches the form before any worker report is processed.
            for (int i = 0; i < clicks; i++)
            {
                Field<ToolStripMenuItem>(form, "goToolStripMenuItem").PerformClick();
            }
            Wait(form);
        }

        private static void Wait(Form form)
        {
            // The 60 second limit makes a scan that never ends fail the status asserts instead of
            // hanging the run.
            DateTime until = DateTime.Now.AddSeconds(60);
            while (Status(form) != "Completed" && Status(form) != "Canceled" && DateTime.Now < until)
            {
                // DoEvents runs the worker reports posted to this thread, which update the status;
                // the short sleep keeps the loop from spinning at full speed.
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        private string Put(string name, string content)
        {
            string path = Path.Combine(root, name);
            // Creates parent folders so nested names like sub/deep/c.txt work.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        private static string Md5(string content)
        {
            // Uppercase hex with the dashes removed, so bytes 0A-FF become 0AFF, the form in which
            // hashes are compared with the lines of checksum.md5.
            return BitConverter.ToString(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(content))).Replace("-", "");
        }

        [Fact]
        public void StartLoadsSettingsAndOptionsShowsThem()
        {
            MainForm form = Start(42, true);
            Assert.Equal("Loaded", Status(form));
            Assert.Equal(root, Current(form));
            // Options shows the settings controls, filled from the ini.
            Field<ToolStripMenuItem>(form, "optionsToolStripMenuItem").PerformClick();
            Assert.True(Field<TextBox>(form, "Roottext").Visible);
            Assert.Equal(root, Field<TextBox>(form, "Roottext").Text);
            Assert.Equal(42m, Field<NumericUpDown>(form, "Criticaltext").Value);
            Assert.True(Field<CheckBox>(form, "CollectCheck").Checked);
        }

        [Fact]
        public void SaveWritesIniAndNextStartReadsIt()
        {
            MainForm form = Start(300, false);
            Field<ToolStripMenuItem>(form, "optionsToolStripMenuItem").PerformClick();
            string other = Path.Combine(folder, "other");
            Field<TextBox>(form, "Roottext").Text = other;
            Field<NumericUpDown>(form, "Criticaltext").Value = 7;
            Field<CheckBox>(form, "CollectCheck").Checked = true;
            Field<Button>(form, "Save").PerformClick();
            // Save writes the controls back in the same three-line order, the NumericUpDown value
            // 7 as 7 and the checkbox as True.
            Assert.Equal(new[] { other, "7", "True" }, File.ReadAllLines("SkyMD5.ini"));
            Assert.False(Field<TextBox>(form, "Roottext").Visible);

            // A second form reads the ini just saved, as a restart would.
            MainForm next = Open();
            Assert.Equal(other, Current(next));
            Field<ToolStripMenuItem>(next, "optionsToolStripMenuItem").PerformClick();
            Assert.Equal(7m, Field<NumericUpDown>(next, "Criticaltext").Value);
            Assert.True(Field<CheckBox>(next, "CollectCheck").Checked);
        }

        [Fact]
        public void GoDeletesLaterCopiesAndSavesEachHashOnceSorted()
        {
            string first = Put("a.txt", "same");
            string copy = Put(Path.Combine("sub", "b.txt"), "same");
            string other = Put(Path.Combine("sub", "deep", "c.txt"), "other");
            string seen = Put("seen.txt", "seen");
            // Both 1048576-byte copies survive with critical size 1, and their hash is absent from
            // the expected list, so the scan neither deletes nor records them.
            string big = Put("big.bin", new string('x', 1048576));
            string bigCopy = Put(Path.Combine("sub", "big.bin"), new string('x', 1048576));
            // The hash of seen.txt is already on record, so that file counts as a later copy even
            // though it is the only one on disk.
            File.WriteAllLines("checksum.md5", new[] { Md5("seen") });

            MainForm form = Start(1, false);
            Field<ToolStripMenuItem>(form, "goToolStripMenuItem").PerformClick();
            // a duplicate that can no longer be deleted once the scan is done is passed over
            SpinWait.SpinUntil(() => Field<int>(form, "progress") == 6, 60000);
            File.Delete(seen);
            Wait(form);

            Assert.Equal("Completed", Status(form));
            Assert.Equal("6:2", Current(form));
            Assert.True(File.Exists(first));
            Assert.False(File.Exists(copy));
            Assert.True(File.Exists(other));
            Assert.False(File.Exists(seen));
            Assert.True(File.Exists(big) && File.Exists(bigCopy));
            string[] hashes = { Md5("same"), Md5("other"), Md5("seen") };
            // Each hash appears once, in ordinal order; the same hash from a.txt and b.txt gives a
            // single line.
            Assert.Equal(hashes.OrderBy(hash => hash, StringComparer.Ordinal), File.ReadAllLines("checksum.md5"));
        }

        [Fact]
        public void GoInCollectModeOnlySavesHashes()
        {
            string first = Put("a.txt", "same");
            string copy = Put(Path.Combine("sub", "b.txt"), "same");

            MainForm form = Start(300, true);
            Go(form, 1);

            Assert.Equal("Completed", Status(form));
            // In collect mode both copies stay, yet their shared hash is still written once.
            Assert.True(File.Exists(first) && File.Exists(copy));
            Assert.Equal(new[] { Md5("same") }, File.ReadAllLines("checksum.md5"));
        }

        [Fact]
        public void CancelStopsTheScanWithoutDeletingOrSaving()
        {
            // 400 identical files give the scan enough work for the cancel to land before it
            // finishes.
            for (int i = 0; i < 400; i++)
            {
                Put("f" + i + ".txt", "same");
            }

            MainForm form = Start(300, false);
            // Go again while the canceled scan is still winding down
            Go(form, 3);

            Assert.Equal("Canceled", Status(form));
            // All 400 files remain and no checksum.md5 is written.
            Assert.Equal(400, Directory.GetFiles(root).Length);
            Assert.False(File.Exists("checksum.md5"));
        }

        [Fact]
        public void AboutOpensModallyAndClosesOnOK()
        {
            MainForm form = Start(300, false);
            string shown = null;
            // A Forms timer ticks on this thread's message loop, which ShowDialog keeps running,
            // so it can find and close the modal About that would otherwise keep PerformClick from
            // returning.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += (sender, e) =>
            {
                About about = Application.OpenForms.OfType<About>().FirstOrDefault();
                if (about != null)
                {
                    timer.Stop();
                    shown = string.Join("|", about.Controls.OfType<Label>().Select(label => label.Text));
                    // The AcceptButton is OK, whose DialogResult ends ShowDialog.
                    about.AcceptButton.PerformClick();
                }
            };
            timer.Start();
            Field<ToolStripMenuItem>(form, "aboutToolStripMenuItem").PerformClick();

            // Checked only after PerformClick returns, which happens once the dialog has closed.
            Assert.Contains("Sky MD5", shown);
            Assert.Empty(Application.OpenForms.OfType<About>());
        }
    }
}
