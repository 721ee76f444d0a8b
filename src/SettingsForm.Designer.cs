using GreenCalculator.views;
using GreenCalculator.views.btn;

namespace GreenCalculator
{
    partial class SettingsForm
    {
        /// <summary>
        /// 必要的設計工具變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改
        /// 這個方法的內容。.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            panel1 = new System.Windows.Forms.Panel();
            label5 = new System.Windows.Forms.Label();
            searchBox = new System.Windows.Forms.TextBox();
            backgroundCheck = new System.Windows.Forms.CheckBox();
            carbonIntensityBox = new System.Windows.Forms.TextBox();
            label4 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            backBtn = new RoundButton();
            scopeCombo = new RoundComboBox();
            monitorBtn = new RoundButton();
            appCombo = new RoundComboBox();
            monitorPeriodCombo = new RoundComboBox();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(backBtn);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(searchBox);
            panel1.Controls.Add(backgroundCheck);
            panel1.Controls.Add(carbonIntensityBox);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(scopeCombo);
            panel1.Controls.Add(monitorBtn);
            panel1.Controls.Add(appCombo);
            panel1.Controls.Add(monitorPeriodCombo);
            panel1.Location = new System.Drawing.Point(12, 12);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(754, 281);
            panel1.TabIndex = 65;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            label5.Location = new System.Drawing.Point(369, 19);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(92, 25);
            label5.TabIndex = 72;
            label5.Text = "快速搜尋";
            // 
            // searchBox
            // 
            searchBox.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            searchBox.Location = new System.Drawing.Point(476, 15);
            searchBox.Name = "searchBox";
            searchBox.Size = new System.Drawing.Size(174, 31);
            searchBox.TabIndex = 71;
            searchBox.TextChanged += searchBox_TextChanged;
            // 
            // backgroundCheck
            // 
            backgroundCheck.AutoSize = true;
            backgroundCheck.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            backgroundCheck.Location = new System.Drawing.Point(192, 19);
            backgroundCheck.Name = "backgroundCheck";
            backgroundCheck.Size = new System.Drawing.Size(144, 27);
            backgroundCheck.TabIndex = 70;
            backgroundCheck.Text = "包含背景程式";
            backgroundCheck.UseVisualStyleBackColor = true;
            backgroundCheck.CheckedChanged += backgroundCheck_CheckedChanged;
            // 
            // carbonIntensityBox
            // 
            carbonIntensityBox.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            carbonIntensityBox.Location = new System.Drawing.Point(192, 240);
            carbonIntensityBox.Name = "carbonIntensityBox";
            carbonIntensityBox.Size = new System.Drawing.Size(174, 31);
            carbonIntensityBox.TabIndex = 69;
            carbonIntensityBox.Visible = false;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            label4.Location = new System.Drawing.Point(22, 242);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(132, 25);
            label4.TabIndex = 68;
            label4.Text = "指定排碳系數";
            label4.Visible = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            label3.Location = new System.Drawing.Point(22, 19);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(152, 25);
            label3.TabIndex = 67;
            label3.Text = "請選擇檢測程式";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            label1.Location = new System.Drawing.Point(22, 187);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(152, 25);
            label1.TabIndex = 66;
            label1.Text = "請選擇檢測時長";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("微軟正黑體", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            label2.Location = new System.Drawing.Point(22, 128);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(152, 25);
            label2.TabIndex = 65;
            label2.Text = "請選擇檢測範圍";
            // 
            // backBtn
            // 
            backBtn.BackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            backBtn.BorderRadius = 31;
            backBtn.CustomBackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            backBtn.DisabledBackColor = System.Drawing.Color.LightGray;
            backBtn.DisabledForeColor = System.Drawing.Color.DarkGray;
            backBtn.FlatAppearance.BorderSize = 0;
            backBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            backBtn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            backBtn.ForeColor = System.Drawing.Color.White;
            backBtn.HoverBackColor = System.Drawing.Color.FromArgb(78, 172, 204);
            backBtn.Location = new System.Drawing.Point(565, 123);
            backBtn.Name = "backBtn";
            backBtn.Size = new System.Drawing.Size(160, 93);
            backBtn.TabIndex = 73;
            backBtn.Text = "返回";
            backBtn.UseVisualStyleBackColor = false;
            backBtn.Click += backBtn_Click;
            // 
            // scopeCombo
            // 
            scopeCombo.BackColor1 = System.Drawing.Color.FromArgb(85, 200, 242);
            scopeCombo.BackColor2 = System.Drawing.Color.FromArgb(78, 172, 204);
            scopeCombo.BorderColor = System.Drawing.Color.FromArgb(61, 67, 95);
            scopeCombo.BorderRadius = 18;
            scopeCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            scopeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            scopeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            scopeCombo.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            scopeCombo.ForeColor = System.Drawing.Color.White;
            scopeCombo.FormattingEnabled = true;
            scopeCombo.ItemHeight = 28;
            scopeCombo.Items.AddRange(new object[] { "整機", "CPU" });
            scopeCombo.Location = new System.Drawing.Point(192, 123);
            scopeCombo.Name = "scopeCombo";
            scopeCombo.Size = new System.Drawing.Size(174, 34);
            scopeCombo.TabIndex = 64;
            // 
            // monitorBtn
            // 
            monitorBtn.BackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            monitorBtn.BorderRadius = 31;
            monitorBtn.CustomBackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            monitorBtn.DisabledBackColor = System.Drawing.Color.LightGray;
            monitorBtn.DisabledForeColor = System.Drawing.Color.DarkGray;
            monitorBtn.FlatAppearance.BorderSize = 0;
            monitorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            monitorBtn.Font = new System.Drawing.Font("微軟正黑體", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            monitorBtn.ForeColor = System.Drawing.Color.White;
            monitorBtn.HoverBackColor = System.Drawing.Color.FromArgb(78, 172, 204);
            monitorBtn.Location = new System.Drawing.Point(391, 123);
            monitorBtn.Name = "monitorBtn";
            monitorBtn.Size = new System.Drawing.Size(160, 93);
            monitorBtn.TabIndex = 61;
            monitorBtn.Text = "開始檢測";
            monitorBtn.UseVisualStyleBackColor = false;
            monitorBtn.Click += monitorBtn_Click;
            // 
            // appCombo
            // 
            appCombo.BackColor1 = System.Drawing.Color.FromArgb(85, 200, 242);
            appCombo.BackColor2 = System.Drawing.Color.FromArgb(78, 172, 204);
            appCombo.BorderColor = System.Drawing.Color.FromArgb(61, 67, 95);
            appCombo.BorderRadius = 18;
            appCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            appCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            appCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            appCombo.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            appCombo.ForeColor = System.Drawing.Color.White;
            appCombo.FormattingEnabled = true;
            appCombo.ItemHeight = 28;
            appCombo.Location = new System.Drawing.Point(20, 66);
            appCombo.Name = "appCombo";
            appCombo.Size = new System.Drawing.Size(705, 34);
            appCombo.TabIndex = 62;
            appCombo.DropDown += AppCombo_DropDown;
            // 
            // monitorPeriodCombo
            // 
            monitorPeriodCombo.BackColor1 = System.Drawing.Color.FromArgb(85, 200, 242);
            monitorPeriodCombo.BackColor2 = System.Drawing.Color.FromArgb(78, 172, 204);
            monitorPeriodCombo.BorderColor = System.Drawing.Color.FromArgb(61, 67, 95);
            monitorPeriodCombo.BorderRadius = 18;
            monitorPeriodCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            monitorPeriodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            monitorPeriodCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            monitorPeriodCombo.Font = new System.Drawing.Font("微軟正黑體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 136);
            monitorPeriodCombo.ForeColor = System.Drawing.Color.White;
            monitorPeriodCombo.FormattingEnabled = true;
            monitorPeriodCombo.ItemHeight = 28;
            monitorPeriodCombo.Items.AddRange(new object[] { "1分鐘", "5分鐘", "30分鐘", "60分鐘" });
            monitorPeriodCombo.Location = new System.Drawing.Point(192, 182);
            monitorPeriodCombo.Name = "monitorPeriodCombo";
            monitorPeriodCombo.Size = new System.Drawing.Size(174, 34);
            monitorPeriodCombo.TabIndex = 63;
            // 
            // SettingsForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(774, 244);
            Controls.Add(panel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "SettingsForm";
            Text = "檢測設定";
            FormClosing += SettingsForm_FormClosing;
            FormClosed += SettingsForm_FormClosed;
            Load += SettingsForm_Load;
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private RoundComboBox scopeCombo;
        private RoundComboBox monitorPeriodCombo;
        private RoundComboBox appCombo;
        private RoundButton monitorBtn;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox backgroundCheck;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox searchBox;
        private System.Windows.Forms.TextBox carbonIntensityBox;
        private System.Windows.Forms.Label label4;
        private RoundButton backBtn;
    }
}
