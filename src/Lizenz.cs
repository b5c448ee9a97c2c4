using System;
using System.IO;

namespace Datensicherung
{
    public partial class Lizenz : Form
    {
        public static readonly string LizenzDatei = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Datensicherung", "Lizenz.txt");

        public Lizenz()
        {
            InitializeComponent();
        }
    }
}
