/*
 * Runs a WinForms mod manager that lists mod folders, each described by an info.xml, and copies a
 * selected mod's files into the game folder or takes them back out. At startup the constructor
 * loads or creates settings.xml, which gives the game folder and the mods folder. It then reads
 * every mod's info.xml into two parallel collections: the mods list and the list view rows.
 * Selecting a row points modFolder and IXML at that mod. The install button then copies its files,
 * backing up the game files it replaces under the application's Backup folder. It also writes the
 * new install state back into the mod's info.xml and the installed-mod count into settings.xml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Microsoft.Win32;


namespace RDGModInstaller
{
    public class Form1 : Form
    {
        /// <summary>
        /// Opened only by FindDirectory, to read the game's install path from the local-machine
        /// registry.
        /// </summary>
        RegistryKey gridKey;
        /// <summary>
        /// Opened by RecentFile. The Open menu handler reads and writes its "RF" value, so that
        /// handler needs RecentFile to have run first.
        /// </summary>
        RegistryKey RDGMI;
        /// <summary>
        /// Holds the info.xml of the mod being read or selected, so the install handler can rewrite
        /// its "button" element and save it back.
        /// </summary>
        XmlDocument IXML = new XmlDocument();
        /// <summary>
        /// Holds settings.xml for the whole session, so the preferences and install handlers can
        /// edit its param elements and save it again without reloading.
        /// </summary>
        XmlDocument OXML = new XmlDocument();
        /// <summary>
        /// Kept parallel to modListView.Items: the mod at index i describes row i, and the handlers
        /// index both with SelectedIndices[0].
        /// </summary>
        List<Mod> mods = new List<Mod>();
        Setting settings = new Setting();
        /// <summary>
        /// The root of the mod currently being read or selected; "" means no mod is loaded. Install
        /// and Uninstall also strip this prefix to get subfolder paths relative to the mod.
        /// </summary>
        string modFolder = "";

        private Label rdgPathLabel;
        private TextBox rdgPathTextBox;
        private Button installButton;
        private Label modNameLabel;
        private TextBox modNameTextBox;
        private Label infoLabel;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private FolderBrowserDialog folderBrowserDialog;
        private Label modAuthorLabel;
        private TextBox modAuthorTextBox;
        private TextBox modVerTextBox;
        private Label modVerLabel;
        private ListView modListView;
        private ColumnHeader nameColumnHeader;
        private ColumnHeader authorColumnHeader;
        private ColumnHeader versionColumnHeader;
        private System.ComponentModel.IContainer components = null;
        private TabControl tabControl;
        private TabPage infoTabPage;
        private TabPage optionsTabPage;
        private SplitContainer splitContainer;
        private TextBox modDescTextBox;
        private Label modDescLabel;
        private ToolStripMenuItem preferencesToolStripMenuItem;
        private TextBox textBox1;
        private ImageList imageList;
        private PictureBox pictureBox;

        /// <summary>
        /// InitializeComponent must run first because LoadSettings writes into rdgPathTextBox.
        /// LoadSettings must run before LoadMods, which reads settings.ModsFolder and
        /// settings.GridDir.
        /// </summary>
        public Form1()
        {
            InitializeComponent();
            LoadSettings();
            folderBrowserDialog.SelectedPath = Application.StartupPath + "\\";
            LoadMods(settings.ModsFolder);
        }
        /// <summary>
        /// Without settings.xml, FindDirectory builds one from the registry. Otherwise each child
        /// of the first "main" element is matched on its "type" attribute, and unknown types are
        /// ignored.
        /// </summary>
        private void LoadSettings()
        {
            if (File.Exists(Application.StartupPath + "\\settings.xml"))
            {
                FileStream SExmlFS = new FileStream(Application.StartupPath + "\\settings.xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                OXML.Load(SExmlFS);
                foreach (XmlElement node in OXML.DocumentElement.GetElementsByTagName("main")[0])
                {
                    if (node.Attributes["type"].InnerText == "gridPath")
                    {
                        settings.GridDir = node.InnerText;
                    }
                    else if (node.Attributes["type"].InnerText == "modsFolder")
                    {
                        settings.ModsFolder = node.InnerText;
                    }
                    else if (node.Attributes["type"].InnerText == "modsInstalled")
                    {
                        // Convert.ToInt32 throws a FormatException if the stored count is not an
                        // integer.
                        settings.ModsInstalled = Convert.ToInt32(node.InnerText);
                    }
                }
                SExmlFS.Close();
                rdgPathTextBox.Text = settings.GridDir;
            }
            else
            {
                FindDirectory();
            }
        }
        /// <summary>
        /// GridDir is always stored with a trailing backslash, because later code appends relative
        /// folder names to it directly. For example, a registry value of "D:\Games\GRID" becomes
        /// "D:\Games\GRID\".
        /// </summary>
        private void FindDirectory()
        {
            gridKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Codemasters\GRID");
            settings.GridDir = (gridKey != null ? (string)gridKey.GetValue("PATH_APPLICATION") : "") + "\\";
            // A missing key or value leaves only the appended backslash, so this falls back to the
            // default install location.
            if (settings.GridDir == "\\")
            {
                settings.GridDir = "C:\\Program Files\\Codemasters\\GRID\\";
            }

            rdgPathTextBox.Text = settings.GridDir;

            // CreateNew throws if settings.xml already exists; this method is reached from
            // LoadSettings only when it does not.
            FileStream SExmlFS = new FileStream(Application.StartupPath + "\\settings.xml", FileMode.CreateNew, FileAccess.ReadWrite, FileShare.Read);

            // Builds <options><main><param type="...">value</param>…</main></options>, the shape
            // LoadSettings and the handlers search for. ModsFolder and ModsInstalled are written
            // with whatever values settings holds at this point.
            OXML.LoadXml("<options></options>");
            OXML.DocumentElement.AppendChild(OXML.CreateElement("main"));

            OXML.DocumentElement.LastChild.AppendChild(OXML.CreateElement("param"));
            OXML.DocumentElement.LastChild.LastChild.Attributes.Append(OXML.CreateAttribute("type"));
            OXML.DocumentElement.LastChild.LastChild.Attributes["type"].InnerText = "gridPath";
            OXML.DocumentElement.LastChild.LastChild.InnerText = settings.GridDir;

            OXML.DocumentElement.LastChild.AppendChild(OXML.CreateElement("param"));
            OXML.DocumentElement.LastChild.LastChild.Attributes.Append(OXML.CreateAttribute("type"));
            OXML.DocumentElement.LastChild.LastChild.Attributes["type"].InnerText = "modsFolder";
            OXML.DocumentElement.LastChild.LastChild.InnerText = settings.ModsFolder;

            OXML.DocumentElement.LastChild.AppendChild(OXML.CreateElement("param"));
            OXML.DocumentElement.LastChild.LastChild.Attributes.Append(OXML.CreateAttribute("type"));
            OXML.DocumentElement.LastChild.LastChild.Attributes["type"].InnerText = "modsInstalled";
            OXML.DocumentElement.LastChild.LastChild.InnerText = Convert.ToString(settings.ModsInstalled);

            OXML.Save(SExmlFS);
            SExmlFS.Close();
        }
        /// <summary>
        /// Reopens the folder stored under "RF" if it still exists, adding it to the list through
        /// ReadInfo; a folder that is gone clears modFolder instead.
        /// </summary>
        private void RecentFile()
        {
            RDGMI = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Sample Developer\RDGMI");
            if (RDGMI.GetValue("RF") != null)
            {
                modFolder = (string)RDGMI.GetValue("RF");
                if (!Directory.Exists(modFolder))
                {
                    modFolder = "";
                }
                else
                {
                    ReadInfo();
                }
            }
            Registry.LocalMachine.Flush();
        }
        /// <summary>
        /// The checks run in order: the mods folder exists, it has subfolders, then the game folder
        /// exists. Only when all three pass is any mod read.
        /// </summary>
        private void LoadMods(string modsFolder)
        {
            if (!Directory.Exists(modsFolder))
            {
                MessageBox.Show("Could not find the location of your mods!"
                    + Environment.NewLine + "Please go into File -> Preferences and change the location!"
                    , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (Directory.GetDirectories(modsFolder).Length == 0)
            {
                MessageBox.Show("No mods found!"
                    + Environment.NewLine + "Please go into File -> Preferences and change the location!"
                    , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (!Directory.Exists(settings.GridDir))
                {
                    MessageBox.Show("Could not find the location of your Grid folder!"
                        + Environment.NewLine + "Please go into File -> Preferences and change the location!"
                        , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    string[] folders = Directory.GetDirectories(modsFolder);
                    for (int i = 0; i < folders.Length; i++)
                    {
                        string folder = folders[i];
                        if (!File.Exists(folder + "\\info.xml"))
                        {
                            // The error is shown when the subfolder without an info.xml is the
                            // last one GetDirectories returns.
                            if ((string)Directory.GetDirectories(modsFolder).GetValue(Directory.GetDirectories(modsFolder).Length - 1) == folder)
                            {
                                MessageBox.Show("No mods found!"
                                                + Environment.NewLine + "Please go into File -> Preferences and change the location!"
                                                , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                        else
                        {
                            // ReadInfo reads the info.xml under modFolder and then clears it, so
                            // the field must be set before every call.
                            modFolder = folder;
                            ReadInfo();
                            
                        }
                    }
                }
            }
        }
        /// <summary>
        /// On the chosen folder, checks for an info.xml and adds the folder as a mod. It then
        /// records the folder under "RF" so RecentFile can reopen it.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (folderBrowserDialog.ShowDialog() != DialogResult.Cancel)
            {
                if (!File.Exists(folderBrowserDialog.SelectedPath + "\\info.xml"))
                {
                    MessageBox.Show("Could not find info.xml in that folder!"
                                    + Environment.NewLine + folderBrowserDialog.SelectedPath
                                    , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    folderBrowserDialog.Dispose();
                }
                else
                {
                    modFolder = folderBrowserDialog.SelectedPath;
                    folderBrowserDialog.Dispose();

                    ReadInfo();
                    if (RDGMI.GetValue("RF") != null)
                    {
                        RDGMI.DeleteValue("RF");
                    }
                    RDGMI.SetValue("RF", modFolder);
                }
            }
        }
        /// <summary>
        /// Prefs starts with the current paths. Only an OK result applies the new ones, rewrites
        /// settings.xml and reloads the list from scratch.
        /// </summary>
        private void preferencesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Prefs prefs = new Prefs();

            prefs.GridDir = settings.GridDir;
            prefs.ModsFolder = settings.ModsFolder;

            if (prefs.ShowDialog() == DialogResult.OK)
            {
                // Both collections are cleared together so the mods list and the list rows stay
                // index-aligned when LoadMods refills them.
                mods.Clear();
                modListView.Items.Clear();
                ResetInfo();

                settings.GridDir =  prefs.GridDir;
                rdgPathTextBox.Text = settings.GridDir;
                settings.ModsFolder = prefs.ModsFolder;
                textBox1.Text = prefs.ModsFolder;

                // Only gridPath and modsFolder are updated; the modsInstalled count is left
                // unchanged.
                foreach (XmlElement node in OXML.DocumentElement.GetElementsByTagName("main")[0])
                {
                    if (node.Attributes["type"].InnerText == "gridPath")
                    {
                        node.InnerText = prefs.GridDir;
                    }
                    else if (node.Attributes["type"].InnerText == "modsFolder")
                    {
                        node.InnerText = prefs.ModsFolder;
                    }
                }

                OXML.Save(Application.StartupPath + "\\settings.xml");

                LoadMods(settings.ModsFolder);
            }
        }
        /// <summary>
        /// The button caption chooses between installing and uninstalling. modFolder is non-empty
        /// only after a row was selected, which is also what loaded IXML for that mod.
        /// </summary>
        private void installButton_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(settings.GridDir))
            {
                MessageBox.Show("Could not find Grid folder!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (modFolder == "")
            {
                MessageBox.Show("No mod is loaded!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                if (installButton.Text == "Install")
                {
                    Install(modFolder, "");
                    // The new state is stored in the Mod entry and in the info.xml "button"
                    // element, so ReadInfo shows the right icon and caption on the next run.
                    mods[modListView.SelectedIndices[0]].Button = "Uninstall";
                    foreach (XmlElement node in IXML.DocumentElement.SelectNodes("*"))
                    {
                        if (node.Attributes["type"].InnerText == "button")
                        {
                            node.InnerText = mods[modListView.SelectedIndices[0]].Button;
                        }
                    }
                    IXML.Save(modFolder + "\\info.xml");
                    installButton.Text = "Uninstall";
                    // Counts installed mods across runs. Uninstall uses it to tell when the last
                    // installed mod is removed.
                    settings.ModsInstalled += 1;
                    foreach (XmlElement node in OXML.DocumentElement.GetElementsByTagName("main")[0])
                    {
                        if (node.Attributes["type"].InnerText == "modsInstalled")
                        {
                            node.InnerText = Convert.ToString(settings.ModsInstalled);
                        }
                    }
                    OXML.Save(Application.StartupPath + "\\settings.xml");
                    // Image 0 is the tick; image 1 (used after uninstalling) is the cross,
                    // following the order of the image list.
                    modListView.Items[modListView.SelectedIndices[0]].ImageIndex = 0;
                    MessageBox.Show("Mod successfully installed!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    Uninstall(modFolder, "");
                    mods[modListView.SelectedIndices[0]].Button = "Install";
                    foreach (XmlElement node in IXML.DocumentElement.SelectNodes("*"))
                    {
                        if (node.Attributes["type"].InnerText == "button")
                        {
                            node.InnerText = mods[modListView.SelectedIndices[0]].Button;
                        }
                    }
                    IXML.Save(modFolder + "\\info.xml");
                    installButton.Text = "Install";
                    // The shared Backup folder is deleted only when this uninstall removes the
                    // last installed mod. For example, with 2 installed, the first uninstall
                    // leaves the count at 1 and keeps the backups; the next deletes the folder and
                    // leaves 0.
                    if (settings.ModsInstalled == 1)
                    {
                        Directory.Delete(Application.StartupPath + "\\Backup\\", true);
                    }
                    settings.ModsInstalled -= 1;
                    foreach (XmlElement node in OXML.DocumentElement.GetElementsByTagName("main")[0])
                    {
                        if (node.Attributes["type"].InnerText == "modsInstalled")
                        {
                            node.InnerText = Convert.ToString(settings.ModsInstalled);
                        }
                    }
                    OXML.Save(Application.StartupPath + "\\settings.xml");
                    modListView.Items[modListView.SelectedIndices[0]].ImageIndex = 1;
                    MessageBox.Show("Mod successfully uninstalled!", "Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        /// <summary>
        /// Copies the mod folder's files, except its own info.xml and preview.png, into the game
        /// folder, mirroring its subfolder layout, and backs up each game file it replaces. The
        /// top-level call passes "" as folderName so files land directly in GridDir.
        /// </summary>
        private void Install(string modDir, string folderName)
        {
            string[] files = Directory.GetFiles(modDir);
            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                // The mod's own info.xml and preview.png are not game files.
                if (folderName == "" && (fileName == "info.xml" || fileName == "preview.png"))
                {
                    continue;
                }
                // GridDir ends in a backslash, so appending a relative folder such as "data\cars"
                // gives a valid path. With folderName "", Path.Combine leaves the Backup root
                // unchanged.
                string destFile = Path.Combine(settings.GridDir + folderName, fileName);
                string destBackup = Path.Combine(Path.Combine(Application.StartupPath + "\\Backup\\", folderName), fileName);
                Directory.CreateDirectory(Path.Combine(Application.StartupPath + "\\Backup\\", folderName));
                if (!Directory.Exists(settings.GridDir + folderName))
                {
                    Directory.CreateDirectory(settings.GridDir + folderName);
                }
                // The read-only flag is cleared so File.Copy with overwrite can replace the file.
                if (File.Exists(destFile))
                {
                    FileInfo attributes = new FileInfo(destFile);
                    if (attributes.IsReadOnly)
                    {
                        attributes.IsReadOnly = false;
                    }
                    // An existing backup is kept, so if two mods replace the same file, the copy
                    // made first is the one preserved.
                    if (!File.Exists(destBackup))
                    {
                        File.Copy(destFile, destBackup);
                    }
                }
                File.Copy(file, destFile, true);                                
            }

            string[] folders = Directory.GetDirectories(modDir);

            foreach (string folder in folders)
            {
                // Subfolders recurse with their path relative to modFolder, cut at the platform's
                // separator, e.g. "C:\Mods\Cars\data\cars" becomes "data\cars", which is then
                // appended to GridDir and to the Backup folder.
                Install(folder, folder.Replace(modFolder + Path.DirectorySeparatorChar,""));
            }
        }
        /// <summary>
        /// Walks the mod folder in the same way as Install. It deletes each game file the mod also
        /// contains and restores the backed-up copy when one exists. Game files with no backup are
        /// simply removed.
        /// </summary>
        private void Uninstall(string modDir, string folderName)
        {
            string[] files = Directory.GetFiles(modDir);
            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                // The mod's own info.xml and preview.png are not game files.
                if (folderName == "" && (fileName == "info.xml" || fileName == "preview.png"))
                {
                    continue;
                }
                string destFile = Path.Combine(settings.GridDir + folderName, fileName);
                string destBackup = Path.Combine(Path.Combine(Application.StartupPath + "\\Backup\\", folderName), fileName);
                if (File.Exists(destFile))
                {
                    FileInfo attributes = new FileInfo(destFile);
                    if (attributes.IsReadOnly)
                    {
                        attributes.IsReadOnly = false;
                    }
                    File.Delete(destFile);
                    if (File.Exists(destBackup))
                    {
                        File.Copy(destBackup, destFile);
                    }
                }
            }

            string[] folders = Directory.GetDirectories(modDir);

            foreach (string folder in folders)
            {
                // The relative path works only while modFolder still holds the mod root, which
                // installButton_Click leaves set.
                Uninstall(folder, folder.Replace(modFolder + Path.DirectorySeparatorChar, ""));
            }
        }
        /// <summary>
        /// Copies the whole Backup tree back over the game folder, overwriting files and keeping
        /// subfolder layout. folderName is the path relative to Backup, "" for the top level.
        /// </summary>
        private void Backup(string folderName)
        {
            string[] files = Directory.GetFiles(Application.StartupPath + "\\Backup\\" + folderName);
            foreach (string file in files)
            {
                string fileName = Path.GetFileName(file);
                string destFile = Path.Combine(settings.GridDir + folderName, fileName);
                if (File.Exists(destFile))
                {
                    FileInfo attributes = new FileInfo(destFile);
                    if (attributes.IsReadOnly)
                    {
                        attributes.IsReadOnly = false;
                    }
                }
                File.Copy(file, destFile, true);
            }

            string[] folders = Directory.GetDirectories(Application.StartupPath + "\\Backup\\" + folderName);

            foreach (string folder in folders)
            {
                // Strips the Backup root so each level recurses with a relative path, e.g.
                // "<startup>\Backup\data\cars" becomes "data\cars".
                Backup(folder.Replace(Application.StartupPath + "\\Backup\\", ""));
            }
        }
        /// <summary>
        /// Appends one Mod and one three-column row together, keeping their indexes aligned. Fields
        /// absent from info.xml stay at their defaults, and row cells stay empty.
        /// </summary>
        private void ReadInfo()
        {
            mods.Add(new Mod());
            FileStream IXMLfs = new FileStream(modFolder + "\\info.xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            // A null resolver stops the XmlDocument from fetching external DTDs or entities
            // referenced by info.xml.
            IXML.XmlResolver = null;
            IXML.Load(IXMLfs);
            modListView.Items.Add(new ListViewItem(new string[] { "", "", "" }));
            mods[mods.Count - 1].ModFolder = modFolder;
            // Each child element is matched by its "type" attribute, and comments between them are
            // skipped; an element without one throws here.
            foreach (XmlElement node in IXML.DocumentElement.SelectNodes("*"))
            {
                if (node.Attributes["type"].InnerText == "name")
                {
                    mods[mods.Count - 1].Name = node.InnerText;
                    modListView.Items[modListView.Items.Count - 1].SubItems[0].Text = node.InnerText;
                }
                else if (node.Attributes["type"].InnerText == "author")
                {
                    mods[mods.Count - 1].Author = node.InnerText;
                    modListView.Items[modListView.Items.Count - 1].SubItems[1].Text = node.InnerText;
                }
                else if (node.Attributes["type"].InnerText == "version")
                {
                    mods[mods.Count - 1].Version = node.InnerText;
                    modListView.Items[modListView.Items.Count - 1].SubItems[2].Text = node.InnerText;
                }
                else if (node.Attributes["type"].InnerText == "date")
                {
                    mods[mods.Count - 1].Date = node.InnerText;
                }
                else if (node.Attributes["type"].InnerText == "description")
                {
                    mods[mods.Count - 1].Description = node.InnerText;
                }
                else if (node.Attributes["type"].InnerText == "button")
                {
                    mods[mods.Count - 1].Button = node.InnerText;
                    // The element stores the button caption for the next action, so "Install"
                    // means not installed (cross) and any other text means installed (tick).
                    if (node.InnerText == "Install")
                    {
                        modListView.Items[modListView.Items.Count - 1].ImageIndex = 1;
                    }
                    else
                    {
                        modListView.Items[modListView.Items.Count - 1].ImageIndex = 0;
                    }
                }
            }
            IXMLfs.Close();
            // Cleared so a later click cannot act on a mod read in the background; selecting a row
            // sets it again.
            modFolder = "";
        }
        /// <summary>
        /// Fires when the selection is cleared as well as when it is set; zero selected rows resets
        /// the panel.
        /// </summary>
        private void modListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (modListView.SelectedItems.Count == 0)
            {
                ResetInfo();
            }
            else
            {
                // Reloads this mod's info.xml into IXML so the install handler rewrites the right
                // file. Panel text comes from the cached Mod, not from the reloaded document.
                modFolder = mods[modListView.SelectedIndices[0]].ModFolder;
                FileStream IXMLfs = new FileStream(modFolder + "\\info.xml", FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                IXML.XmlResolver = null;
                IXML.Load(IXMLfs);
                IXMLfs.Close();
                modNameTextBox.Text = mods[modListView.SelectedIndices[0]].Name;
                modAuthorTextBox.Text = mods[modListView.SelectedIndices[0]].Author;
                modVerTextBox.Text = mods[modListView.SelectedIndices[0]].Version;
                modDescTextBox.Text = mods[modListView.SelectedIndices[0]].Description;
                installButton.Text = mods[modListView.SelectedIndices[0]].Button;
                if (File.Exists(modFolder + "\\preview.png"))
                {
                    pictureBox.ImageLocation = modFolder + "\\preview.png";
                }
            }
        }
        /// <summary>
        /// Clears the current mod, the loaded info.xml and the detail panel. The caption goes back
        /// to "Install", and the picture reverts to InitialImage, which the designer sets to null.
        /// </summary>
        private void ResetInfo()
        {
            modFolder = "";
            IXML = new XmlDocument();
            modNameTextBox.Text = "";
            modAuthorTextBox.Text = "";
            modVerTextBox.Text = "";
            modDescTextBox.Text = "";
            installButton.Text = "Install";
            pictureBox.Image = pictureBox.InitialImage;
        }
        
        /// <summary>
        /// Frees the designer's component container, which owns imageList, before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the designer layout. rdgPathTextBox, textBox1, infoLabel and the Open menu item
        /// are created hidden. The image list order (tick, cross, information, cog) is what the
        /// ImageIndex values 0–3 in the handlers and tab pages refer to.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.rdgPathLabel = new System.Windows.Forms.Label();
            this.rdgPathTextBox = new System.Windows.Forms.TextBox();
            this.installButton = new System.Windows.Forms.Button();
            this.modNameLabel = new System.Windows.Forms.Label();
            this.modNameTextBox = new System.Windows.Forms.TextBox();
            this.infoLabel = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.preferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.modAuthorLabel = new System.Windows.Forms.Label();
            this.modAuthorTextBox = new System.Windows.Forms.TextBox();
            this.modVerTextBox = new System.Windows.Forms.TextBox();
            this.modVerLabel = new System.Windows.Forms.Label();
            this.modListView = new System.Windows.Forms.ListView();
            this.nameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.authorColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.versionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.tabControl = new System.Windows.Forms.TabControl();
            this.infoTabPage = new System.Windows.Forms.TabPage();
            this.modDescTextBox = new System.Windows.Forms.TextBox();
            this.modDescLabel = new System.Windows.Forms.Label();
            this.optionsTabPage = new System.Windows.Forms.TabPage();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.menuStrip1.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.infoTabPage.SuspendLayout();
            this.optionsTabPage.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // rdgPathLabel
            // 
            this.rdgPathLabel.AutoSize = true;
            this.rdgPathLabel.Location = new System.Drawing.Point(119, 61);
            this.rdgPathLabel.Name = "rdgPathLabel";
            this.rdgPathLabel.Size = new System.Drawing.Size(56, 13);
            this.rdgPathLabel.TabIndex = 0;
            this.rdgPathLabel.Text = "RDG Path";
            this.rdgPathLabel.Visible = false;
            // 
            // rdgPathTextBox
            // 
            this.rdgPathTextBox.Location = new System.Drawing.Point(180, 58);
            this.rdgPathTextBox.Name = "rdgPathTextBox";
            this.rdgPathTextBox.Size = new System.Drawing.Size(206, 20);
            this.rdgPathTextBox.TabIndex = 1;
            this.rdgPathTextBox.Visible = false;
            // 
            // installButton
            // 
            this.installButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.installButton.Location = new System.Drawing.Point(3, 3);
            this.installButton.Name = "installButton";
            this.installButton.Size = new System.Drawing.Size(503, 23);
            this.installButton.TabIndex = 2;
            this.installButton.Text = "Install";
            this.installButton.UseVisualStyleBackColor = true;
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // modNameLabel
            // 
            this.modNameLabel.AutoSize = true;
            this.modNameLabel.Location = new System.Drawing.Point(6, 5);
            this.modNameLabel.Name = "modNameLabel";
            this.modNameLabel.Size = new System.Drawing.Size(35, 13);
            this.modNameLabel.TabIndex = 3;
            this.modNameLabel.Text = "Name";
            // 
            // modNameTextBox
            // 
            this.modNameTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modNameTextBox.Location = new System.Drawing.Point(61, 3);
            this.modNameTextBox.Name = "modNameTextBox";
            this.modNameTextBox.ReadOnly = true;
            this.modNameTextBox.Size = new System.Drawing.Size(442, 20);
            this.modNameTextBox.TabIndex = 4;
            // 
            // infoLabel
            // 
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new System.Drawing.Point(119, 87);
            this.infoLabel.Name = "infoLabel";
            this.infoLabel.Size = new System.Drawing.Size(147, 13);
            this.infoLabel.TabIndex = 5;
            this.infoLabel.Text = "RDG path has to end with a \\";
            this.infoLabel.Visible = false;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(794, 24);
            this.menuStrip1.TabIndex = 6;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.preferencesToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Visible = false;
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // preferencesToolStripMenuItem
            // 
            this.preferencesToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("preferencesToolStripMenuItem.Image")));
            this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
            this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.preferencesToolStripMenuItem.Text = "Preferences";
            this.preferencesToolStripMenuItem.Click += new System.EventHandler(this.preferencesToolStripMenuItem_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Select a mod folder:";
            // 
            // modAuthorLabel
            // 
            this.modAuthorLabel.AutoSize = true;
            this.modAuthorLabel.Location = new System.Drawing.Point(6, 23);
            this.modAuthorLabel.Name = "modAuthorLabel";
            this.modAuthorLabel.Size = new System.Drawing.Size(49, 13);
            this.modAuthorLabel.TabIndex = 7;
            this.modAuthorLabel.Text = "Author(s)";
            // 
            // modAuthorTextBox
            // 
            this.modAuthorTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modAuthorTextBox.Location = new System.Drawing.Point(61, 21);
            this.modAuthorTextBox.Name = "modAuthorTextBox";
            this.modAuthorTextBox.ReadOnly = true;
            this.modAuthorTextBox.Size = new System.Drawing.Size(442, 20);
            this.modAuthorTextBox.TabIndex = 8;
            // 
            // modVerTextBox
            // 
            this.modVerTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modVerTextBox.Location = new System.Drawing.Point(61, 40);
            this.modVerTextBox.Name = "modVerTextBox";
            this.modVerTextBox.ReadOnly = true;
            this.modVerTextBox.Size = new System.Drawing.Size(442, 20);
            this.modVerTextBox.TabIndex = 9;
            // 
            // modVerLabel
            // 
            this.modVerLabel.AutoSize = true;
            this.modVerLabel.Location = new System.Drawing.Point(6, 42);
            this.modVerLabel.Name = "modVerLabel";
            this.modVerLabel.Size = new System.Drawing.Size(42, 13);
            this.modVerLabel.TabIndex = 10;
            this.modVerLabel.Text = "Version";
            // 
            // modListView
            // 
            this.modListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.nameColumnHeader,
            this.authorColumnHeader,
            this.versionColumnHeader});
            this.modListView.FullRowSelect = true;
            this.modListView.HideSelection = false;
            this.modListView.Location = new System.Drawing.Point(0, 27);
            this.modListView.MultiSelect = false;
            this.modListView.Name = "modListView";
            this.modListView.Size = new System.Drawing.Size(794, 389);
            this.modListView.SmallImageList = this.imageList;
            this.modListView.TabIndex = 11;
            this.modListView.UseCompatibleStateImageBehavior = false;
            this.modListView.View = System.Windows.Forms.View.Details;
            this.modListView.SelectedIndexChanged += new System.EventHandler(this.modListView_SelectedIndexChanged);
            // 
            // nameColumnHeader
            // 
            this.nameColumnHeader.Text = "Name";
            this.nameColumnHeader.Width = 587;
            // 
            // authorColumnHeader
            // 
            this.authorColumnHeader.Text = "Author";
            this.authorColumnHeader.Width = 143;
            // 
            // versionColumnHeader
            // 
            this.versionColumnHeader.Text = "Version";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "tick.png");
            this.imageList.Images.SetKeyName(1, "cross.png");
            this.imageList.Images.SetKeyName(2, "information.png");
            this.imageList.Images.SetKeyName(3, "cog.png");
            // 
            // tabControl
            // 
            this.tabControl.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl.Controls.Add(this.infoTabPage);
            this.tabControl.Controls.Add(this.optionsTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.ImageList = this.imageList;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(517, 193);
            this.tabControl.TabIndex = 12;
            // 
            // infoTabPage
            // 
            this.infoTabPage.Controls.Add(this.modDescTextBox);
            this.infoTabPage.Controls.Add(this.modDescLabel);
            this.infoTabPage.Controls.Add(this.modVerLabel);
            this.infoTabPage.Controls.Add(this.modVerTextBox);
            this.infoTabPage.Controls.Add(this.modAuthorTextBox);
            this.infoTabPage.Controls.Add(this.modNameLabel);
            this.infoTabPage.Controls.Add(this.modAuthorLabel);
            this.infoTabPage.Controls.Add(this.modNameTextBox);
            this.infoTabPage.ImageIndex = 2;
            this.infoTabPage.Location = new System.Drawing.Point(4, 26);
            this.infoTabPage.Name = "infoTabPage";
            this.infoTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.infoTabPage.Size = new System.Drawing.Size(509, 163);
            this.infoTabPage.TabIndex = 0;
            this.infoTabPage.Text = "Information";
            this.infoTabPage.UseVisualStyleBackColor = true;
            // 
            // modDescTextBox
            // 
            this.modDescTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.modDescTextBox.Location = new System.Drawing.Point(9, 80);
            this.modDescTextBox.Multiline = true;
            this.modDescTextBox.Name = "modDescTextBox";
            this.modDescTextBox.ReadOnly = true;
            this.modDescTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.modDescTextBox.Size = new System.Drawing.Size(494, 81);
            this.modDescTextBox.TabIndex = 12;
            // 
            // modDescLabel
            // 
            this.modDescLabel.AutoSize = true;
            this.modDescLabel.Location = new System.Drawing.Point(6, 63);
            this.modDescLabel.Name = "modDescLabel";
            this.modDescLabel.Size = new System.Drawing.Size(60, 13);
            this.modDescLabel.TabIndex = 11;
            this.modDescLabel.Text = "Description";
            // 
            // optionsTabPage
            // 
            this.optionsTabPage.Controls.Add(this.textBox1);
            this.optionsTabPage.Controls.Add(this.installButton);
            this.optionsTabPage.Controls.Add(this.rdgPathTextBox);
            this.optionsTabPage.Controls.Add(this.rdgPathLabel);
            this.optionsTabPage.Controls.Add(this.infoLabel);
            this.optionsTabPage.ImageIndex = 3;
            this.optionsTabPage.Location = new System.Drawing.Point(4, 26);
            this.optionsTabPage.Name = "optionsTabPage";
            this.optionsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.optionsTabPage.Size = new System.Drawing.Size(509, 163);
            this.optionsTabPage.TabIndex = 1;
            this.optionsTabPage.Text = "Options";
            this.optionsTabPage.UseVisualStyleBackColor = true;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitContainer.Location = new System.Drawing.Point(0, 422);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tabControl);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pictureBox);
            this.splitContainer.Size = new System.Drawing.Size(794, 193);
            this.splitContainer.SplitterDistance = 517;
            this.splitContainer.TabIndex = 13;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(122, 104);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(264, 20);
            this.textBox1.TabIndex = 6;
            this.textBox1.Visible = false;
            // 
            // pictureBox
            // 
            this.pictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox.InitialImage = null;
            this.pictureBox.Location = new System.Drawing.Point(0, 0);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(273, 193);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox.TabIndex = 0;
            this.pictureBox.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 615);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.modListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Text = "Race Driver Grid Mod Manager";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.infoTabPage.ResumeLayout(false);
            this.infoTabPage.PerformLayout();
            this.optionsTabPage.ResumeLayout(false);
            this.optionsTabPage.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
