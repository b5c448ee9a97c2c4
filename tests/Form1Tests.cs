/*
 * Drives Form1 and its licence dialog through their real controls: each test shows Form1 so Load
 * runs, finds controls by name and clicks buttons. A click that opens a modal dialog does not
 * return until that dialog closes, so a timer acting inside the dialog's message loop finds the
 * dialog and works it. The tests share files on disk: Datensicherung.txt, Lizenz.LizenzDatei and
 * the VSS stub's snapshot list. The start test sets these up and checks how Load and Close treat
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Alphaleonis.Win32.Vss;
using Datensicherung;
using Xunit;

public class Form1Tests
{
    /// <summary>
    /// Load fills the four source boxes and the target box from the first five lines and fills the
    /// code box from the rest, as the start test checks.
    /// </summary>
    private static readonly string DatensicherungTxt = Path.Combine(Application.StartupPath, "Datensicherung.txt");

    // Öffnet Form1 wie Program.Main (Load läuft beim Anzeigen) und schließt es danach wieder.
    private static void MitFenster(Action<Form> aktion)
    {
        var form = new Form1();
        form.Show();
        try
        {
            aktion(form);
        }
        finally
        {
            // Runs even when the action throws, so Form1's closing work, such as removing the
            // snapshot it exposed, always happens.
            form.Close();
        }
    }

    private static T Feld<T>(Form form, string name) where T : Control
    {
        // Searches nested containers too; Single throws unless exactly one control has the name.
        return (T)form.Controls.Find(name, true).Single();
    }

    // Klickt und bedient den modalen Dialog, den der Klick öffnet, über einen Timer.
    private static void ImDialog(Action klick, Action<Form> aktion)
    {
        // Ticks fire on the UI thread while the dialog's message loop runs inside klick. Stopping
        // at the first modal form found makes aktion run once.
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // LastOrDefault takes the newest modal form, so a message box opened from the licence
            // dialog wins over that dialog.
            var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (dialog != null)
            {
                timer.Stop();
                aktion(dialog);
            }
        };
        timer.Start();
        klick();
        // If the click opened no modal form, aktion never ran, and Meldung then returns null.
        timer.Stop();
    }

    // Der Text einer MessageBox steht unter Mono im Feld msgbox_text ihres Fensters.
    private static string Meldung(Action klick)
    {
        string meldung = null;
        ImDialog(klick, box =>
        {
            // If the field is not there, GetField gives null and GetValue throws
            // NullReferenceException.
            meldung = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            box.Close();
        });
        return meldung;
    }

    private static IVssBackupComponents Vss()
    {
        // Each call gives a new object, but all of them read and write the stub's one snapshot
        // file.
        return VssFactoryProvider.Default.GetVssFactory().CreateVssBackupComponents();
    }

    [Fact]
    public void Start_FuelltFelderErstelltLizenzUndStelltSchattenkopieAlsBBereit()
    {
        // Written before the window opens, because Load reads it.
        File.WriteAllLines(DatensicherungTxt, new[] { @"C:\Eins", @"C:\Zwei", @"C:\Drei", @"C:\Vier", @"E:\Sicherung", "robocopy a b", "robocopy c d" });
        // With no licence file present, Load must write one from the embedded resource
        // Datensicherung.Lizenz.txt, which is compared below.
        File.Delete(Lizenz.LizenzDatei);
        // An older snapshot already holds B:, so Form1 has to free that letter before exposing its
        // own. After Close, the older snapshot must remain but be unexposed, while the new one is
        // gone.
        var alt = Vss();
        alt.StartSnapshotSet();
        Guid altId = alt.AddToSnapshotSet(@"C:\", Guid.Empty);
        alt.DoSnapshotSet();
        alt.ExposeSnapshot(altId, null, VssVolumeSnapshotAttributes.ExposedLocally, "B:");
        Guid neuId = Guid.Empty;

        MitFenster(form =>
        {
            Assert.Equal(@"C:\Eins", Feld<TextBox>(form, "textBox1").Text);
            Assert.Equal(@"C:\Zwei", Feld<TextBox>(form, "textBox2").Text);
            Assert.Equal(@"C:\Drei", Feld<TextBox>(form, "textBox3").Text);
            Assert.Equal(@"C:\Vier", Feld<TextBox>(form, "textBox4").Text);
            Assert.Equal(@"E:\Sicherung", Feld<TextBox>(form, "textBoxSicherung").Text);
            Assert.Equal(new[] { "robocopy a b", "robocopy c d", "" }, Feld<TextBox>(form, "textBoxCode").Lines);
            using (var ressource = new StreamReader(typeof(Form1).Assembly.GetManifestResourceStream("Datensicherung.Lizenz.txt")))
            {
                Assert.Equal(ressource.ReadToEnd(), File.ReadAllText(Lizenz.LizenzDatei));
            }
            // The stub stores B: as B:\. A new id shows that Form1 made its own snapshot and did
            // not reuse the old one.
            var bereit = Vss().QuerySnapshots().Single(s => s.ExposedName == @"B:\");
            Assert.NotEqual(altId, bereit.SnapshotId);
            neuId = bereit.SnapshotId;
        });

        var snaps = Vss().QuerySnapshots().ToList();
        Assert.DoesNotContain(snaps, s => s.SnapshotId == neuId);
        Assert.Equal("", snaps.Single(s => s.SnapshotId == altId).ExposedName);
        // Removes the older snapshot so that it does not stay in the stub's file for later runs.
        alt.DeleteSnapshot(altId, true);
    }

    [Fact]
    public void PfadWaehlen_FuelltDasFeldNebenDemKnopf()
    {
        MitFenster(form =>
        {
            foreach (var paar in new[] { ("btnPfad", "textBox1"), ("btnPfad2", "textBox2"), ("btnPfad3", "textBox3"), ("btnPfad4", "textBox4"), ("btnZiel", "textBoxSicherung") })
            {
                var feld = Feld<TextBox>(form, paar.Item2);
                // Cleared first, so the assertion reflects the dialog's choice and not a leftover
                // value.
                feld.Text = "";
                ImDialog(Feld<Button>(form, paar.Item1).PerformClick, dialog =>
                {
                    var baum = dialog.Controls.OfType<TreeView>().Single();
                    // Expects a Personal node under the tree's first root; choosing it and
                    // pressing OK must put the Personal folder path into the box.
                    baum.SelectedNode = baum.Nodes[0].Nodes.Cast<TreeNode>().Single(n => n.Text == "Personal");
                    dialog.Controls.OfType<Button>().Single(b => b.Text == "OK").PerformClick();
                });
                Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.Personal), feld.Text);
            }
        });
    }

    [Fact]
    public void Generieren_SchreibtKopieUndSpiegelungJeQuellpfad()
    {
        MitFenster(form =>
        {
            Feld<TextBox>(form, "textBox1").Text = @"C:\Daten";
            Feld<TextBox>(form, "textBox2").Text = "";
            Feld<TextBox>(form, "textBox3").Text = @"D:\Bilder\";
            Feld<TextBox>(form, "textBox4").Text = "";
            Feld<TextBox>(form, "textBoxSicherung").Text = @"E:\Sicherung\";

            // Empty boxes give no lines, and trailing backslashes are dropped. For example,
            // D:\Bilder\ with target E:\Sicherung\ yields a copy to E:\Sicherung\D\Bilder and a
            // mirror to E:\Sicherung\D\Bilder_spiegelung, with the drive letter turned into a
            // folder.
            Feld<Button>(form, "btnGenerieren").PerformClick();

            Assert.Equal(
                "robocopy \"C:\\Daten\" \"E:\\Sicherung\\C\\Daten\" /E /XJ /COPY:DAT /R:0\r\n" +
                "robocopy \"C:\\Daten\" \"E:\\Sicherung\\C\\Daten_spiegelung\" /E /XJ /MIR /R:0\r\n" +
                "robocopy \"D:\\Bilder\" \"E:\\Sicherung\\D\\Bilder\" /E /XJ /COPY:DAT /R:0\r\n" +
                "robocopy \"D:\\Bilder\" \"E:\\Sicherung\\D\\Bilder_spiegelung\" /E /XJ /MIR /R:0\r\n",
                Feld<TextBox>(form, "textBoxCode").Text);
        });
    }

    [Fact]
    public void JetztSichern_MitAusgelieferterLizenz_WirdAbgelehnt()
    {
        // Without a licence file, Load writes the shipped one, which must count as expired. The
        // edited textBox1 then must not be saved, so Datensicherung.txt keeps its single line.
        File.Delete(Lizenz.LizenzDatei);
        File.WriteAllText(DatensicherungTxt, "C:\\Daten\n");

        MitFenster(form =>
        {
            Feld<TextBox>(form, "textBox1").Text = @"C:\Anders";

            string meldung = Meldung(Feld<Button>(form, "btnSichern").PerformClick);

            // String concatenation formats the expected date with the current culture.
            Assert.StartsWith("Ihre Lizenz ist per " + new DateTime(2025, 12, 31) + " abgelaufen", meldung);
        });
        Assert.Equal("C:\\Daten\n", File.ReadAllText(DatensicherungTxt));
    }

    private static void LizenzErneuern(Form form, Action<Form> imDialog)
    {
        // Finds the menu item by its designer name in the Info menu's drop-down; ImDialog then
        // works the licence dialog that this item opens.
        var info = (ToolStripMenuItem)form.MainMenuStrip.Items["infoToolStripMenuItem"];
        ImDialog(info.DropDownItems["lizenzErneuernToolStripMenuItem"].PerformClick, imDialog);
    }

    [Fact]
    public void LizenzErneuern_SpeichertSchluesselUndSchliesst()
    {
        // Base64 of a valid dd.MM.yyyy date, so btnUebernehmen_Click accepts it and writes this
        // exact text.
        string schluessel = Convert.ToBase64String(Encoding.UTF8.GetBytes("01.06.2024"));
        bool offen = true;

        MitFenster(form => LizenzErneuern(form, dialog =>
        {
            Feld<TextBox>(dialog, "textBoxSchluessel").Text = schluessel;
            Feld<Button>(dialog, "btnUebernehmen").PerformClick();
            // Close hides the dialog, so Visible shows whether the key was accepted. A dialog that
            // is still open is closed so that the click returns.
            offen = dialog.Visible;
            if (offen)
            {
                dialog.Close();
            }
        }));

        Assert.False(offen);
        Assert.Equal(new[] { schluessel }, File.ReadAllLines(Lizenz.LizenzDatei));
    }

    /// <summary>
    /// The first two entries take the empty-input and non-Base64 paths. The third is Base64 in
    /// form, so it reaches the date check.
    /// </summary>
    [Theory]
    [InlineData("")]
    [InlineData("kein Base64!")]
    [InlineData("a2VpbiBEYXR1bQ==")]
    public void LizenzErneuern_UngueltigerSchluessel_WirdAbgelehnt(string schluessel)
    {
        MitFenster(form =>
        {
            // Read inside the window, after Load has made sure the file exists; a rejected key
            // must leave it unchanged.
            string vorher = File.ReadAllText(Lizenz.LizenzDatei);
            string meldung = null;

            LizenzErneuern(form, dialog =>
            {
                Feld<TextBox>(dialog, "textBoxSchluessel").Text = schluessel;
                // Meldung nests a second ImDialog inside this one, for the message box that opens
                // above the modal licence dialog.
                meldung = Meldung(Feld<Button>(dialog, "btnUebernehmen").PerformClick);
                dialog.Close();
            });

            Assert.Equal("Der Lizenzschlüssel ist ungültig - bitte prüfen Sie Ihre Eingabe.", meldung);
            Assert.Equal(vorher, File.ReadAllText(Lizenz.LizenzDatei));
        });
    }
}
