namespace GreenCalculator
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.label1 = new System.Windows.Forms.Label();
            this.monitorProgressBar = new System.Windows.Forms.ProgressBar();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.totalCarbonLabel = new GreenCalculator.views.RoundLabel();
            this.label9 = new System.Windows.Forms.Label();
            this.totalCarbonHourLabel = new GreenCalculator.views.RoundLabel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label10 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.stepsListView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.mValLabel = new GreenCalculator.views.RoundLabel();
            this.iValHourLabel = new GreenCalculator.views.RoundLabel();
            this.oValHourLabel = new GreenCalculator.views.RoundLabel();
            this.rsValLabel = new GreenCalculator.views.RoundLabel();
            this.tsValLabel = new GreenCalculator.views.RoundLabel();
            this.teValLabel = new GreenCalculator.views.RoundLabel();
            this.oValLabel = new GreenCalculator.views.RoundLabel();
            this.iValLabel = new GreenCalculator.views.RoundLabel();
            this.comLabel = new GreenCalculator.views.RoundLabel();
            this.deviceStatusLabel = new GreenCalculator.views.RoundLabel();
            this.cpuModelLabel = new GreenCalculator.views.RoundLabel();
            this.monitorPeriodCombo = new GreenCalculator.views.RoundComboBox();
            this.appCombo = new GreenCalculator.views.RoundComboBox();
            this.monitorBtn = new GreenCalculator.views.btn.RoundButton();
            this.roundButton2 = new GreenCalculator.views.btn.RoundButton();
            this.scopeCombo = new GreenCalculator.views.RoundComboBox();
            this.btnCarbonCalculator = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label1.Location = new System.Drawing.Point(20, 159);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 18);
            this.label1.TabIndex = 2;
            this.label1.Text = "CPU型號";
            // 
            // monitorProgressBar
            // 
            this.monitorProgressBar.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.monitorProgressBar.Location = new System.Drawing.Point(3, 3);
            this.monitorProgressBar.Name = "monitorProgressBar";
            this.monitorProgressBar.Size = new System.Drawing.Size(337, 36);
            this.monitorProgressBar.TabIndex = 14;
            this.monitorProgressBar.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.monitorProgressBar);
            this.flowLayoutPanel1.Controls.Add(this.label3);
            this.flowLayoutPanel1.Controls.Add(this.totalCarbonLabel);
            this.flowLayoutPanel1.Controls.Add(this.label9);
            this.flowLayoutPanel1.Controls.Add(this.totalCarbonHourLabel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(21, 403);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(348, 206);
            this.flowLayoutPanel1.TabIndex = 33;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label3.Location = new System.Drawing.Point(3, 52);
            this.label3.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 29);
            this.label3.TabIndex = 15;
            this.label3.Text = "SCI結果(能源署)";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // totalCarbonLabel
            // 
            this.totalCarbonLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalCarbonLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.totalCarbonLabel.BorderRadius = 18;
            this.totalCarbonLabel.BorderWidth = 1;
            this.totalCarbonLabel.FillColor = System.Drawing.Color.White;
            this.totalCarbonLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.totalCarbonLabel.ForeColor = System.Drawing.Color.Black;
            this.totalCarbonLabel.Location = new System.Drawing.Point(3, 91);
            this.totalCarbonLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.totalCarbonLabel.Name = "totalCarbonLabel";
            this.totalCarbonLabel.Size = new System.Drawing.Size(247, 29);
            this.totalCarbonLabel.TabIndex = 40;
            this.totalCarbonLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label9.Location = new System.Drawing.Point(3, 130);
            this.label9.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(171, 29);
            this.label9.TabIndex = 41;
            this.label9.Text = "SCI結果(電力地圖)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalCarbonHourLabel
            // 
            this.totalCarbonHourLabel.BackColor = System.Drawing.Color.Transparent;
            this.totalCarbonHourLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.totalCarbonHourLabel.BorderRadius = 18;
            this.totalCarbonHourLabel.BorderWidth = 1;
            this.totalCarbonHourLabel.FillColor = System.Drawing.Color.White;
            this.totalCarbonHourLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.totalCarbonHourLabel.ForeColor = System.Drawing.Color.Black;
            this.totalCarbonHourLabel.Location = new System.Drawing.Point(3, 169);
            this.totalCarbonHourLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.totalCarbonHourLabel.Name = "totalCarbonHourLabel";
            this.totalCarbonHourLabel.Size = new System.Drawing.Size(247, 29);
            this.totalCarbonHourLabel.TabIndex = 42;
            this.totalCarbonHourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(355, 22);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Legend = "Legend1";
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(869, 375);
            this.chart1.TabIndex = 34;
            this.chart1.TabStop = false;
            this.chart1.Text = "chart1";
            this.chart1.Enter += new System.EventHandler(this.chart1_Enter);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label10.Location = new System.Drawing.Point(20, 206);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(84, 18);
            this.label10.TabIndex = 35;
            this.label10.Text = "裝置狀態";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label2.Location = new System.Drawing.Point(20, 83);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 18);
            this.label2.TabIndex = 41;
            this.label2.Text = "電腦型號";
            // 
            // stepsListView
            // 
            this.stepsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.stepsListView.HideSelection = false;
            this.stepsListView.Location = new System.Drawing.Point(21, 615);
            this.stepsListView.Name = "stepsListView";
            this.stepsListView.Size = new System.Drawing.Size(1016, 222);
            this.stepsListView.TabIndex = 43;
            this.stepsListView.UseCompatibleStateImageBehavior = false;
            this.stepsListView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 1;
            this.columnHeader1.Text = "計算過程";
            this.columnHeader1.Width = 920;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 0;
            this.columnHeader2.Text = "步驟";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label4.Location = new System.Drawing.Point(394, 403);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(207, 18);
            this.label4.TabIndex = 45;
            this.label4.Text = "軟體碳排放(能源署) (O)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label5.Location = new System.Drawing.Point(394, 485);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(220, 18);
            this.label5.TabIndex = 44;
            this.label5.Text = "電力碳排系數(能源署) (I)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label6.Location = new System.Drawing.Point(854, 403);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(145, 18);
            this.label6.TabIndex = 48;
            this.label6.Text = "總隱含碳排 (TE)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label7.Location = new System.Drawing.Point(854, 444);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 18);
            this.label7.TabIndex = 50;
            this.label7.Text = "時間分攤 (TS)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label8.Location = new System.Drawing.Point(854, 485);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(126, 18);
            this.label8.TabIndex = 52;
            this.label8.Text = "資源分攤 (RS)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label11.Location = new System.Drawing.Point(394, 444);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(226, 18);
            this.label11.TabIndex = 54;
            this.label11.Text = "軟體碳排放(電力地圖) (O)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label12.Location = new System.Drawing.Point(394, 524);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(239, 18);
            this.label12.TabIndex = 56;
            this.label12.Text = "電力碳排系數(電力地圖) (I)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.label13.Location = new System.Drawing.Point(854, 524);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 18);
            this.label13.TabIndex = 58;
            this.label13.Text = "隱含碳排 (M)";
            // 
            // mValLabel
            // 
            this.mValLabel.BackColor = System.Drawing.Color.Transparent;
            this.mValLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.mValLabel.BorderRadius = 18;
            this.mValLabel.BorderWidth = 1;
            this.mValLabel.FillColor = System.Drawing.Color.White;
            this.mValLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.mValLabel.ForeColor = System.Drawing.Color.Black;
            this.mValLabel.Location = new System.Drawing.Point(1009, 519);
            this.mValLabel.Name = "mValLabel";
            this.mValLabel.Size = new System.Drawing.Size(196, 29);
            this.mValLabel.TabIndex = 59;
            this.mValLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iValHourLabel
            // 
            this.iValHourLabel.BackColor = System.Drawing.Color.Transparent;
            this.iValHourLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.iValHourLabel.BorderRadius = 18;
            this.iValHourLabel.BorderWidth = 1;
            this.iValHourLabel.FillColor = System.Drawing.Color.White;
            this.iValHourLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.iValHourLabel.ForeColor = System.Drawing.Color.Black;
            this.iValHourLabel.Location = new System.Drawing.Point(641, 519);
            this.iValHourLabel.Name = "iValHourLabel";
            this.iValHourLabel.Size = new System.Drawing.Size(196, 29);
            this.iValHourLabel.TabIndex = 57;
            this.iValHourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oValHourLabel
            // 
            this.oValHourLabel.BackColor = System.Drawing.Color.Transparent;
            this.oValHourLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.oValHourLabel.BorderRadius = 18;
            this.oValHourLabel.BorderWidth = 1;
            this.oValHourLabel.FillColor = System.Drawing.Color.White;
            this.oValHourLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.oValHourLabel.ForeColor = System.Drawing.Color.Black;
            this.oValHourLabel.Location = new System.Drawing.Point(641, 439);
            this.oValHourLabel.Name = "oValHourLabel";
            this.oValHourLabel.Size = new System.Drawing.Size(196, 29);
            this.oValHourLabel.TabIndex = 55;
            this.oValHourLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rsValLabel
            // 
            this.rsValLabel.BackColor = System.Drawing.Color.Transparent;
            this.rsValLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.rsValLabel.BorderRadius = 18;
            this.rsValLabel.BorderWidth = 1;
            this.rsValLabel.FillColor = System.Drawing.Color.White;
            this.rsValLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.rsValLabel.ForeColor = System.Drawing.Color.Black;
            this.rsValLabel.Location = new System.Drawing.Point(1009, 480);
            this.rsValLabel.Name = "rsValLabel";
            this.rsValLabel.Size = new System.Drawing.Size(196, 29);
            this.rsValLabel.TabIndex = 53;
            this.rsValLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tsValLabel
            // 
            this.tsValLabel.BackColor = System.Drawing.Color.Transparent;
            this.tsValLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.tsValLabel.BorderRadius = 18;
            this.tsValLabel.BorderWidth = 1;
            this.tsValLabel.FillColor = System.Drawing.Color.White;
            this.tsValLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.tsValLabel.ForeColor = System.Drawing.Color.Black;
            this.tsValLabel.Location = new System.Drawing.Point(1009, 439);
            this.tsValLabel.Name = "tsValLabel";
            this.tsValLabel.Size = new System.Drawing.Size(196, 29);
            this.tsValLabel.TabIndex = 51;
            this.tsValLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // teValLabel
            // 
            this.teValLabel.BackColor = System.Drawing.Color.Transparent;
            this.teValLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.teValLabel.BorderRadius = 18;
            this.teValLabel.BorderWidth = 1;
            this.teValLabel.FillColor = System.Drawing.Color.White;
            this.teValLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.teValLabel.ForeColor = System.Drawing.Color.Black;
            this.teValLabel.Location = new System.Drawing.Point(1009, 398);
            this.teValLabel.Name = "teValLabel";
            this.teValLabel.Size = new System.Drawing.Size(196, 29);
            this.teValLabel.TabIndex = 49;
            this.teValLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oValLabel
            // 
            this.oValLabel.BackColor = System.Drawing.Color.Transparent;
            this.oValLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.oValLabel.BorderRadius = 18;
            this.oValLabel.BorderWidth = 1;
            this.oValLabel.FillColor = System.Drawing.Color.White;
            this.oValLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.oValLabel.ForeColor = System.Drawing.Color.Black;
            this.oValLabel.Location = new System.Drawing.Point(641, 398);
            this.oValLabel.Name = "oValLabel";
            this.oValLabel.Size = new System.Drawing.Size(196, 29);
            this.oValLabel.TabIndex = 47;
            this.oValLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // iValLabel
            // 
            this.iValLabel.BackColor = System.Drawing.Color.Transparent;
            this.iValLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.iValLabel.BorderRadius = 18;
            this.iValLabel.BorderWidth = 1;
            this.iValLabel.FillColor = System.Drawing.Color.White;
            this.iValLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.iValLabel.ForeColor = System.Drawing.Color.Black;
            this.iValLabel.Location = new System.Drawing.Point(641, 480);
            this.iValLabel.Name = "iValLabel";
            this.iValLabel.Size = new System.Drawing.Size(196, 29);
            this.iValLabel.TabIndex = 46;
            this.iValLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comLabel
            // 
            this.comLabel.BackColor = System.Drawing.Color.Transparent;
            this.comLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.comLabel.BorderRadius = 18;
            this.comLabel.BorderWidth = 1;
            this.comLabel.FillColor = System.Drawing.Color.White;
            this.comLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.comLabel.ForeColor = System.Drawing.Color.Black;
            this.comLabel.Location = new System.Drawing.Point(139, 78);
            this.comLabel.Name = "comLabel";
            this.comLabel.Size = new System.Drawing.Size(196, 61);
            this.comLabel.TabIndex = 42;
            this.comLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // deviceStatusLabel
            // 
            this.deviceStatusLabel.BackColor = System.Drawing.Color.Transparent;
            this.deviceStatusLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.deviceStatusLabel.BorderRadius = 18;
            this.deviceStatusLabel.BorderWidth = 1;
            this.deviceStatusLabel.FillColor = System.Drawing.Color.White;
            this.deviceStatusLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.deviceStatusLabel.ForeColor = System.Drawing.Color.Black;
            this.deviceStatusLabel.Location = new System.Drawing.Point(139, 201);
            this.deviceStatusLabel.Name = "deviceStatusLabel";
            this.deviceStatusLabel.Size = new System.Drawing.Size(196, 29);
            this.deviceStatusLabel.TabIndex = 39;
            this.deviceStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cpuModelLabel
            // 
            this.cpuModelLabel.BackColor = System.Drawing.Color.Transparent;
            this.cpuModelLabel.BorderColor = System.Drawing.Color.FromArgb(47, 51, 74);
            this.cpuModelLabel.BorderRadius = 18;
            this.cpuModelLabel.BorderWidth = 1;
            this.cpuModelLabel.FillColor = System.Drawing.Color.White;
            this.cpuModelLabel.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.cpuModelLabel.ForeColor = System.Drawing.Color.Black;
            this.cpuModelLabel.Location = new System.Drawing.Point(139, 154);
            this.cpuModelLabel.Name = "cpuModelLabel";
            this.cpuModelLabel.Size = new System.Drawing.Size(196, 29);
            this.cpuModelLabel.TabIndex = 38;
            this.cpuModelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // monitorPeriodCombo
            // 
            this.monitorPeriodCombo.BackColor1 = System.Drawing.Color.FromArgb(85, 200, 242);
            this.monitorPeriodCombo.BackColor2 = System.Drawing.Color.FromArgb(78, 172, 204);
            this.monitorPeriodCombo.BorderColor = System.Drawing.Color.FromArgb(61, 67, 95);
            this.monitorPeriodCombo.BorderRadius = 18;
            this.monitorPeriodCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.monitorPeriodCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.monitorPeriodCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.monitorPeriodCombo.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.monitorPeriodCombo.ForeColor = System.Drawing.Color.White;
            this.monitorPeriodCombo.FormattingEnabled = true;
            this.monitorPeriodCombo.ItemHeight = 28;
            this.monitorPeriodCombo.Items.AddRange(new object[] {
            "1分鐘",
            "5分鐘",
            "30分鐘",
            "60分鐘"});
            this.monitorPeriodCombo.Location = new System.Drawing.Point(21, 301);
            this.monitorPeriodCombo.Name = "monitorPeriodCombo";
            this.monitorPeriodCombo.Size = new System.Drawing.Size(174, 34);
            this.monitorPeriodCombo.TabIndex = 37;
            // 
            // appCombo
            // 
            this.appCombo.BackColor1 = System.Drawing.Color.FromArgb(85, 200, 242);
            this.appCombo.BackColor2 = System.Drawing.Color.FromArgb(78, 172, 204);
            this.appCombo.BorderColor = System.Drawing.Color.FromArgb(61, 67, 95);
            this.appCombo.BorderRadius = 18;
            this.appCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.appCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.appCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.appCombo.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.appCombo.ForeColor = System.Drawing.Color.White;
            this.appCombo.FormattingEnabled = true;
            this.appCombo.ItemHeight = 28;
            this.appCombo.Location = new System.Drawing.Point(21, 350);
            this.appCombo.Name = "appCombo";
            this.appCombo.Size = new System.Drawing.Size(773, 34);
            this.appCombo.TabIndex = 26;
            this.appCombo.DropDown += new System.EventHandler(this.AppCombo_DropDown);
            // 
            // monitorBtn
            // 
            this.monitorBtn.BackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            this.monitorBtn.BorderRadius = 31;
            this.monitorBtn.CustomBackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            this.monitorBtn.DisabledBackColor = System.Drawing.Color.LightGray;
            this.monitorBtn.DisabledForeColor = System.Drawing.Color.DarkGray;
            this.monitorBtn.FlatAppearance.BorderSize = 0;
            this.monitorBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.monitorBtn.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.monitorBtn.ForeColor = System.Drawing.Color.White;
            this.monitorBtn.HoverBackColor = System.Drawing.Color.FromArgb(78, 172, 204);
            this.monitorBtn.Location = new System.Drawing.Point(216, 300);
            this.monitorBtn.Name = "monitorBtn";
            this.monitorBtn.Size = new System.Drawing.Size(119, 35);
            this.monitorBtn.TabIndex = 24;
            this.monitorBtn.Text = "開始監控";
            this.monitorBtn.UseVisualStyleBackColor = false;
            this.monitorBtn.Click += new System.EventHandler(this.MonitorBtn_Click);
            // 
            // roundButton2
            // 
            this.roundButton2.BackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            this.roundButton2.BorderRadius = 31;
            this.roundButton2.CustomBackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            this.roundButton2.DisabledBackColor = System.Drawing.Color.LightGray;
            this.roundButton2.DisabledForeColor = System.Drawing.Color.DarkGray;
            this.roundButton2.FlatAppearance.BorderSize = 0;
            this.roundButton2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.roundButton2.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.roundButton2.ForeColor = System.Drawing.Color.White;
            this.roundButton2.HoverBackColor = System.Drawing.Color.FromArgb(85, 200, 242);
            this.roundButton2.Location = new System.Drawing.Point(15, 22);
            this.roundButton2.Name = "roundButton2";
            this.roundButton2.Size = new System.Drawing.Size(320, 36);
            this.roundButton2.TabIndex = 23;
            this.roundButton2.Text = "最新累積數據";
            this.roundButton2.UseVisualStyleBackColor = false;
            // 
            // scopeCombo
            // 
            this.scopeCombo.BackColor1 = System.Drawing.Color.FromArgb(85, 200, 242);
            this.scopeCombo.BackColor2 = System.Drawing.Color.FromArgb(78, 172, 204);
            this.scopeCombo.BorderColor = System.Drawing.Color.FromArgb(61, 67, 95);
            this.scopeCombo.BorderRadius = 18;
            this.scopeCombo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.scopeCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scopeCombo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.scopeCombo.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.scopeCombo.ForeColor = System.Drawing.Color.White;
            this.scopeCombo.FormattingEnabled = true;
            this.scopeCombo.ItemHeight = 28;
            this.scopeCombo.Items.AddRange(new object[] {
            "CPU",
            "整機"});
            this.scopeCombo.Location = new System.Drawing.Point(21, 249);
            this.scopeCombo.Name = "scopeCombo";
            this.scopeCombo.Size = new System.Drawing.Size(174, 34);
            this.scopeCombo.TabIndex = 60;
            this.scopeCombo.SelectedIndexChanged += new System.EventHandler(this.scopeCombo_SelectedIndexChanged);
            // 
            // btnCarbonCalculator
            // 
            this.btnCarbonCalculator.Font = new System.Drawing.Font("新細明體", 9F, System.Drawing.FontStyle.Bold);
            this.btnCarbonCalculator.Location = new System.Drawing.Point(1009, 562);
            this.btnCarbonCalculator.Name = "btnCarbonCalculator";
            this.btnCarbonCalculator.Size = new System.Drawing.Size(196, 36);
            this.btnCarbonCalculator.TabIndex = 61;
            this.btnCarbonCalculator.Text = "檢測設定";
            this.btnCarbonCalculator.UseVisualStyleBackColor = true;
            this.btnCarbonCalculator.Click += new System.EventHandler(this.BtnCarbonCalculator_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(253, 253, 253);
            this.ClientSize = new System.Drawing.Size(1236, 755);
            this.Controls.Add(this.btnCarbonCalculator);
            this.Controls.Add(this.scopeCombo);
            this.Controls.Add(this.mValLabel);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.iValHourLabel);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.oValHourLabel);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.rsValLabel);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tsValLabel);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.teValLabel);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.oValLabel);
            this.Controls.Add(this.iValLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.stepsListView);
            this.Controls.Add(this.comLabel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.deviceStatusLabel);
            this.Controls.Add(this.cpuModelLabel);
            this.Controls.Add(this.monitorPeriodCombo);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.appCombo);
            this.Controls.Add(this.monitorBtn);
            this.Controls.Add(this.roundButton2);
            this.Controls.Add(this.label1);
            this.Name = "MainForm";
            this.Text = "綠色計算機";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Button btnCarbonCalculator;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ProgressBar monitorProgressBar;
        private GreenCalculator.views.btn.RoundButton roundButton2;
        private GreenCalculator.views.btn.RoundButton monitorBtn;
        private GreenCalculator.views.RoundComboBox appCombo;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label10;
        private GreenCalculator.views.RoundComboBox monitorPeriodCombo;
        private GreenCalculator.views.RoundLabel cpuModelLabel;
        private GreenCalculator.views.RoundLabel deviceStatusLabel;
        private GreenCalculator.views.RoundLabel totalCarbonLabel;
        private GreenCalculator.views.RoundLabel comLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListView stepsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private GreenCalculator.views.RoundLabel oValLabel;
        private GreenCalculator.views.RoundLabel iValLabel;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private GreenCalculator.views.RoundLabel teValLabel;
        private System.Windows.Forms.Label label6;
        private GreenCalculator.views.RoundLabel tsValLabel;
        private System.Windows.Forms.Label label7;
        private GreenCalculator.views.RoundLabel rsValLabel;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private GreenCalculator.views.RoundLabel totalCarbonHourLabel;
        private GreenCalculator.views.RoundLabel oValHourLabel;
        private System.Windows.Forms.Label label11;
        private GreenCalculator.views.RoundLabel iValHourLabel;
        private System.Windows.Forms.Label label12;
        private GreenCalculator.views.RoundLabel mValLabel;
        private System.Windows.Forms.Label label13;
        private GreenCalculator.views.RoundComboBox scopeCombo;
    }
}
