using System;
using System.Windows.Forms;

namespace DorroVo
{
    /// <summary>
    /// Lists the inserted smart cards; OK returns the chosen one in SN as "token serial|certificate name".
    /// </summary>
    public partial class frmAddCard : Form
    {
        public string SN { get; private set; } = "";

        public frmAddCard()
        {
            InitializeComponent();
        }

        private void frmAddCard_Load(object sender, EventArgs e)
        {
            lstCards.Items.Clear();
            foreach (var card in frmMain.GetCards())
            {
                lstCards.Items.Add(new frmMain.ComboboxItem { Text = card.SubjectName + " (" + card.TokenLabel + ", " + card.TokenSerial + ")", Value = card });
            }
            if (lstCards.Items.Count > 0)
                lstCards.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            var item = lstCards.SelectedItem as frmMain.ComboboxItem;
            if (item == null)
            {
                MessageBox.Show("No smart card was chosen");
                return;
            }
            var card = (SmartCard)item.Value;
            SN = card.TokenSerial + "|" + card.SubjectName;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
