/*
 * Checks a key typed into the licence dialog and, if it is valid, stores it and closes the dialog.
 * A key is valid when it is Base64 of UTF-8 text that forms a date in dd.MM.yyyy.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Datensicherung
{
    public partial class Lizenz : Form
    {
        public static readonly string LizenzDatei = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Datensicherung", "Lizenz.txt");

        public Lizenz()
        {
            InitializeComponent();
        }

        private void btnUebernehmen_Click(object sender, EventArgs e)
        {
            string format = "dd.MM.yyyy";
            try
            {
                // Only the date's format is checked, not its value. Input that is not Base64
                // throws FormatException and falls through to the message, and empty input decodes
                // to empty text, which fails the parse.
                string datum = Encoding.UTF8.GetString(Convert.FromBase64String(textBoxSchluessel.Text));
                if (DateTime.TryParseExact(datum, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out _))
                {
                    File.WriteAllLines(LizenzDatei, new[] { textBoxSchluessel.Text });
                    Close();
                    return;
                }
            }
            catch (FormatException)
            {
            }
            MessageBox.Show("Der Lizenzschlüssel ist ungültig - bitte prüfen Sie Ihre Eingabe.");
        }
    }
}
