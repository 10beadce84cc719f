/*
 * Runs a small borderless updater window. On load it reads the locally installed version list,
 * fetches the server's update list and queues each package newer than the last local entry.
 * Packages download one at a time, each completion handler starting the next, and the finished
 * ones collect in addressOutput. When the download queue is empty a BackgroundWorker extracts the
 * packages over the startup folder and records their numbers; its completion handler writes the
 * local list back, starts the main program and exits. Most steps catch their own exceptions, log
 * them, show them and call Application.Exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Net;
using System.Xml.Serialization;
using Ionic.Zip;

namespace autoUpd
{
    public partial class FormLoading : Form
    {
        /// <summary>
        /// Window class style OR'ed into CreateParams so Windows draws a drop shadow around this
        /// window, which has no border.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;

        protected static readonly log4net.ILog log =
        log4net.LogManager.GetLogger(typeof(Program));



        /// <summary>
        /// Windows reads this when it creates the window handle, so the shadow flag is in place
        /// from the start.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ClassStyle |= CS_DROPSHADOW;
                return cp;
            }
        }

        /// <summary>
        /// Drag state shared by the MoveObj handlers: _togMove is 1 while the mouse button is held
        /// on the dragged control, and _mvalX/_mvalY hold where it was pressed inside that control.
        /// </summary>
        int _togMove;
        int _mvalX;
        int _mvalY;

        private Queue<VersionApp> addressOutput = new Queue<VersionApp>();//đường dẫn tập tinn đủ để giải nén
        private Queue<VersionApp> linkInput = new Queue<VersionApp>();//Đường dẫn đầy đủ tập tinn muốn download
        /// <summary>
        /// Packages still waiting to download; DownloadFile() takes one per completed download, so
        /// they arrive one at a time in server order.
        /// </summary>
        private Queue<VersionApp> downloadUrls = new Queue<VersionApp>();
        /// <summary>
        /// Runs Extract off the UI thread; it is configured in the constructor and started only
        /// from OnStartUpdate.
        /// </summary>
        private BackgroundWorker bw = new BackgroundWorker();
        /// <summary>
        /// Starts unsignaled and is set in OnStartUpdate right after the worker starts; the cancel
        /// button waits on it while the worker is busy.
        /// </summary>
        private System.Threading.ManualResetEvent _busy = new ManualResetEvent(false);
        /// <summary>
        /// FormLoading_Load replaces this with LoadLocal's result, which is null when no local file
        /// exists; Extract creates a new list in that case.
        /// </summary>
        private UpdateAppLocal localVersion = new UpdateAppLocal();

        private static bool isRun = true;
        private static bool updateDone = false;

        Version versionCurrent = new Version("0.0.0.0");
        Version versionUpdate = new Version("0.0.0.0");
        Version versionEmpty = new Version("0.0.0.0");
        /// <summary>
        /// Folder of the executable; Extract looks for downloaded packages here and the local
        /// version list is written here.
        /// </summary>
        string urlFolderSave = "";

        public FormLoading()
        {
            try
            {

                InitializeComponent();

                ProcessBar.Value = 0;

                // Dragging the title label moves the window, since the form has no title bar.
                MoveObj(title, this);

                // These flags must be set before RunWorkerAsync; the cancel button relies on
                // WorkerSupportsCancellation.
                bw.WorkerReportsProgress = true;
                bw.WorkerSupportsCancellation = true;
                bw.DoWork += new DoWorkEventHandler(bw_DoWork);
                bw.ProgressChanged += new ProgressChangedEventHandler(bw_ProgressChanged);
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bw_RunWorkerCompleted);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }

        /// <summary>
        /// Returns null when the local version file is missing, and also after a read or parse
        /// error once the error is shown and exit requested, so callers must handle null.
        /// </summary>
        public UpdateAppLocal LoadLocal()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
                FileInfo fileInfo = new FileInfo(Application.StartupPath + @"\" + CONST.LocalVersionApp);
                if (fileInfo.Exists)
                {
                    using (StreamReader streamReader = new StreamReader(fileInfo.FullName))
                    {
                        UpdateAppLocal update = (UpdateAppLocal)serializer.Deserialize(streamReader);
                        return update;
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
                return null;
            }
            finally
            {

            }

        }

        private void PopulateItemsQueue()
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateApp));
                WebClient webClient = new WebClient();
                UpdateApp update = null;

                string data = string.Empty;
                // The list is fetched synchronously on the UI thread; an empty reply or a thrown
                // error gets exactly one more attempt, and an error on that attempt goes to the
                // outer catch.
                try
                {
                    data = webClient.DownloadString(CONST.linkXML).Trim();
                    if (string.IsNullOrEmpty(data))
                    {
                        data = webClient.DownloadString(CONST.linkXML).Trim();
                    }
                }
                catch (Exception)
                {
                    data = webClient.DownloadString(CONST.linkXML).Trim();
                }
                using (TextReader reader = new StringReader(data))
                {
                    update = (UpdateApp)serializer.Deserialize(reader);
                }
                if (update != null)
                {
                    foreach (VersionApp item in update.item)
                    {
                        if (versionCurrent.CompareTo(versionEmpty) == 0 ||
                            (versionCurrent.CompareTo(versionEmpty) != 0 && (new Version(item.number)).CompareTo(versionCurrent) > 0))
                        {
                            linkInput.Enqueue(item);
                        }
                    }
                    // Runs even when nothing was queued; DownloadFile() then finds the queue empty
                    // and goes straight to OnStartUpdate.
                    DownloadFile(linkInput);
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }

        private void DownloadFile(IEnumerable<VersionApp> urls)
        {
            try
            {
                foreach (VersionApp url in urls)
                    downloadUrls.Enqueue(url);

                lblProcess.Visible = true;
                lblPercent.Visible = true;
                DownloadFile();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }

        /// <summary>
        /// Handles one package per call and returns; client_DownloadFileCompleted calls it again,
        /// so the queue drains one download at a time and the empty queue hands over to
        /// OnStartUpdate.
        /// </summary>
        private void DownloadFile()
        {
            try
            {
                if (downloadUrls.Count > 0)
                {
                    // A new WebClient per file, with both handlers attached before the download
                    // starts; its async events are raised back on the UI thread, so the handlers
                    // can touch controls.
                    WebClient webClient = new WebClient();
                    //Phai su dung su kien sau thi thong tin moi cap nhat dung
                    webClient.DownloadProgressChanged +=
                        new DownloadProgressChangedEventHandler(client_DownloadProgressChanged);
                    webClient.DownloadFileCompleted +=
                        new AsyncCompletedEventHandler(client_DownloadFileCompleted);//Bat su kien download xong file
                    VersionApp url = downloadUrls.Dequeue();
                    // get file name
                    string _url = url.linkUrl;
                    // Takes the text after the last "/": "a/b/pack.zip" gives "pack.zip"; with no
                    // "/" the whole string is kept.
                    string fileName = _url.Substring(_url.LastIndexOf("/") + 1, _url.Length - _url.LastIndexOf("/") - 1);
                    // The VersionApp travels as user state so the completion handler knows which
                    // package finished; the target folder must match urlFolderSave or Extract will
                    // not find the file.
                    webClient.DownloadFileAsync(new Uri(url.linkUrl), Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]) + @"\" + fileName, url);
                    return;
                }
                else //Ke tiep neu khong con files
                {
                    OnStartUpdate();
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }

        private void OnStartUpdate()
        {
            try
            {
                lblPercent.Visible = false;
                lblProcess.Text = "Đang tiến hành nâng cấp hệ thống. \nVui lòng chờ trong ít phút.";

                // The IsBusy guard keeps a second call from making RunWorkerAsync throw;
                // exceptions here go to the caller's catch.
                if (bw.IsBusy == false)
                {
                    bw.RunWorkerAsync();
                }
                _busy.Set();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                throw ex;
            }
        }

        private void client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // A failed download ends the chain: the catch below runs instead of
                // DownloadFile(), so later packages are not fetched and extraction does not start.
                if (e.Error != null)
                {
                    //Neu co loi khac rong thi
                    throw e.Error;
                }
                else if (e.UserState != null)
                {
                    VersionApp versionApp = (VersionApp)e.UserState;
                    addressOutput.Enqueue(versionApp);
                    // Ends up holding the number of the last finished package.
                    versionUpdate = new Version(versionApp.number); 
                }
                DownloadFile();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }

        private void client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // Maximum is the larger of total and received, so Value never exceeds it. Example:
                // 500 of 2000 bytes gives Maximum 2000, Value 500; with an unknown total of -1 and
                // 500 received both are 500, a full bar.
                double bytesIn = e.BytesReceived;
                double totalBytes = e.TotalBytesToReceive;
                ProcessBar.Maximum = (int)Math.Max(totalBytes, bytesIn);
                if (bytesIn == 0)
                    ProcessBar.Value = ProcessBar.Maximum;
                else
                    ProcessBar.Value = (int)bytesIn;
                ProcessBar.Refresh();
                lblProcess.Text = "Đang tải tập tin... ";
                lblPercent.Text = e.ProgressPercentage.ToString() + "%";
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }


        /// <summary>
        /// Runs on the worker thread.
        /// </summary>
        void bw_DoWork(object sender, DoWorkEventArgs e)
        {
            Extract();
        }

        void bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Version's != compares values, so this is true once any download completed, even if
            // Extract skipped that package.
            if (versionUpdate != versionEmpty)
            {
                XmlSerializer serializer = new XmlSerializer(typeof(UpdateAppLocal));
                // For the next run's LoadLocal to find this file, urlFolderSave must be the same
                // folder as Application.StartupPath.
                StreamWriter writer = new StreamWriter(urlFolderSave + "\\" + CONST.LocalVersionApp);
                serializer.Serialize(writer, localVersion);
                writer.Close();
            }
            // Runs whatever the worker's outcome, since e is not inspected.
            OpenBHXH();
            Application.Exit();
        }
        void bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        /// <summary>
        /// Packages are handled in download order. A missing file or one named autoUpd.zip is
        /// skipped without being recorded. A failed unzip is retried once after 10 seconds, and the
        /// package file is deleted only after a successful unzip.
        /// </summary>
        private void Extract()
        {
            try
            {
                while (addressOutput.Count > 0)
                {
                    var versionApp = addressOutput.Dequeue();
                    var _url = versionApp.linkUrl;
                    var fileName = _url.Substring(_url.LastIndexOf("/") + 1, _url.Length - _url.LastIndexOf("/") - 1);
                    var zipToUnpack = urlFolderSave + "\\" + fileName;
                    if (System.IO.File.Exists(zipToUnpack) && fileName != "autoUpd.zip")
                    {
                        if (unZip(zipToUnpack, Application.StartupPath))
                        {
                            System.IO.File.Delete(urlFolderSave + @"\" + fileName);
                            if (versionApp.fileName != null)
                                foreach (string fn in versionApp.fileName)
                                {
                                    System.IO.FileInfo fileInfo = new System.IO.FileInfo(urlFolderSave + @"\" + fn);
                                }
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(10000);
                            if (unZip(zipToUnpack, Application.StartupPath))
                            {
                                System.IO.File.Delete(urlFolderSave + @"\" + fileName);
                                if (versionApp.fileName != null)
                                    foreach (string fn in versionApp.fileName)
                                    {
                                        System.IO.FileInfo fileInfo = new System.IO.FileInfo(urlFolderSave + @"\" + fn);
                                    }
                            }
                        }
                        // Recorded whether or not the unzip succeeded. Entries are appended in
                        // install order, and FormLoading_Load takes the last entry as the current
                        // version, so order matters.
                        if (localVersion != null)
                            localVersion.item.Add(new VersionAppLocal() { number = versionApp.number, dateModified = DateTime.Now.ToShortDateString() });
                        else
                        {
                            List<VersionAppLocal> v = new List<VersionAppLocal>();
                            v.Add(new VersionAppLocal() { number = versionApp.number, dateModified = DateTime.Now.ToShortDateString() });
                            localVersion = new UpdateAppLocal();
                            localVersion.item = v;
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }

        /// <summary>
        /// Existing files are overwritten silently; on error it shows the error, requests exit and
        /// returns false, which triggers Extract's delayed retry.
        /// </summary>
        private bool unZip(string file, string unZipTo)
        {
            try
            {
                using (ZipFile zip = ZipFile.Read(file))
                {
                    zip.ExtractAll(unZipTo, ExtractExistingFileAction.OverwriteSilently);
                    return true;
                }
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
                return false;
            }
        }

        /// <summary>
        /// Starts the program named by CONST.CapBuFileStart from the startup folder; errors here
        /// are shown but not logged.
        /// </summary>
        private void OpenBHXH()
        {
            try
            {
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                // Path.Combine, so that under Mono the started program finds the libraries beside it.
                process.StartInfo.FileName = Path.Combine(Application.StartupPath, CONST.CapBuFileStart);
                process.Start();
            }
            catch (System.Exception ex)
            {
                CONST.ShowException(ex);
                Application.Exit();
            }
        }

        /// <summary>
        /// The press offset is subtracted from the cursor's screen position. Example: pressed at
        /// (10,5) inside the control, cursor at (500,300) moves the form to (490,295).
        /// </summary>
        public void MoveObj(Control control, Form form)
        {
            control.MouseDown += (s, args) =>
            {
                _togMove = 1;
                _mvalX = args.X;
                _mvalY = args.Y;
            };

            control.MouseUp += (s, args) =>
            {
                _togMove = 0;
            };

            control.MouseMove += (s, args) =>
            {
                if (_togMove != 1)
                {
                    return;
                }
                form.SetDesktopLocation(Cursor.Position.X - _mvalX, Cursor.Position.Y - _mvalY);
            };

            // Escape on the control disposes the form without asking.
            control.KeyDown += (s, args) =>
            {
                if (args.KeyCode == Keys.Escape)
                    form.Dispose();
            };
        }

        /// <summary>
        /// The worker only becomes busy inside OnStartUpdate, which sets _busy straight afterwards,
        /// and nothing here resets it, so the wait returns at once during extraction. Answering No
        /// sets it again.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            isRun = false;
            if (bw.IsBusy)
                _busy.WaitOne();
            if (System.Windows.Forms.DialogResult.Yes == MessageBox.Show(this, "Bạn muốn hủy quá trình cập nhật phần mềm ?", "vTelteLio", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                if (bw.WorkerSupportsCancellation)
                {
                    // CancelAsync only raises CancellationPending on the worker; Application.Exit
                    // below closes the UI.
                    bw.CancelAsync();
                }

                Application.Exit();
            }
            else
                _busy.Set();
            isRun = true;
        }

        private void FormLoading_Load(object sender, EventArgs e)
        {
            try
            {
                localVersion = LoadLocal();                
                if (localVersion != null)
                {
                    // The loop keeps the last entry, not the highest: entries 1.0, 1.2, 1.1 give
                    // versionCurrent 1.1.
                    foreach (VersionAppLocal va in localVersion.item)
                    {
                        versionCurrent = new Version(va.number);
                    }
                }
                // Must be set before PopulateItemsQueue, since Extract and bw_RunWorkerCompleted
                // build their paths from it.
                urlFolderSave = System.IO.Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
                PopulateItemsQueue();
            }
            catch (Exception ex)
            {
                log.Error(ex);
                CONST.ShowException(ex);
                Application.Exit();
            }
        }
    }
}
