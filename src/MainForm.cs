/*
 * Runs a startup splash that loads a settings file, checks a stored product key against this
 * machine, decrypts embedded assemblies into memory and serves them to the runtime when it cannot
 * find them. DoWork drives the sequence once the form is shown: LoadClam, CreateAppDirectories,
 * CreateTempFiles, SyncUIWithClam, SecurityChecks, then DoDecrypt, moving the progress bar after
 * each step. The order matters: the temp key files must exist before SecurityChecks can open the
 * activation dialog, and the productkey2 that SecurityChecks sets is the key DoDecrypt uses.
 * Decrypted bytes land in the dependencies dictionary, which the AssemblyResolve handler reads by
 * an MD5 name key, and an exception escaping any step ends the process.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;


namespace ClamClient
{
    public class MainForm : Form 
    {
        #region fields
        /// <summary>
        /// Decrypted assembly images, keyed by the id read from the settings file.
        /// CurrentDomain_AssemblyResolve looks up the uppercase MD5 hex of "Name.dll", so an id
        /// must take that form to be found.
        /// </summary>
        private Dictionary<string, byte[]> dependencies;
        private ClamWebsite.Classes.XMLSettings clam;
        /// <summary>
        /// Key set by SecurityChecks and passed by DoDecrypt to TripleDes.Decrypt for each
        /// dependency. It is assigned only on the path where the stored product key passes every
        /// check.
        /// </summary>
        private string productkey2;
        private FreeProductKeyForm obtainproductkeywindow;
        private BackgroundWorker decbgworker = new BackgroundWorker();
        /// <summary>
        /// Derived in LoadClam from the content id and fed to FingerPrint.Value wherever the
        /// machine fingerprint is hashed.
        /// </summary>
        private string salt;
        /// <summary>
        /// Full width of the bar, captured in MainForm_Shown. The Progress setter scales against
        /// it.
        /// </summary>
        private int progresspanelmaxwidth;
        private double progress;
        private string progresstext;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label ProgramNameLabel;
        private System.Windows.Forms.Label ProgressLabel;
        private System.Windows.Forms.Panel ProgressPanel;
        private System.Windows.Forms.Panel panel4;
        #endregion
        #region properties
        public int ContentId { get { return this.clam.GetSetting("meta/id", -1); } private set { } }
        public decimal ContentVersion { get { return this.clam.GetSetting("meta/version", -1m); } private set { } }
        /// <summary>
        /// Clamps the value to 0..1, then resizes the bar on the UI thread through Invoke, which
        /// blocks the caller until the resize is done. With a max width of 109, a value of 0.5
        /// gives 54 pixels because the cast truncates 54.5, and a value of 1.3 is stored as 1.
        /// </summary>
        private double Progress
        {
            get { return this.progress; }
            set
            {
                if (value < 0) value = 0;
                if (value > 1) value = 1;
                this.progress = value;
                this.Invoke(new Action(() => { ProgressPanel.Width = (int)(this.progress * this.progresspanelmaxwidth); }));
            }
        }
        private string ProgressText  {
            get { return this.progresstext;}
            set { this.progresstext = value; this.Invoke(new Action(() => { ProgressLabel.Text = this.progresstext; })); }
        }
        #endregion
        #region constructor
        public MainForm()
        {
            // setup background for security checks and decrypting
            this.decbgworker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.decbgworker_DoWork);
            // The worker handlers are wired before InitializeComponent. They run only when
            // StartDecrypt calls RunWorkerAsync.
            this.decbgworker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.decbgworker_RunWorkerCompleted);

            // create dependencies list
            this.dependencies = new Dictionary<string, byte[]>();

            // end setup, let's enjoy our day.
            InitializeComponent();
        }
        #endregion

        #region application logic
        /// <summary>
        /// Progress is cumulative: 0.15 + 0.1 + 0.25 leaves the bar at 0.5 before SecurityChecks.
        /// Its five 0.05 steps bring a fully checked key to 0.75, and DoDecrypt spreads out the
        /// rest. Called from MainForm_Shown on the UI thread, so the form handles no input until
        /// this returns.
        /// </summary>
        private void DoWork()
        {
            this.Progress = 0;
            try
            {
                this.ProgressText = "Loading application";
                this.LoadClam();
                this.Progress += (0.15);

                this.ProgressText = "Checking directories";
                this.CreateAppDirectories();
                this.Progress += (0.1);

                this.ProgressText = "Unpacking information";
                this.CreateTempFiles();
                this.Progress += (0.25);

                this.ProgressText = "Updating UI";
                this.SyncUIWithClam();

                this.ProgressText = "Working";
                this.SecurityChecks();

                // Hooked before DoDecrypt fills the dictionary, so that later loads of missing
                // assemblies can be served from memory. The handler stays registered after the
                // form hides.
                AppDomain.CurrentDomain.AssemblyResolve += this.CurrentDomain_AssemblyResolve;
                this.DoDecrypt();
                
            }
            catch(Exception ex)
            {
                // An exception from a step arrives here carrying the user-facing text that step
                // built. The message is shown, then the process exits with code 1.
                MessageBox.Show(ex.Message, "The application cannot start");
                Environment.Exit(1);
            }
            this.Hide();
        }

        /// <summary>
        /// Appends each hash byte as an unpadded decimal number with no separator, so bytes 10 and
        /// 5 give "105". The 20-byte digest therefore yields 20 to 60 digits. Stored fingerprint
        /// hashes are compared against this exact form, so changing the formatting breaks the match
        /// in SecurityChecks.
        /// </summary>
        private string GetSHA1HashData(string data)
        {
            //create new instance of sha1
            SHA1 sha1 = SHA1.Create();

            //convert the input text to array of bytes
            byte[] hashData = sha1.ComputeHash(Encoding.UTF8.GetBytes(data));

            //create new instance of StringBuilder to save hashed data
            StringBuilder returnValue = new StringBuilder();

            //loop for each byte and add it to StringBuilder
            for (int i = 0; i < hashData.Length; i++)
            {
                returnValue.Append(hashData[i].ToString());
            }

            // return the decimal values of the bytes as one string
            return returnValue.ToString();

        }

        /// <summary>
        /// Hashes the ASCII bytes of the input, so any non-ASCII character becomes '?' before
        /// hashing. Each byte is written as two uppercase hex digits, giving a 32-character string
        /// used as the dependency lookup key.
        /// </summary>
        public string GetMD5HashData(string input)
        {
            // Create a new instance of the MD5CryptoServiceProvider object.
            MD5 md5Hasher = MD5.Create();

            // Convert the input string to a byte array and compute the hash.
            byte[] data = md5Hasher.ComputeHash(Encoding.ASCII.GetBytes(input));

            // Create a new Stringbuilder to hold the result.
            StringBuilder sBuilder = new StringBuilder();

            // Loop through the hash and format each byte as a hexadecimal string.
            for (int i = 0; i < data.Length; i++)
            {
                sBuilder.Append(data[i].ToString("X2"));
            }

            // Return the MD5 hash.
            return sBuilder.ToString();
        }

        /// <summary>
        /// Walks four gates in order: the key file is present, it is readable and parses, it has
        /// not expired, and its fingerprint matches. A missing, expired or mismatched key opens the
        /// activation dialog; the method throws if no new key is obtained and returns early if one
        /// is. Only when all four gates pass does it derive productkey2.
        /// </summary>
        private void SecurityChecks()
        {
            if (!File.Exists(ClamClientInfo.Storage.ProductKeyPath))
            {
                if (!this.ObtainProductKey())
                {
                    throw new Exception("You must get a free product key to use this application.\n\nTip: Run the app again and follow the instructions to get a free key.");
                }
                return;
            }
            this.Progress += 0.05;

            // read file content
            string pk = "";
            try
            {
                pk = File.ReadAllText(ClamClientInfo.Storage.ProductKeyPath);
            }
            catch (Exception ex)
            {
                throw new Exception("The file '"+ClamClientInfo.Storage.ProductKeyPath +"' could not be read (although does exist).\r\n"+
                    "Details: "+ex.Message+"\r\n\r\n"+
                    "Tip: Try restarting the application, if that fails, delete the file that cannot be read (this will mean obtaining another free product key) and restart the application.");
            }
            this.Progress += 0.05;
            // parse file content to product key
            VirtualClam.ProductKey prodkey = new VirtualClam.ProductKey();
            try
            {
                prodkey.Value = pk;
            }
            catch(Exception ex)
            {
                throw new Exception("An error occurred when reading the product key: "+ex.Message 
                    + "\r\n\r\n" + "Tip: Delete the file '"+ClamClientInfo.Storage.ProductKeyPath+"' and restart the application to obtain a new product key.");
            }
            this.Progress += 0.05;

            // DateExpired is compared directly with the current UTC tick count, so it must be
            // stored in ticks. Passing true tells the dialog that the old key expired.
            if (DateTime.UtcNow.Ticks > prodkey.DateExpired)
            {
                if (!this.ObtainProductKey(true))
                {
                    throw new Exception("You must get a free product key to use this application.\n\nTip: Run the app again and follow the instructions to get a free key.");
                }
                return;
            }
            this.Progress += 0.05;

            // fphash is the single SHA-1 of the salted fingerprint. The key stores the hash of
            // that hash, so the comparison hashes fphash again, while fphash itself later serves
            // as a decryption key.
            string fphash = this.GetSHA1HashData(FingerPrint.Value(this.salt));
            if (prodkey.FingerPrintHash != this.GetSHA1HashData(fphash))
            {
                MessageBox.Show("Your product key is valid, however is meant for another computer (or something has changed on your pc).\nPlease obtain a new one for this PC (they are free).", "The application cannot start");
                if (!this.ObtainProductKey())
                {
                    throw new Exception("You must get a free product key to use this application.\n\nTip: Run the app again and follow the instructions to get a free key.");
                }
                return;
            }
            this.Progress += 0.05;
            // fphash, valid - can now decrypt
            string rsakey2 = this.clam.GetSetting("sign/p", "");
            
            if (rsakey2 == "")
            {
                throw new Exception("Could not read required security files.\n\nTip: Try reinstalling the program.");
            }
            // Two layers are peeled: the key's K field is decrypted with fphash, and that result
            // is decrypted with the sign/p setting.
            this.productkey2 = TripleDes.Decrypt(TripleDes.Decrypt(prodkey.K, fphash, true), rsakey2, true);
           
        }

        private void StartDecrypt()
        {
            this.decbgworker.RunWorkerAsync();
        }

        /// <summary>
        /// Counts entries dep_1, dep_2 and so on until the first missing id, so a gap in the
        /// numbering hides every later entry. The rest of the bar, less 0.1 held back for cleanup,
        /// is split evenly. At 0.75 with three entries, each entry adds 0.05 and the bar reaches
        /// 0.9 before the final 0.1. With no entries the division gives infinity, but the loop
        /// never runs.
        /// </summary>
        private void DoDecrypt() // used by bg worker
        {
            int i = 0;
            while (true)
            {
                if (this.clam.GetSetting("items/secondary/dep_" + (i + 1) + "/id", string.Empty) == string.Empty) break;
                i++;
            }

            // increment value is the total amount to increment divided by the count of items
            double increment = (1 - this.Progress - 0.1)/i;
            for (int j = 0; j < i; j++)
            {
                string val = this.clam.GetSetting("items/secondary/dep_" + (j + 1) + "/value", string.Empty);
                string id = this.clam.GetSetting("items/secondary/dep_" + (j + 1) + "/id", string.Empty);
                if (val == string.Empty || id == string.Empty) break;
                try
                {
                    // Each value is decrypted to Base64 text and decoded to raw assembly bytes. A
                    // bad value, or a repeated id that Dictionary.Add rejects, shows a message and
                    // skips that entry without moving the bar.
                    this.dependencies.Add(id, Convert.FromBase64String(TripleDes.Decrypt(val, this.productkey2, true)));
                    this.Progress += increment;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
                
            }
            this.ProgressText = "Clearing temporary information";
            // The temp key files are no longer needed once decryption ends.
            this.DeleteTempFiles();
            this.Progress += 0.1;
        }

        /// <summary>
        /// Consumes two hex digits at a time and turns each pair into one character, so "4142"
        /// becomes "AB". An odd-length input throws on its last lone digit.
        /// </summary>
        public string HexToString(string hex)
        {
            var sb = new StringBuilder();

            while (hex.Length > 0)
            {
                sb.Append(Convert.ToChar(Convert.ToUInt32(hex.Substring(0, 2), 16)).ToString());
                hex = hex.Substring(2, hex.Length - 2);               
            }
            return sb.ToString();
        }

        /// <summary>
        /// Encrypts the fingerprint hash with the public key from the temp file written by
        /// CreateTempFiles. Both the plain and encrypted forms go to a modal dialog, and the result
        /// is whatever the dialog reports in gotnewproductkey after it closes. Both meta values are
        /// checked against -1, the same value passed as their fallback.
        /// </summary>
        private bool ObtainProductKey(bool expired = false)
        {
            int contentid = this.clam.GetSetting("meta/id", -1);
            decimal contentversion = this.clam.GetSetting("meta/version", -1m);
            string name = this.clam.GetSetting("meta/name", "LanveTo product");
            if(contentid == -1 || contentversion == -1)
            {
                throw new Exception("Could not read information required to start the program.\r\n\r\nTip: Try reinstalling the application.");
            }
            // the response to the GetSkey is rsa encrypted, this is the pub key
            ClamWebsite.Classes.RSAEncryptionLib.RSAEncryption rsa;
            rsa = new ClamWebsite.Classes.RSAEncryptionLib.RSAEncryption();
            // load the rsa pub key
            rsa.LoadPublicFromXml(ClamClientInfo.Storage.Temp.FPRSA);
            // get finger print
            string fphash;
            fphash = this.GetSHA1HashData(FingerPrint.Value(this.salt));
            string encfphash = this.ByteArrayToHexString(rsa.PublicEncryption(Encoding.UTF8.GetBytes(fphash)));
            //get product key
            this.obtainproductkeywindow = new FreeProductKeyForm(contentid, contentversion, encfphash, fphash, expired);
            this.obtainproductkeywindow.Text = name + " - Free activation required";
            this.obtainproductkeywindow.ShowDialog();
            return this.obtainproductkeywindow.gotnewproductkey;
        }

        /// <summary>
        /// BitConverter gives "0A-FF", and removing the dashes leaves "0AFF".
        /// </summary>
        private string ByteArrayToHexString(byte[] bytearray)
        {
            string returnValue = BitConverter.ToString(bytearray);
            return returnValue.Replace("-", "");
        }

        /// <summary>
        /// Publishes the content id on the static ClamClientInfo.Storage, so other code reading it
        /// there depends on this running first.
        /// </summary>
        private void LoadClam()
        {
            string filename = Path.GetFullPath(ClamClientInfo.Storage.ClamFilename);
            if(!File.Exists(filename))
            {
                throw new Exception("The file '"+filename+"' could not be found, the application cannot start - sorry about that.\r\n\r\n" + "Tip: Try reinstalling the application");
            }
            this.clam = new ClamWebsite.Classes.XMLSettings(filename);
            ClamClientInfo.Storage.ContentId = this.clam.GetSetting("meta/id", -1);
            if(ClamClientInfo.Storage.ContentId == -1)
            {
                throw new Exception("The application could not find the content id inside the cl.am file.\r\n\r\n" + "Tip: Try reinstalling the application.");
            }
            // Three nested seeded Random instances make the salt depend only on the content id.
            // The same id yields the same salt as long as the seeded Random sequence stays the
            // same.
            this.salt = (new Random(new Random(new Random(ClamClientInfo.Storage.ContentId + 24).Next()).Next())).Next().ToString();
        }

        private void SyncUIWithClam()
        {
            this.ProgramNameLabel.Text = this.clam.GetSetting("meta/name", "Please wait");
        }
        
        /// <summary>
        /// The Exists check only skips directories already present. Any failure is rewrapped with
        /// the user-facing message that DoWork shows.
        /// </summary>
        private void CreateAppDirectories()
        {
            string[] directories = new string[] { ClamClientInfo.Storage.SettingsRoot, ClamClientInfo.Storage.Temp.TempRoot };
            try
            {
                foreach(string dir in directories)
                {
                    if(!Directory.Exists(dir))
                    {
                        Directory.CreateDirectory(dir);
                    }
                }
            }
            catch(Exception ex)
            {
                throw new Exception("The application could not create the required directories.\n\nDetails: "+ex.Message);
            }
        }

        /// <summary>
        /// Both key settings are written to fixed temp paths. ObtainProductKey reads the FPRSA
        /// file, so this must run before SecurityChecks.
        /// </summary>
        private void CreateTempFiles()
        {
            string rsa = this.clam.GetSetting("sign/p", "");
            string fprsa = this.clam.GetSetting("enc/p", "");

            if(rsa == "" || fprsa == "")
            {
                throw new Exception("The application could not load the required security files.\r\n\r\n" + "Tip: Try reinstalling the application.");
            }
            try
            {
                File.WriteAllText(ClamClientInfo.Storage.Temp.RSA, rsa);
                File.WriteAllText(ClamClientInfo.Storage.Temp.FPRSA, fprsa);
            }
            catch (Exception ex)
            {
                throw new Exception("The required temporary files could not be unpacked.\r\n" + "Details: " + ex.Message + "\r\n\r\nTip: Try reinstalling the application");
            }
        }

        /// <summary>
        /// Empties the temp root but keeps the folder itself. Every error, including a missing
        /// folder, is swallowed, so this can run from both DoDecrypt and form closing without
        /// failing.
        /// </summary>
        private void DeleteTempFiles()
        {
            try
            {
                DirectoryInfo di = new DirectoryInfo(ClamClientInfo.Storage.Temp.TempRoot);
                foreach (FileInfo file in di.GetFiles())
                {
                    try { file.Delete(); }
                    catch { }
                }
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    try
                    {
                        dir.Delete(true);
                    }
                    catch { }
                }
            }
            catch { }
        }

        #endregion
        #region event hooks
        /// <summary>
        /// Returning null tells the runtime this handler has no match, so the normal load failure
        /// follows. Assembly.Load on a byte array loads the assembly from memory, with no file on
        /// disk.
        /// </summary>
        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string an = (new AssemblyName(args.Name)).Name+".dll";
            string key = this.GetMD5HashData(an);
            if (!this.dependencies.ContainsKey(key)) return null;
            return Assembly.Load(this.dependencies[key]);
        }

        private void decbgworker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.DoDecrypt();
        }

        /// <summary>
        /// Runs on the UI thread after the worker finishes and forces the bar full, whatever
        /// rounding the increments left.
        /// </summary>
        private void decbgworker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.ProgressText = "Done";
            this.Progress = 1;
            this.Hide(); // try not to confuse users
        }

        private void MainForm_Initialized(object sender, EventArgs e)
        {
            this.DoWork();
        }

        private void MainForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DeleteTempFiles();

        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.Hide();
        }
        #endregion

        /// <summary>
        /// The width must be captured before the first Progress assignment, because the setter
        /// scales by it. Setting 0 then collapses the bar over the same-sized grey track before it
        /// is made visible.
        /// </summary>
        private void MainForm_Shown(object sender, EventArgs e)
        {
           // save max width of progress panel
            this.progresspanelmaxwidth = this.ProgressPanel.Width;
            // fix storge bug
            this.Progress = 0;
            ProgressPanel.Visible = true;
            // start processing dependencies
            this.DoWork();
            
        }

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only Shown is hooked here, so startup begins once the form first appears. The grey
        /// panel4 and the ProgressPanel share position and size, forming the track and its fill.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ProgramNameLabel = new System.Windows.Forms.Label();
            this.ProgressLabel = new System.Windows.Forms.Label();
            this.ProgressPanel = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ProgressPanel);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.ProgressLabel);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(414, 206);
            this.panel1.TabIndex = 0;
            this.panel1.UseWaitCursor = true;
            // 
            // panel2
            // 
            this.panel2.BackgroundImage = ClamDependencyLoader.Properties.Resources.LanveToEntireLogo_370_91;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.Location = new System.Drawing.Point(260, 114);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(105, 26);
            this.panel2.TabIndex = 7;
            this.panel2.UseWaitCursor = true;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Controls.Add(this.ProgramNameLabel);
            this.panel3.ForeColor = System.Drawing.Color.White;
            this.panel3.Location = new System.Drawing.Point(0, 143);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(415, 63);
            this.panel3.TabIndex = 6;
            this.panel3.UseWaitCursor = true;
            // 
            // ProgramNameLabel
            // 
            this.ProgramNameLabel.AutoSize = true;
            this.ProgramNameLabel.Font = new System.Drawing.Font("Segoe UI Light", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProgramNameLabel.Location = new System.Drawing.Point(3, 10);
            this.ProgramNameLabel.Name = "ProgramNameLabel";
            this.ProgramNameLabel.Size = new System.Drawing.Size(125, 37);
            this.ProgramNameLabel.TabIndex = 0;
            this.ProgramNameLabel.Text = "Loading...";
            this.ProgramNameLabel.UseWaitCursor = true;
            // 
            // ProgressLabel
            // 
            this.ProgressLabel.AutoSize = true;
            this.ProgressLabel.BackColor = System.Drawing.Color.Transparent;
            this.ProgressLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(122)))), ((int)(((byte)(122)))));
            this.ProgressLabel.Location = new System.Drawing.Point(9, 27);
            this.ProgressLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.ProgressLabel.Name = "ProgressLabel";
            this.ProgressLabel.Size = new System.Drawing.Size(49, 13);
            this.ProgressLabel.TabIndex = 5;
            this.ProgressLabel.Text = "Loading";
            this.ProgressLabel.UseWaitCursor = true;
            // 
            // ProgressPanel
            // 
            this.ProgressPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(51)))), ((int)(((byte)(171)))));
            this.ProgressPanel.Location = new System.Drawing.Point(12, 12);
            this.ProgressPanel.Margin = new System.Windows.Forms.Padding(0);
            this.ProgressPanel.Name = "ProgressPanel";
            this.ProgressPanel.Size = new System.Drawing.Size(109, 12);
            this.ProgressPanel.TabIndex = 8;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel4.Location = new System.Drawing.Point(12, 12);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(109, 12);
            this.panel4.TabIndex = 9;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(414, 206);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MainForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading | LanveTo";
            this.UseWaitCursor = true;
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
