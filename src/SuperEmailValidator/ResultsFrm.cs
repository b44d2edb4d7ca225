using System.Data;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SuperEmailValidator {
    /// <summary>
    /// Lists every row of the table it is given, the file's own columns and the verification
    /// columns, in one read-only grid.
    /// </summary>
    public class ResultsFrm : RadForm {
        public ResultsFrm(DataTable emailsDataTable)
        {
            // Must come first: it creates gridEmails, which the next line binds.
            InitializeComponent();
            gridEmails.DataSource = emailsDataTable;
        }

        private void InitializeComponent()
        {
            this.gridEmails = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridEmails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // gridEmails
            // 
            this.gridEmails.AllowUserToAddRows = false;
            this.gridEmails.AllowUserToDeleteRows = false;
            this.gridEmails.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.gridEmails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEmails.Name = "gridEmails";
            this.gridEmails.ReadOnly = true;
            this.gridEmails.TabIndex = 0;
            // 
            // ResultsFrm
            // 
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.gridEmails);
            this.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.Name = "ResultsFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Emails";
            this.ThemeName = "Office2013Light";
            ((System.ComponentModel.ISupportInitialize)(this.gridEmails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView gridEmails;
    }
}
