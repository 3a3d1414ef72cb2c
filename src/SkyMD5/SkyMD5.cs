/*
 * Finds duplicate files under a root folder by MD5 digest and, unless collect mode is on, deletes
 * each file below the size limit whose digest was already seen, either earlier in the same scan or
 * in a previous run recorded in checksum.md5. A Go click resets the shared state, counts the files
 * for the progress bar and starts the BackgroundWorker. Its DoWork loads the sorted digest list,
 * hashes the root's own files and then recurses through the subfolders. The completion handler
 * runs on the UI thread, deletes the queued duplicates and rewrites checksum.md5 from the merged
 * list. Settings come from SkyMD5.ini as three lines: root path, size limit in MB and collect
 * mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Security.Cryptography;
using System.Collections;


namespace SkyMD5
{
    public class SkyMD5 : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStripStatusLabel MessageStripStatusLabel;
        private ToolStripProgressBar toolStripProgressBar;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem optionsToolStripMenuItem;
        private ToolStripMenuItem goToolStripMenuItem;
        private ToolStripStatusLabel CurrentStripStatusLabel;
        private System.ComponentModel.BackgroundWorker bgWorker;

        /// <summary>
        /// Running count of files visited, including skipped oversized ones; it is passed as the
        /// progress value, so the bar's Maximum must be the file count from CalculateFileCount
        /// rather than 100.
        /// </summary>
        int progress = 0;
        /// <summary>
        /// When true, a repeated digest is only noted and nothing is queued for deletion, so a run
        /// just adds new digests to checksum.md5.
        /// </summary>
        bool CollectMode = false;

        /// <summary>
        /// Folder whose subfolders' files are being hashed; the status label shows it only while
        /// ChangeCurPath is set.
        /// </summary>
        private string CurPath;

        //properties
        private Label Rootlabel;
        private Label Criticallabel;
        private Label Collectlabel;
        private TextBox Roottext;
        private CheckBox CollectCheck;
        private Label MBlabel;
        private Button Browse;
        private Button Save;

        //реализация Go/Cancel
        bool Go = true;

        //Основные переменные с настройками....
        byte[] hash = new byte[16];
        
        string RootPath = "D:\\Inet\\OK";
        /// <summary>
        /// Size limit in whole megabytes; files whose truncated size in MiB reaches it are neither
        /// hashed nor deleted.
        /// </summary>
        int CriticalSize = 300;
        /// <summary>
        /// Set when CalculateHash enters a folder and cleared after each processed file;
        /// ProgressChanged updates the path label only while it is set.
        /// </summary>
        bool ChangeCurPath = true;
        
        /// <summary>
        /// Sorted list of 32-character uppercase hex digests; BinarySearch and the insert at ~index
        /// rely on it staying sorted under the default comparer.
        /// </summary>
        ArrayList CollectionMD5 = new ArrayList();
        /// <summary>
        /// Full paths of files that repeat a known digest; RunWorkerCompleted deletes them and
        /// shows their count at the end.
        /// </summary>
        ArrayList CollectionDelFile = new ArrayList();
        
        private NumericUpDown Criticaltext;

        public SkyMD5()
        {
            InitializeComponent();
        }

        private void goToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Starts only when Go is set and the worker is idle; any other click, including one
            // made while a canceled run is still winding down, takes the cancel branch below.
            if (Go && !bgWorker.IsBusy)
            {
                CollectionMD5.Clear();
                CollectionDelFile.Clear();
                progress = 0;
                Go = false;
                ChangeCurPath = true;
                // Counts every file under RootPath here on the UI thread, so the bar's Maximum
                // matches the values ReportProgress will send.
                toolStripProgressBar.Maximum = CalculateFileCount(RootPath);
                MessageStripStatusLabel.Text = "Working";
                CurrentStripStatusLabel.Text = RootPath;
                goToolStripMenuItem.Text = "Cancel";
                bgWorker.RunWorkerAsync();
                return;
            }
            // Cancellation is only requested here. RunWorkerCompleted reports Canceled and skips
            // deletion and saving only if the worker reaches another file and marks the run
            // canceled.
            MessageStripStatusLabel.Text = "Canceling";
            Go = true;
            goToolStripMenuItem.Text = "Go";
            bgWorker.CancelAsync();
        }

        private void bgWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            StreamReader reader;
            // Previously recorded digests are loaded and sorted first, so files matching an
            // earlier run count as duplicates too; each line is used as read.
            if (File.Exists("checksum.md5"))
            {
                reader = new StreamReader("checksum.md5");
                while (reader.Peek() >= 0)
                {
                    CollectionMD5.Add(reader.ReadLine());
                }
                reader.Close();
                CollectionMD5.Sort();
            }
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            // The root's own files go first, then CalculateHash covers the files of every folder
            // below, so each folder's files are hashed once.
            CalculateHashRoot(RootPath, worker, e);
            CalculateHash(RootPath, worker, e);
        }

        /// <summary>
        /// Recursive count of the files in the folder and all its subfolders; used only as the
        /// progress bar's Maximum.
        /// </summary>
        private int CalculateFileCount(string parentfolder)
        {
            int count = 0;
            DirectoryInfo parent = new DirectoryInfo(parentfolder);
            DirectoryInfo[] subDirs = parent.GetDirectories();
            count += parent.GetFiles().Length;
            foreach (DirectoryInfo dir in subDirs)
            {
                count += CalculateFileCount(dir.FullName);
            }
            return count;
        }

        /// <summary>
        /// Hashes the files of each direct subfolder of parentfolder and then recurses into that
        /// subfolder. A folder's files are therefore handled by its parent's call, and the root's
        /// files are left to CalculateHashRoot.
        /// </summary>
        private void CalculateHash(string parentfolder, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            DirectoryInfo parent = new DirectoryInfo(parentfolder);
            DirectoryInfo[] subDirs = parent.GetDirectories();
            CurPath = parentfolder;
            ChangeCurPath = true;
            FileInfo[] files;
            FileStream stream;
            MD5CryptoServiceProvider md5;
            int index;
            foreach (DirectoryInfo dir in subDirs)
            {
                files = dir.GetFiles("*.*");
                foreach (FileInfo file in files)
                {
                    // After cancellation is requested, the loops keep walking folders but skip
                    // every file and mark the run canceled; no further progress is reported.
                    if (worker.CancellationPending)
                    {
                        e.Cancel = true;
                    }
                    else
                    {
                        stream = File.Open(file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                        // Integer division by 1 MiB truncates. With CriticalSize 300, a 300.5 MiB
                        // file gives 300, which is not below the limit, so it is skipped; a 299.9
                        // MiB file gives 299 and is hashed. A limit of 0 skips every file.
                        if (stream.Length / 1048576L < CriticalSize)
                        {
                            md5 = new MD5CryptoServiceProvider();
                            hash = md5.ComputeHash(stream);
                            // The first file with a given digest inserts it at its sorted position
                            // ~index. Later files with the same digest, or files whose digest is
                            // already in checksum.md5, are queued for deletion unless collect mode
                            // is on.
                            index = CollectionMD5.BinarySearch(HashToString(hash));
                            if (index < 0)
                            {
                                CollectionMD5.Insert(~index, HashToString(hash));
                            }
                            else if (!CollectMode)
                            {
                                CollectionDelFile.Add(file.FullName);
                            }
                        }
                        stream.Close();
                        // Reports the count before incrementing it, so the first file sends 0 and
                        // the last sends Maximum − 1; oversized files are counted too.
                        worker.ReportProgress(progress++);
                        ChangeCurPath = false;
                    }
                }
                CalculateHash(dir.FullName, worker, e);
            }
        }

        /// <summary>
        /// Applies the same per-file steps as CalculateHash, but only to the files directly inside
        /// the root folder.
        /// </summary>
        private void CalculateHashRoot(string parentfolder, System.ComponentModel.BackgroundWorker worker, System.ComponentModel.DoWorkEventArgs e)
        {
            DirectoryInfo parent = new DirectoryInfo(parentfolder);
            FileInfo[] files = parent.GetFiles("*.*");
            FileStream stream;
            MD5CryptoServiceProvider md5;
            int index;
            foreach (FileInfo file in files)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                }
                else
                {
                    stream = File.Open(file.FullName, FileMode.Open, FileAccess.Read, FileShare.Read);
                    if (stream.Length / 1048576L < CriticalSize)
                    {
                        md5 = new MD5CryptoServiceProvider();
                        hash = md5.ComputeHash(stream);
                        index = CollectionMD5.BinarySearch(HashToString(hash));
                        if (index < 0)
                        {
                            CollectionMD5.Insert(~index, HashToString(hash));
                        }
                        else if (!CollectMode)
                        {
                            CollectionDelFile.Add(file.FullName);
                        }
                    }
                    stream.Close();
                    worker.ReportProgress(progress++);
                    ChangeCurPath = false;
                }
            }
        }

        /// <summary>
        /// Writes each byte as two uppercase hex characters: bytes 0x0A, 0xFF give "0AFF". A
        /// 16-byte MD5 therefore gives 32 characters, the form stored in checksum.md5.
        /// </summary>
        private string HashToString(byte[] hash)
        {
            string result = "";
            for (int i = 0; i < hash.Length; i++)
            {
                result += string.Format("{0:X2}", hash[i]);
            }
            return result;
        }

        /// <summary>
        /// Runs on the UI thread; the value is the file counter, not a percentage.
        /// </summary>
        private void bgWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Keeps the bar from receiving a value above Maximum, which ProgressBar rejects with
            // an exception, for example when files appear after the count was taken.
            if (e.ProgressPercentage <= toolStripProgressBar.Maximum)
            {
                toolStripProgressBar.Value = e.ProgressPercentage;
            }
            if (ChangeCurPath)
            {
                CurrentStripStatusLabel.Text = CurPath;
            }
        }

        private void bgWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            goToolStripMenuItem.Text = "Go";
            // On error or cancellation it returns before deleting or saving, so checksum.md5 keeps
            // its earlier contents.
            if (e.Error != null)
            {
                MessageStripStatusLabel.Text = e.Error.Message;
                return;
            }
            if (e.Cancelled)
            {
                MessageStripStatusLabel.Text = "Canceled";
                return;
            }
            CurrentStripStatusLabel.Text = progress.ToString();
            toolStripProgressBar.Value = 0;
            FileInfo file;
            if (!CollectMode)
            {
                for (int i = 0; i < CollectionDelFile.Count; i++)
                {
                    try
                    {
                        file = new FileInfo(CollectionDelFile[i].ToString());
                        // Clearing the attributes first lets read-only files be deleted. A file
                        // that fails only puts its exception text in the status label, and the
                        // loop goes on; the later status text replaces that message.
                        file.Attributes = FileAttributes.Normal;
                        file.Delete();
                    }
                    catch (Exception ex) when (ex is NullReferenceException || ex is IOException || ex is UnauthorizedAccessException)
                    {
                        MessageStripStatusLabel.Text = ex.ToString();
                    }
                }
            }
            MessageStripStatusLabel.Text = "Saving checksum...";
            // Sorting before writing keeps the file in the order that the next run's BinarySearch
            // expects.
            CollectionMD5.Sort();
            if (File.Exists("checksum.md5"))
            {
                File.Delete("checksum.md5");
            }
            StreamWriter writer = new StreamWriter("checksum.md5");
            for (int i = 0; i < CollectionMD5.Count; i++)
            {
                writer.WriteLine(CollectionMD5[i].ToString());
            }
            writer.Close();
            MessageStripStatusLabel.Text = "Completed";
            // Shows files visited and files queued for deletion, e.g. "120:7"; in collect mode the
            // second number is always 0.
            CurrentStripStatusLabel.Text = progress.ToString() + ":" + CollectionDelFile.Count.ToString();
            Go = true;
            goToolStripMenuItem.Text = "Go";
        }

        private void SkyMD5_Load(object sender, EventArgs e)
        {
            Size = new System.Drawing.Size(480, 50);
            this.MaximumSize = new System.Drawing.Size(480, 50);
            if (File.Exists("SkyMD5.ini"))
            {
                StreamReader reader = new StreamReader("SkyMD5.ini");
                RootPath = reader.ReadLine();
                // The size line must parse as a 16-bit integer; Save writes the NumericUpDown
                // value, whose maximum is 6000, so it fits. Collect mode expects the
                // "True"/"False" text that bool.ToString writes.
                CriticalSize = Convert.ToInt16(reader.ReadLine());
                CollectMode = Convert.ToBoolean(reader.ReadLine());
                reader.Close();
            }
            else
            {
                // Without the ini file, the field initializer defaults stay in effect.
                MessageBox.Show("This is first run. Please, set options.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            MessageStripStatusLabel.Text = "Loaded";
            CurrentStripStatusLabel.Text = RootPath;
        }

        /// <summary>
        /// Shows or hides all option controls together and uses MaximumSize.Height as the state. A
        /// height of 50 means collapsed, so the form expands to 120 and the controls are filled
        /// from the current settings.
        /// </summary>
        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Rootlabel.Visible = !Rootlabel.Visible;
            Roottext.Visible = !Roottext.Visible;
            Browse.Visible = !Browse.Visible;
            Criticallabel.Visible = !Criticallabel.Visible;
            Criticaltext.Visible = !Criticaltext.Visible;
            MBlabel.Visible = !MBlabel.Visible;
            Collectlabel.Visible = !Collectlabel.Visible;
            CollectCheck.Visible = !CollectCheck.Visible;
            Save.Visible = !Save.Visible;
            if (this.MaximumSize.Height == 50)
            {
                this.MaximumSize = new System.Drawing.Size(400, 120);
                Size = new System.Drawing.Size(400, 120);
                Roottext.Text = RootPath;
                Criticaltext.Value = CriticalSize;
                CollectCheck.Checked = CollectMode;
                return;
            }
            Size = new System.Drawing.Size(400, 50);
            this.MaximumSize = new System.Drawing.Size(400, 50);
        }

        private void Browse_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                Roottext.Text = dialog.SelectedPath;
            }
        }

        /// <summary>
        /// Writes the three ini lines in the order SkyMD5_Load reads them, applies them to the
        /// running fields, then calls the options handler to collapse the panel.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            if (File.Exists("SkyMD5.ini"))
            {
                File.Delete("SkyMD5.ini");
            }
            StreamWriter writer = new StreamWriter("SkyMD5.ini");
            writer.WriteLine(Roottext.Text);
            writer.WriteLine(Criticaltext.Value.ToString());
            writer.WriteLine(CollectCheck.Checked.ToString());
            writer.Close();
            RootPath = Roottext.Text;
            CriticalSize = (int)Criticaltext.Value;
            CollectMode = CollectCheck.Checked;
            CurrentStripStatusLabel.Text = RootPath;
            optionsToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// While the worker runs, the message box offers only OK, so closing is refused until the
        /// job ends or is canceled.
        /// </summary>
        private void SkyMD5_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (bgWorker.IsBusy)
            {
                if (MessageBox.Show("Before cancel current job!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand) == DialogResult.OK)
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = false;
            }
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About about = new About();
            about.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// All option controls start hidden, and the worker is set to report progress and accept
        /// cancellation; SkyMD5_Load later overrides the form size set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SkyMD5));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.MessageStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CurrentStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.bgWorker = new System.ComponentModel.BackgroundWorker();
            this.Rootlabel = new System.Windows.Forms.Label();
            this.Criticallabel = new System.Windows.Forms.Label();
            this.Collectlabel = new System.Windows.Forms.Label();
            this.Roottext = new System.Windows.Forms.TextBox();
            this.CollectCheck = new System.Windows.Forms.CheckBox();
            this.MBlabel = new System.Windows.Forms.Label();
            this.Browse = new System.Windows.Forms.Button();
            this.Save = new System.Windows.Forms.Button();
            this.Criticaltext = new System.Windows.Forms.NumericUpDown();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Criticaltext)).BeginInit();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MessageStripStatusLabel,
            this.toolStripProgressBar,
            this.toolStripDropDownButton1,
            this.CurrentStripStatusLabel});
            this.statusStrip.Location = new System.Drawing.Point(0, 74);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(394, 22);
            this.statusStrip.TabIndex = 1;
            this.statusStrip.Text = "statusStrip1";
            // 
            // MessageStripStatusLabel
            // 
            this.MessageStripStatusLabel.Name = "MessageStripStatusLabel";
            this.MessageStripStatusLabel.Size = new System.Drawing.Size(42, 17);
            this.MessageStripStatusLabel.Text = "Loaded";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.goToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(29, 20);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.optionsToolStripMenuItem.Text = "Options";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // goToolStripMenuItem
            // 
            this.goToolStripMenuItem.Name = "goToolStripMenuItem";
            this.goToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.goToolStripMenuItem.Text = "Go";
            this.goToolStripMenuItem.Click += new System.EventHandler(this.goToolStripMenuItem_Click);
            // 
            // CurrentStripStatusLabel
            // 
            this.CurrentStripStatusLabel.Name = "CurrentStripStatusLabel";
            this.CurrentStripStatusLabel.Size = new System.Drawing.Size(74, 17);
            this.CurrentStripStatusLabel.Text = "Current Dir is:";
            // 
            // bgWorker
            // 
            this.bgWorker.WorkerReportsProgress = true;
            this.bgWorker.WorkerSupportsCancellation = true;
            this.bgWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgWorker_DoWork);
            this.bgWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgWorker_RunWorkerCompleted);
            this.bgWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.bgWorker_ProgressChanged);
            // 
            // Rootlabel
            // 
            this.Rootlabel.AutoSize = true;
            this.Rootlabel.Location = new System.Drawing.Point(12, 9);
            this.Rootlabel.Name = "Rootlabel";
            this.Rootlabel.Size = new System.Drawing.Size(72, 13);
            this.Rootlabel.TabIndex = 2;
            this.Rootlabel.Text = "RootDirectory";
            this.Rootlabel.Visible = false;
            // 
            // Criticallabel
            // 
            this.Criticallabel.AutoSize = true;
            this.Criticallabel.Location = new System.Drawing.Point(12, 31);
            this.Criticallabel.Name = "Criticallabel";
            this.Criticallabel.Size = new System.Drawing.Size(74, 13);
            this.Criticallabel.TabIndex = 3;
            this.Criticallabel.Text = "CriticalFileSize";
            this.Criticallabel.Visible = false;
            // 
            // Collectlabel
            // 
            this.Collectlabel.AutoSize = true;
            this.Collectlabel.Location = new System.Drawing.Point(12, 53);
            this.Collectlabel.Name = "Collectlabel";
            this.Collectlabel.Size = new System.Drawing.Size(69, 13);
            this.Collectlabel.TabIndex = 4;
            this.Collectlabel.Text = "Collect Mode";
            this.Collectlabel.Visible = false;
            // 
            // Roottext
            // 
            this.Roottext.Location = new System.Drawing.Point(90, 6);
            this.Roottext.Name = "Roottext";
            this.Roottext.Size = new System.Drawing.Size(100, 20);
            this.Roottext.TabIndex = 5;
            this.Roottext.Text = "D:\\Inet\\Ok";
            this.Roottext.Visible = false;
            // 
            // CollectCheck
            // 
            this.CollectCheck.AutoSize = true;
            this.CollectCheck.Location = new System.Drawing.Point(90, 52);
            this.CollectCheck.Name = "CollectCheck";
            this.CollectCheck.Size = new System.Drawing.Size(77, 17);
            this.CollectCheck.TabIndex = 7;
            this.CollectCheck.Text = "Default Off";
            this.CollectCheck.UseVisualStyleBackColor = true;
            this.CollectCheck.Visible = false;
            // 
            // MBlabel
            // 
            this.MBlabel.AutoSize = true;
            this.MBlabel.Location = new System.Drawing.Point(196, 31);
            this.MBlabel.Name = "MBlabel";
            this.MBlabel.Size = new System.Drawing.Size(37, 13);
            this.MBlabel.TabIndex = 8;
            this.MBlabel.Text = "MByte";
            this.MBlabel.Visible = false;
            // 
            // Browse
            // 
            this.Browse.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Browse.Location = new System.Drawing.Point(196, 3);
            this.Browse.Name = "Browse";
            this.Browse.Size = new System.Drawing.Size(59, 23);
            this.Browse.TabIndex = 9;
            this.Browse.Text = "Browse...";
            this.Browse.UseVisualStyleBackColor = true;
            this.Browse.Visible = false;
            this.Browse.Click += new System.EventHandler(this.Browse_Click);
            // 
            // Save
            // 
            this.Save.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Save.Location = new System.Drawing.Point(301, 12);
            this.Save.Name = "Save";
            this.Save.Size = new System.Drawing.Size(51, 45);
            this.Save.TabIndex = 10;
            this.Save.Text = "Save";
            this.Save.UseVisualStyleBackColor = true;
            this.Save.Visible = false;
            this.Save.Click += new System.EventHandler(this.Save_Click);
            // 
            // Criticaltext
            // 
            this.Criticaltext.Location = new System.Drawing.Point(90, 29);
            this.Criticaltext.Maximum = new decimal(new int[] {
            6000,
            0,
            0,
            0});
            this.Criticaltext.Name = "Criticaltext";
            this.Criticaltext.Size = new System.Drawing.Size(100, 20);
            this.Criticaltext.TabIndex = 11;
            this.Criticaltext.Value = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.Criticaltext.Visible = false;
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // SkyMD5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 96);
            this.Controls.Add(this.Criticaltext);
            this.Controls.Add(this.Save);
            this.Controls.Add(this.Browse);
            this.Controls.Add(this.MBlabel);
            this.Controls.Add(this.CollectCheck);
            this.Controls.Add(this.Roottext);
            this.Controls.Add(this.Collectlabel);
            this.Controls.Add(this.Criticallabel);
            this.Controls.Add(this.Rootlabel);
            this.Controls.Add(this.statusStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximumSize = new System.Drawing.Size(400, 120);
            this.MinimumSize = new System.Drawing.Size(400, 120);
            this.Name = "SkyMD5";
            this.Text = "Sky MD5";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SkyMD5_FormClosing);
            this.Load += new System.EventHandler(this.SkyMD5_Load);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Criticaltext)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private ToolStripMenuItem aboutToolStripMenuItem;
    }



}
