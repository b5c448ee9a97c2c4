/*
 * Lets the user pick up to four source folders and one target folder, turns them into robocopy
 * command lines, and runs those lines by feeding them to a cmd.exe process on standard input. On
 * load it reads a license end date from a base64 file, creating that file from an embedded
 * resource if it is absent. It then restores the saved paths and command text from
 * Datensicherung.txt and creates a VSS snapshot of C:\ exposed as drive B:. Saving writes that
 * text file in the same line order that loading reads it, so the two must stay in step. The
 * snapshot id and the VSS component are fields that live from Form1_Load until Form1_FormClosing
 * releases them.
 */
using Alphaleonis.Win32.Vss;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;

namespace Datensicherung
{

    public partial class Form1 : Form
    {
        /// <summary>
        /// Id of the snapshot made in Form1_Load; it stays Guid.Empty until AddToSnapshotSet runs,
        /// and FormClosing uses that to decide whether to clean up.
        /// </summary>
        private Guid snapshotId;
        /// <summary>
        /// Kept open from load to close so FormClosing can unexpose and delete the snapshot this
        /// instance created.
        /// </summary>
        private IVssBackupComponents vss;
        /// <summary>
        /// Filled by the parse in btnSichern_Click, which only assigns it when the parse succeeds.
        /// </summary>
        private DateTime datende;
        /// <summary>
        /// Decoded first line of the license file, expected as "dd.MM.yyyy".
        /// </summary>
        private string strende;


        private string PfadBereinigen(string pfad)
        {
            // Removes trailing backslashes so joined segments don't double the separator, e.g.
            // "D:\Daten\" becomes "D:\Daten".
            return pfad.TrimEnd('\\');
        }

        private string ZielUnterpfad(string pfad)
        {
            // Maps a source path to a subpath under the target by dropping the colon, e.g.
            // "C:\Daten" becomes "\C\Daten", so target "E:\Sich" yields "E:\Sich\C\Daten".
            return "\\" + pfad.Replace(":", "");
        }

        public Form1()
        {
            InitializeComponent();
        }

        private void btnPfad_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textBox1.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnPfad2_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textBox2.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnPfad3_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textBox3.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnPfad4_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textBox4.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnZiel_Click(object sender, EventArgs e)
        {
            using (var fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    textBoxSicherung.Text = fbd.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Each filled source box adds two lines: a copy into the mirrored path that keeps files
        /// deleted at the source, and a /MIR run into the same path plus "_spiegelung", which
        /// deletes target files no longer in the source. Empty boxes add nothing, and an empty
        /// target box leaves destinations starting with "\".
        /// </summary>
        private void btnGenerieren_Click(object sender, EventArgs e)
        {
            string cmder = "";

            if (!string.IsNullOrEmpty(textBox1.Text))
            {
                // Trace with source "C:\Daten" and target "E:\Sich\": robocopy "C:\Daten"
                // "E:\Sich\C\Daten" /E /XJ /COPY:DAT /R:0, where /XJ skips junctions and /R:0
                // disables retries.
                cmder = "robocopy \"" + PfadBereinigen(textBox1.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox1.Text))) + "\"" + @" /E /XJ /COPY:DAT /R:0";
                cmder += "\r\n";
                cmder += "robocopy \"" + PfadBereinigen(textBox1.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox1.Text)) + @"_spiegelung") + "\" /E /XJ /MIR /R:0";
                cmder += "\r\n";
            }
            if (!string.IsNullOrEmpty(textBox2.Text))
            {
                cmder += "robocopy \"" + PfadBereinigen(textBox2.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox2.Text))) + "\"" + @" /E /XJ /COPY:DAT /R:0";
                cmder += "\r\n";
                cmder += "robocopy \"" + PfadBereinigen(textBox2.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox2.Text)) + @"_spiegelung") + "\" /E /XJ /MIR /R:0";
                cmder += "\r\n";
            }
            if (!string.IsNullOrEmpty(textBox3.Text))
            {
                cmder += "robocopy \"" + PfadBereinigen(textBox3.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox3.Text))) + "\"" + @" /E /XJ /COPY:DAT /R:0";
                cmder += "\r\n";
                cmder += "robocopy \"" + PfadBereinigen(textBox3.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox3.Text)) + @"_spiegelung") + "\" /E /XJ /MIR /R:0";
                cmder += "\r\n";
            }
            if (!string.IsNullOrEmpty(textBox4.Text))
            {
                cmder += "robocopy \"" + PfadBereinigen(textBox4.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox4.Text))) + "\"" + @" /E /XJ /COPY:DAT /R:0";
                cmder += "\r\n";
                cmder += "robocopy \"" + PfadBereinigen(textBox4.Text) + "\" \"" + (PfadBereinigen(textBoxSicherung.Text) + PfadBereinigen(ZielUnterpfad(textBox4.Text)) + @"_spiegelung") + "\" /E /XJ /MIR /R:0";
                cmder += "\r\n";
            }
            textBoxCode.Text = cmder;
        }

        private void btnSpeichern_Click(object sender, EventArgs e)
        {

        }

        private void Form1_Load(object sender, EventArgs e)
        {


            // The file is seeded from the resource only when missing, so a license file written
            // later is not overwritten.
            Directory.CreateDirectory(Path.GetDirectoryName(Lizenz.LizenzDatei));
            if (!File.Exists(Lizenz.LizenzDatei))
            {
                using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Datensicherung.Lizenz.txt"))
                using (FileStream fs = File.Create(Lizenz.LizenzDatei))
                    stream.CopyTo(fs);
            }
            StreamReader sr = new StreamReader(Lizenz.LizenzDatei);
            // Only the first line is used; a line that is not base64 makes FromBase64String throw,
            // which ends the load before the VSS setup.
            byte[] datab64 = Convert.FromBase64String(sr.ReadLine());
            strende = Encoding.UTF8.GetString(datab64);
            sr.Close();




            // Seeds a one-line file so the reads below always find a file to open.
            if (!File.Exists(Application.StartupPath + @"\Datensicherung.txt"))
            {
                StreamWriter sw1 = new StreamWriter(Application.StartupPath + @"\Datensicherung.txt");
                sw1.WriteLine(@" ");
                sw1.Close();
            }

            // Frees drive B: from an earlier run's exposed snapshot before a new snapshot is
            // exposed under that letter below.
            AltesLaufwerkBEntfernen();
            StreamReader sr1 = new StreamReader(Application.StartupPath + @"\Datensicherung.txt");
            // Line order is four sources, then the target, then everything else as the command
            // block, which mirrors the order btnSichern_Click writes; ReadLine returns null past
            // the end, leaving those boxes empty.
            textBox1.Text = sr1.ReadLine();
            textBox2.Text = sr1.ReadLine();
            textBox3.Text = sr1.ReadLine();
            textBox4.Text = sr1.ReadLine();
            textBoxSicherung.Text = sr1.ReadLine();
            textBoxCode.Text = sr1.ReadToEnd();
            sr1.Close();
            // VSS needs this exact call order; the AppRollback context makes a persistent snapshot
            // of C:\, and exposing it as B: lets command lines read the frozen state of C: through
            // B:\.
            var factory = VssFactoryProvider.Default.GetVssFactory();
            vss = factory.CreateVssBackupComponents();
            vss.InitializeForBackup(null);
            vss.SetContext(VssSnapshotContext.AppRollback);
            vss.SetBackupState(false, true, VssBackupType.Full, false);
            vss.StartSnapshotSet();
            snapshotId = vss.AddToSnapshotSet(@"C:\", Guid.Empty);
            vss.PrepareForBackup();
            vss.DoSnapshotSet();
            vss.ExposeSnapshot(snapshotId, null, VssVolumeSnapshotAttributes.ExposedLocally, "B:");
        }

        private void btnSichern_Click(object sender, EventArgs e)
        {

            string format = "dd.MM.yyyy";
            // An unparsable date skips the check, and an end date equal to today still passes,
            // because only a date strictly before today blocks the backup.
            if (DateTime.TryParseExact(strende, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out datende))
            {
                DateTime heute = DateTime.Today;
                if (datende < heute)
                {
                    MessageBox.Show("Ihre Lizenz ist per " + datende.ToString() + " abgelaufen, sichern nicht möglich - kontaktieren sie den Hersteller!");

                    return;
                }

            }
            // Settings are saved before the commands run, in the order Form1_Load reads them back.
            StreamWriter sw = new StreamWriter(Application.StartupPath + @"\Datensicherung.txt");
            sw.WriteLine(textBox1.Text);
            sw.WriteLine(textBox2.Text);
            sw.WriteLine(textBox3.Text);
            sw.WriteLine(textBox4.Text);
            sw.WriteLine(textBoxSicherung.Text);
            sw.Write(textBoxCode.Text);
            sw.Close();

            // Each line of textBoxCode is typed into cmd's stdin; the method does not wait for
            // completion, and disposing the Process object at the end only releases the handle,
            // not the running cmd.
            using var process = Process.Start(new ProcessStartInfo
            {
                FileName = "cmd.exe",
                UseShellExecute = false,
                RedirectStandardInput = true
            });

            foreach (string command in textBoxCode.Lines)
            {
                process.StandardInput.WriteLine(command);
            }


            process.StandardInput.WriteLine("exit");
            // Closing stdin after "exit" ends the input, so cmd quits once the last command
            // finishes.
            process.StandardInput.Close();


        }

        private void btnVSS_Click(object sender, EventArgs e)
        {

        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a snapshot made by this instance is cleaned up: B: is unexposed, the snapshot
            // is force-deleted, and the component is disposed.
            if (vss != null && snapshotId != Guid.Empty)
            {
                vss.UnexposeSnapshot(snapshotId);
                vss.DeleteSnapshot(snapshotId, true);
                vss.Dispose();
            }
        }
        private void lizenzErneuernToolStripMenuItem_Click(object sender, EventArgs e)
        {

            // strende is not reread here, so a renewed license only takes effect at the next
            // Form1_Load.
            new Lizenz().ShowDialog();
        }

        private void AltesLaufwerkBEntfernen()
        {
            // Uses a separate short-lived component with context All so it sees snapshots from
            // earlier runs; matching ones are only unexposed, not deleted.
            using var vss = VssFactoryProvider.Default.GetVssFactory().CreateVssBackupComponents();
            vss.InitializeForBackup(null);
            vss.SetContext(VssSnapshotContext.All);

            foreach (var snap in vss.QuerySnapshots())
            {
                if (snap.ExposedName == @"B:\")
                {
                    vss.UnexposeSnapshot(snap.SnapshotId);
                }
            }
        }
    }
}
