using System;
using System.Windows.Forms;

namespace ValtaTra
{
    partial class frmSalesOrder
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The sales order's own controls, in OrderVoucher's panel2 beside the due date (before the grid).
        /// </summary>
        protected override void InitializeOwnControls()
        {
            label12 = new Label();
            cmbPricingLevel = new ComboBox();
            label13 = new Label();
            cmbSalesMan = new MultiColumnComboBox();
            btnNewSalesMan = new Button();
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Location = new System.Drawing.Point(330, 67);
            label12.Name = "label12";
            label12.Size = new System.Drawing.Size(60, 13);
            label12.Text = "Pricing Level :";
            // 
            // cmbPricingLevel
            // 
            cmbPricingLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbPricingLevel.FormattingEnabled = true;
            cmbPricingLevel.Location = new System.Drawing.Point(420, 64);
            cmbPricingLevel.Name = "cmbPricingLevel";
            cmbPricingLevel.Size = new System.Drawing.Size(130, 21);
            cmbPricingLevel.TabIndex = 4;
            // 
            // label13
            // 
            label13.AutoSize = true;
            label13.Location = new System.Drawing.Point(560, 67);
            label13.Name = "label13";
            label13.Size = new System.Drawing.Size(60, 13);
            label13.Text = "Sales Man :";
            // 
            // cmbSalesMan
            // 
            cmbSalesMan.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            cmbSalesMan.AutoCompleteSource = AutoCompleteSource.ListItems;
            cmbSalesMan.FormattingEnabled = true;
            cmbSalesMan.BackColorEven = System.Drawing.Color.White;
            cmbSalesMan.BackColorOdd = System.Drawing.Color.White;
            cmbSalesMan.DrawMode = DrawMode.OwnerDrawVariable;
            cmbSalesMan.Location = new System.Drawing.Point(649, 64);
            cmbSalesMan.Name = "cmbSalesMan";
            cmbSalesMan.Size = new System.Drawing.Size(105, 21);
            cmbSalesMan.TabIndex = 5;
            // 
            // btnNewSalesMan
            // 
            btnNewSalesMan.BackColor = System.Drawing.Color.FromArgb(198, 202, 188);
            btnNewSalesMan.FlatAppearance.BorderSize = 0;
            btnNewSalesMan.FlatStyle = FlatStyle.Flat;
            btnNewSalesMan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnNewSalesMan.ForeColor = System.Drawing.Color.Black;
            btnNewSalesMan.TabStop = false;
            btnNewSalesMan.UseVisualStyleBackColor = false;
            btnNewSalesMan.Location = new System.Drawing.Point(758, 64);
            btnNewSalesMan.Name = "btnNewSalesMan";
            btnNewSalesMan.Size = new System.Drawing.Size(22, 21);
            btnNewSalesMan.Text = "+";
            btnNewSalesMan.Click += new EventHandler(btnNewSalesMan_Click);
            foreach (Control ctrl in new Control[] { label12, cmbPricingLevel, label13, cmbSalesMan, btnNewSalesMan })
            {
                panel2.Controls.Add(ctrl);
                panel2.Controls.SetChildIndex(ctrl, panel2.Controls.GetChildIndex(dgvProduct));
            }
        }

        #endregion

        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cmbPricingLevel;
        private System.Windows.Forms.Label label13;
        private MultiColumnComboBox cmbSalesMan;
        private System.Windows.Forms.Button btnNewSalesMan;
    }
}
