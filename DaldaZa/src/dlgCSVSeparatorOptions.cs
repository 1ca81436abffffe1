using System;
using System.Windows.Forms;

namespace DaldaZa
{
    /// <summary>
    /// Asks how the CSV export writes its lines: the delimiter (; , tab or a custom one), the quote
    /// put around each value, and whether the column names line is left out. The export worker
    /// reads the values after the dialog has closed.
    /// </summary>
    public partial class dlgCSVSeparatorOptions : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>Text written before and after each value.</summary>
        public string Quote { get; set; }

        /// <summary>Delimiter written between values: ";", ",", a tab or the custom text.</summary>
        public string DelimitedByA { get; set; }

        /// <summary>File the export writes.</summary>
        public string FileName { get; set; }

        /// <summary>True when only the e-mail addresses are exported.</summary>
        public bool OnlyEmail { get; set; }

        public dlgCSVSeparatorOptions()
        {
            InitializeComponent();
        }

        private void dlgCSVSeparatorOptions_Load(object sender, EventArgs e)
        {
            txtQuote.Text = Quote;
            switch (DelimitedByA)
            {
                case ";":
                    radioGroupDelimiter.SelectedIndex = 0;
                    break;
                case ",":
                    radioGroupDelimiter.SelectedIndex = 1;
                    break;
                case "\t":
                    radioGroupDelimiter.SelectedIndex = 2;
                    break;
                default:
                    radioGroupDelimiter.SelectedIndex = 3;
                    txtcustomDelimiter.Text = DelimitedByA;
                    break;
            }
        }

        private void radioGroupDelimiter_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtcustomDelimiter.Enabled = radioGroupDelimiter.SelectedIndex == 3;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string[] delimiters = { ";", ",", "\t", txtcustomDelimiter.Text };
            DelimitedByA = delimiters[radioGroupDelimiter.SelectedIndex];
            Quote = txtQuote.Text;
        }
    }
}
