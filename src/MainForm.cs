/*
 * Measures the carbon footprint of one chosen desktop process. Once a second for the chosen
 * period, it samples the process's CPU share and turns each sample into an emission figure twice:
 * once with the fixed 0.474 intensity and once with the API-supplied intensity. The per-second
 * results go to the steps list and the chart. When the period ends, both totals are scaled to one
 * hour, an embodied-carbon share is added, and the result is shown and posted as JSON. The home
 * window (runApp null) fetches hardware, footprint and intensity data itself. A window built
 * through the second constructor takes those values ready-made and starts monitoring on load.
 * MonitorBtn_Click resets the shared totals and starts progressTimer and monitorTimer, and the
 * final tick of MonitorTimer_Tick stops both and builds the report.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using LibreHardwareMonitor.Hardware;
using System.Drawing.Drawing2D;
using GreenCalculator.api.data.response;
using GreenCalculator.utils;
using Newtonsoft.Json;
using GreenCalculator.api.data.request;



namespace GreenCalculator
{
    public partial class MainForm : Form
    {
        private Timer timer;
        /// <summary>
        /// Counts Timer_Tick calls so the battery readings refresh only on every 30th tick.
        /// </summary>
        private int batteryTickCount = 0;
        private double totalCarbon = 0; //總碳排放量
        private double totalCarbonHour = 0; //總碳排放量
        /// <summary>
        /// Per-second CPU percentages collected during a run; cleared at each start.
        /// </summary>
        List<double> cpuUsages = new List<double>();
        /// <summary>
        /// Running totalCarbon after each sample, one entry per sample; cleared at each start.
        /// </summary>
        List<double> carbonEmissions = new List<double>();
        private double cumulativeCarbon = 0;
        private int currentSecond = 0;
        private double remainingCapacity = 0; //剩餘電量(Wh)
        private double embedded = 0;//GWP Embedded
        private double cpuEmbedded = 0; //Boavizta API CPU GWP Embedded value
        private double finalEmbedded = 0; //最終的GWP Embedded value
        private double lifeTime = 0;//總使用時間（年）
        /// <summary>
        /// Fixed coefficient behind the 能源署 figures. Nothing shown here reassigns it, so it stays
        /// 0.474.
        /// </summary>
        private double carbonIntensity = 0.474;  //碳強度預設值0.474 kgCO2/kWh
        /// <summary>
        /// Overwritten by GetCarbonIntensity or by the second constructor; feeds the 電力地圖 figures.
        /// </summary>
        private double carbonIntensityHour = 0.474; //碳強度預設值0.474 kgCO2/kWh
        private string providerUpdatedAt = ""; //API更新時間
        private double tdp = 0; //TDP
        private double averageW = 0; //avg_power
        /// <summary>
        /// Step number shown in the second list column; it restarts at 1 whenever the counters are
        /// reset.
        /// </summary>
        private int seq = 1; //每一秒的碳排放量序號
        private List<string> calculationSteps = new List<string>(); //計算步驟
        private double totalCpuUsage = 0; //累積CPU使用率
        private double averageCpuUsage = 0; //平均CPU使用率
        private string startedAt = ""; //啟動時間
        private string endedAt = ""; //結束時間

        private SettingsForm settingsForm; //檢測設定視窗，只建立一次以保留其取得的數值
        private string runApp; //由檢測設定開啟時的檢測程式，null 表示首頁
        /// <summary>
        /// These four run values are copied into the labels and combos by StartRun; they are only
        /// meaningful when runApp is set.
        /// </summary>
        private string runCpuModel = "";
        private string runComModel = "";
        private string runScope = "";
        private string runPeriod = "";

        public MainForm()
        {
            AutoScaleMode = AutoScaleMode.None;
            InitializeComponent();
        }

        /// <summary>
        /// 由檢測設定視窗開啟的檢測視窗：使用設定視窗取得的數值，載入後直接開始監控
        /// </summary>
        public MainForm(MainForm homeForm, string app, string cpuModel, string comModel, string scope, string period,
            double cIntensity, string dataTime, double embedded, double cpuEmbedded, double finalEmbedded,
            double lifeTime, double tdp, double averageW) : this()
        {
            // Copying these values here means MainForm_Load can skip GetFootprintData and
            // GetCarbonIntensity for this window. The fields must hold them before StartRun and
            // the scope handler read them.
            runApp = app;
            runCpuModel = cpuModel;
            runComModel = comModel;
            runScope = scope;
            runPeriod = period;
            carbonIntensityHour = cIntensity;
            providerUpdatedAt = dataTime;
            this.embedded = embedded;
            this.cpuEmbedded = cpuEmbedded;
            this.finalEmbedded = finalEmbedded;
            this.lifeTime = lifeTime;
            this.tdp = tdp;
            this.averageW = averageW;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // InitViews fills cpuModelLabel and comLabel from the hardware first, because
            // GetFootprintData looks data up by those label texts.
            InitViews();
            if (runApp == null)
            {
                GetFootprintData();
                GetCarbonIntensity();
            }
            else
            {
                StartRun();
            }
            // Clearing ActiveControl drops focus from the chart whenever it receives it, so
            // keyboard focus never rests on the chart.
            chart1.GotFocus += (s, ee) => this.ActiveControl = null;
        }

        /// <summary>
        /// 檢測視窗：顯示設定視窗給的數值，選好程式、範圍與時長後開始監控
        /// </summary>
        private void StartRun()
        {
            // These overwrite the label values InitViews read from this machine with the ones the
            // settings form collected.
            cpuModelLabel.Text = runCpuModel;
            comLabel.Text = runComModel;
            // Example: with lifeTime 4 the label reads "1小時 / 4年".
            tsValLabel.Text = $"1小時 / {lifeTime}年";
            iValLabel.Text = "0.474 kgCO2 / kWh";//碳強度
            iValHourLabel.Text = $"{carbonIntensityHour} kgCO2 / kWh";
            // scopeCombo_SelectedIndexChanged picks finalEmbedded and teValLabel for this scope.
            scopeCombo.SelectedItem = runScope;
            // The period must be one of the four listed strings; otherwise MonitorBtn_Click
            // re-enables the controls and returns without monitoring.
            monitorPeriodCombo.SelectedItem = runPeriod;
            // A background process picked with 包含背景程式 is missing from the foreground list.
            if (!appCombo.Items.Contains(runApp))
                appCombo.Items.Add(runApp);
            // MonitorBtn_Click returns at once if nothing is selected, so this selection must
            // succeed before the call below.
            appCombo.SelectedItem = runApp;
            // A run window has no settings button of its own; only the home window opens
            // SettingsForm.
            btnCarbonCalculator.Visible = false;
            // InitViews left the button text as "開始監控", so this call starts monitoring rather than
            // stopping it.
            MonitorBtn_Click(monitorBtn, EventArgs.Empty);
        }

        /// <summary>
        /// 開啟檢測設定視窗並隱藏首頁
        /// </summary>
        private void BtnCarbonCalculator_Click(object sender, EventArgs e)
        {
            // The settings form is created lazily and reused, so later opens keep what it fetched.
            // It is given this form and the two model texts.
            if (settingsForm == null)
                settingsForm = new SettingsForm(this, cpuModelLabel.Text, comLabel.Text);
            // The home form is only hidden, not closed, so its state survives while the settings
            // window is shown.
            Hide();
            settingsForm.Show();
        }

        /// <summary>
        /// Boavizta API怠取得碳排強度數據
        /// </summary>
        private void GetFootprintData()
        {
            //Boavizta API
            double[] footprint = FileUtils.GetFootprintInfo(comLabel.Text);
            // A CPU TDP found by FileUtils for this model takes precedence over any API value (see
            // the override further down).
            double? cpuTdp = FileUtils.GetCpuTdp(cpuModelLabel.Text);
            Console.WriteLine($"cpuTdp：{cpuTdp}");
            Console.WriteLine("footprint：" + (footprint != null ? string.Join(", ", footprint) : "null"));

            // Both API results may be null; every use below checks for that before reading nested
            // values.
            var result = BoaviztaApiUtils.GetLaptopFootprint();
            var cpuResult = BoaviztaApiUtils.GetCpuFootprint(cpuModelLabel.Text);

            Console.WriteLine($"cpuResult tdp：{cpuResult?.Verbose?.tdp?.value}");
            Console.WriteLine($"cpuResult avg_power：{cpuResult?.Verbose?.avg_power?.value}");

            if (result != null && result.Impacts != null && result.Impacts.Gwp != null && result.Impacts.Gwp.Embedded != null)//Boavizta API
            {
                Console.WriteLine($"### GWP Embedded: {result.Impacts.Gwp.Embedded.Value} {result.Impacts.Gwp.Unit}, {result.Verbose.hours_life_time.value / 24 / 365}");
               
                // A local footprint entry wins. The API embedded value and lifetime are used only
                // when FileUtils has none, and the footprint block below overwrites them
                // otherwise.
                if (footprint == null)
                {
                    embedded = result.Impacts.Gwp.Embedded.Value;
                    // The hours of life time are converted to years: 35040 / 24 / 365 = 4.
                    lifeTime = result.Verbose.hours_life_time.value / 24 / 365;
                }
                

                // TDP fallback order when no local TDP exists: the CPU result's tdp, then the CPU
                // result's avg_power, then the laptop result's avg_power.
                if (cpuTdp == null)
                {
                    if (cpuResult != null)
                    {
                        if (cpuResult.Verbose.tdp != null)
                        {
                            tdp = cpuResult.Verbose.tdp.value;
                            Console.WriteLine($"### Boavizta API get cpu tdp");
                        }
                        else
                        {
                            tdp = cpuResult.Verbose.avg_power.value;
                            Console.WriteLine($"### Boavizta API no cpu tdp, avg_power");
                        }
                    }
                    else
                    {
                        tdp = result.Verbose.avg_power.value;
                    }
                    
                }

                // averageW always comes from the laptop result, whatever source supplied tdp.
                averageW = result.Verbose.avg_power.value;
            }
            else
            {
                // If this branch runs and FileUtils has nothing either, embedded, lifeTime and tdp
                // keep their previous values, which start at 0.
                Console.WriteLine("### 無法取得 Boavizta API 資料");
            }

            if (footprint != null)
            {
                // footprint[0] is scaled down by the fraction in footprint[1]. For example, 300
                // and 0.2 give 300 × 0.8 = 240; footprint[2] is taken as the lifetime in years.
                embedded = footprint[0] * (1 - footprint[1]);
                lifeTime = footprint[2];
            }

            
            if (cpuTdp != null)
            {
                // Applied after the API branch so that a locally known TDP always overrides the
                // API one.
                tdp = (double)cpuTdp;
            }
            
            Console.WriteLine($"embedded：{embedded}");
            Console.WriteLine($"lifeTime：{lifeTime}");
            Console.WriteLine($"tdp：{tdp}");
            Console.WriteLine($"averageW：{averageW}");
            
            tsValLabel.Text = $"1小時 / {lifeTime}年";

            //Boavizta API CPU GWP Embedded
            if (cpuResult != null && cpuResult.Impacts.Gwp.Embedded != null)
            {
                // The CPU embedded value also becomes finalEmbedded, matching the "CPU" scope that
                // InitViews selects by default.
                cpuEmbedded = cpuResult.Impacts.Gwp.Embedded.Value;
                finalEmbedded = cpuEmbedded;
            }
            Console.WriteLine($"cpuEmbedded：{cpuEmbedded}");
            Console.WriteLine($"finalEmbedded：{finalEmbedded}");
            // If the CPU result gave no embedded value, this shows the current finalEmbedded,
            // which starts at 0.
            teValLabel.Text = $"{finalEmbedded} kgCO2";

        }

        /// <summary>
        /// 呼叫Electricity Maps API取得碳強度數據
        /// </summary>
        /// <returns></returns>
        private double GetCarbonIntensity()
        {
            // Only carbonIntensityHour and the timestamp come from the API; carbonIntensity and
            // iValLabel stay at the fixed 0.474.
            CarbonIntensityResponse carbonIntensityResult = EtcApiUtils.GetCarbonIntensity();
            if (carbonIntensityResult != null && carbonIntensityResult.data != null)
            {
                Console.WriteLine($"### Carbon Intensity: {carbonIntensityResult.data.carbon_intensity} {carbonIntensityResult.data.emission_factor_type}");
                // Divided by 1000 to give the kgCO2/kWh figure the label shows; for example, 500
                // becomes 0.5.
                carbonIntensityHour = carbonIntensityResult.data.carbon_intensity/1000;
                providerUpdatedAt = carbonIntensityResult.data.provider_updated_at.ToString("yyyy-MM-dd HH:mm:ss");
                iValLabel.Text = "0.474 kgCO2 / kWh";//碳強度
                iValHourLabel.Text = $"{carbonIntensityHour} kgCO2 / kWh";

                return carbonIntensityHour;
            }
            else
            {
                // On failure carbonIntensityHour keeps its current value (0.474 from the field
                // initializer on a fresh form) and the method returns 0.474.
                Console.WriteLine("### 無法取得 Carbon Intensity API 資料，使用預設值 0.474 kgCO2/kWh");
                iValLabel.Text = "0.474 kgCO2 / kWh";//碳強度
                iValHourLabel.Text = "0.474 kgCO2 / kWh";
            }

            // Reached only through the failure branch; the success branch returns earlier.
            return 0.474;

        }

        /// <summary>
        /// 初始化介面元件與事件
        /// </summary>
        private void InitViews()
        {
            // InitViews runs both on load and from StopMonitor, so each run-window stop also
            // refreshes the process list and resets every result label.
            SetAppCombo();
            InitializeChart("秒");

            // Only battery hardware is enabled. Open must be called before ShowBatteryHealth reads
            // the sensors; the one opened by an earlier call (StopMonitor) is closed first.
            batteryComputer?.Close();
            batteryComputer = new Computer
            {
                IsBatteryEnabled = true
            };
            batteryComputer.Open();

            // 初始化顯示電池剩餘電量
            ShowBatteryCapacityByLibre();

            // 初始化顯示電池健康資訊
            ShowBatteryHealth();

            // 設定每1秒更新一次
            timer = new Timer();
            timer.Interval = 1000; // 1秒
            timer.Tick += Timer_Tick;

            monitorPeriodCombo.SelectedIndex = 0;
            scopeCombo.SelectedIndex = 0;

            // These reads replace whatever StartRun put into the model labels, so stopping a run
            // window shows this machine's models again.
            cpuModelLabel.Text = CpuUtils.GetCpuModel();
            comLabel.Text = HardwareUtils.GetComputerInfo() ?? "";

            deviceStatusLabel.Text = BatteryUtils.CheckChargingStatus();

            monitorBtn.Text = "開始監控";
            monitorBtn.Enabled = true;
            monitorPeriodCombo.Enabled = true;
            appCombo.Enabled = true;
            monitorProgressBar.Visible = false;

            totalCarbonLabel.Text = "計算中";
            totalCarbonHourLabel.Text = "計算中";
            rsValLabel.Text = "計算中";
            oValLabel.Text = "計算中";
            oValHourLabel.Text = "計算中";
            mValLabel.Text = "計算中";
            // This reset block matches the one in MonitorBtn_Click, so a stopped form looks the
            // same as one about to start.
            calculationSteps.Clear();
            stepsListView.Items.Clear();
            seq = 1;
            totalCpuUsage = 0;
            averageCpuUsage = 0;
            totalCarbon = 0;
            totalCarbonHour = 0;


        }

        /// <summary>
        /// 初始化Chart圖表
        /// </summary>
        /// <param name="unit"></param>
        private void InitializeChart(string unit)
        {
            // Clearing and re-adding the three series lets each run start with an empty chart; the
            // series names here are the keys MonitorBtn_Click and MonitorTimer_Tick look up.
            chart1.Series.Clear();
            if (unit.Equals("30分鐘") || unit.Equals("60分鐘"))
            {
                // 資料點以經過的秒數繪製，30、60分鐘亦同
                chart1.ChartAreas[0].AxisX.Title = "時間 (秒)";
                chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 1; // 整數秒格線
                chart1.ChartAreas[0].AxisX.LabelStyle.Format = "0";
                

            }
            else
            {
                chart1.ChartAreas[0].AxisX.Title = "時間 (秒)";
                chart1.ChartAreas[0].AxisX.MajorGrid.Interval = 1; // 整數秒格線
                chart1.ChartAreas[0].AxisX.LabelStyle.Format = "0";
            }

            chart1.ChartAreas[0].AxisY.Title = "CPU 使用率 (%)";
            chart1.ChartAreas[0].AxisY2.Title = "累計軟體碳排放 (O) (kgCO₂)";
            chart1.ChartAreas[0].AxisY2.Enabled = AxisEnabled.True;
            chart1.ChartAreas[0].AxisY2.LabelStyle.Format = "F10";
            chart1.ChartAreas[0].AxisX.Minimum = 0; // 讓 X 軸起點為 0
            chart1.ChartAreas[0].AxisX.LabelStyle.Format = "0";
            chart1.ChartAreas[0].AxisX.LabelStyle.IsStaggered = false; // 避免交錯標籤
            chart1.ChartAreas[0].AxisX.LabelStyle.IsEndLabelVisible = true; // 顯示最後一個標籤
            chart1.ChartAreas[0].AxisX.LabelStyle.IntervalOffset = 0; // 從 0 開始標記
            chart1.ChartAreas[0].AxisX.LabelStyle.TruncatedLabels = false; // 不截斷標籤

            // 設定 CPU 使用率曲線
            var cpuSeries = chart1.Series.Add("CPU 使用率");
            // CPU usage uses the primary Y axis (percent) and both cumulative-emission series use
            // the secondary axis; the F10 label format suits their small kg values.
            cpuSeries.ChartType = SeriesChartType.Line;
            cpuSeries.YAxisType = AxisType.Primary;
            cpuSeries.XValueType = ChartValueType.Int32;

            // 設定總碳排放量曲線
            var carbonSeries = chart1.Series.Add("累計軟體碳排放(能源署)");
            carbonSeries.ChartType = SeriesChartType.Line;
            carbonSeries.YAxisType = AxisType.Secondary;
            carbonSeries.XValueType = ChartValueType.Int32;

            // 設定總碳排放量曲線
            var carbonSeriesHour = chart1.Series.Add("累計軟體碳排放(電力地圖)");
            carbonSeriesHour.ChartType = SeriesChartType.Line;
            carbonSeriesHour.YAxisType = AxisType.Secondary;
            carbonSeriesHour.XValueType = ChartValueType.Int32;

            this.chart1.BackColor = System.Drawing.Color.Transparent; // 外部背景
            this.chart1.ChartAreas[0].BackColor = System.Drawing.Color.Transparent; // 繪圖區背景
            this.chart1.Legends[0].BackColor = System.Drawing.Color.Transparent; // 圖例背景
            this.chart1.BorderlineColor = System.Drawing.Color.Transparent;
            this.chart1.ChartAreas[0].ShadowColor = System.Drawing.Color.Transparent;

            // 取消 3D
            this.chart1.ChartAreas[0].Area3DStyle.WallWidth = 0;

            // 圖例置於上方
            this.chart1.Legends[0].Docking = System.Windows.Forms.DataVisualization.Charting.Docking.Top;


        }

        /// <summary>
        /// 停止監控
        /// </summary>
        private void StopMonitor()
        {
            // Null-conditional calls are needed because monitorTimer and progressTimer are created
            // only on the first start.
            timer?.Stop();
            monitorTimer?.Stop();
            progressTimer?.Stop();
            InitViews();
        }

        /// <summary>
        /// 設置應用程序下拉列表
        /// </summary>
        private void SetAppCombo()
        {
            // 取得所有有顯示在當前桌面的應用程式
            var processes = Process.GetProcesses();
            // Only processes with a visible main window are listed, sorted by process name.
            var desktopApps = processes
                .Where(p => !string.IsNullOrEmpty(p.MainWindowTitle) && p.MainWindowHandle != IntPtr.Zero)
                .OrderBy(p => p.ProcessName)
                .ToList();

            appCombo.Items.Clear();
            foreach (var app in desktopApps)
            {
                // Entries use the form "name (title)". MonitorBtn_Click takes the text before the
                // first space as the process name, and the report takes the text before the first
                // '('.
                appCombo.Items.Add($"{app.ProcessName} ({app.MainWindowTitle})");
            }
            // The Process objects are disposed once their name and title strings have been copied
            // into the combo.
            foreach (var p in processes) p.Dispose();

            // 預設選第一個
            if (appCombo.Items.Count > 0)
                appCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// 定時器每次時間間隔到達時的事件處理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // 更新充電狀態
            deviceStatusLabel.Text = BatteryUtils.CheckChargingStatus();

            // 取得CPU使用率
            float cpuUsage = CpuUtils.GetCpuUsage();

            // BatteryFullLifetime and BatteryLifeRemaining are in seconds, with -1 meaning
            // unknown. usedCapacity becomes -1 unless both are positive.
            float batteryPercent = SystemInformation.PowerStatus.BatteryLifePercent * 100;
            int fullCapacity = SystemInformation.PowerStatus.BatteryFullLifetime;
            int remainCapacity = SystemInformation.PowerStatus.BatteryLifeRemaining;
            int usedCapacity = fullCapacity > 0 && remainCapacity > 0 ? fullCapacity - remainCapacity : -1;

            if (usedCapacity >= 0)
            {
                TimeSpan usedTime = TimeSpan.FromSeconds(usedCapacity);
            }
            else if (remainCapacity == -1)
            {
            }
            else
            {
                TimeSpan remainTime = TimeSpan.FromSeconds(remainCapacity);
            }

            batteryTickCount++;
            // Battery sensors are refreshed on every 30th tick, that is, every 30 seconds at the
            // 1000 ms interval.
            if (batteryTickCount % 30 == 0) // 每30秒更新一次
            {
                ShowBatteryCapacityByLibre();
                ShowBatteryHealth();
            }
        }

        /// <summary>
        /// 更新電池狀態
        /// </summary>
        private void UpdateBatteryStatus()
        {
            PowerStatus status = SystemInformation.PowerStatus;
            float batteryLifePercent = status.BatteryLifePercent; // 0.0 ~ 1.0
            // Example: 0.87 × 100 gives 87, and the cast truncates any fraction.
            int remainingPercent = (int)(batteryLifePercent * 100);
            MessageBox.Show($"目前電池剩餘電量：{remainingPercent}%");
        }

        /// <summary>
        /// 重新整理按鈕點擊事件處理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefreshBtn_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// 開始監控按鈕點擊事件處理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void MonitorBtn_Click(object sender, EventArgs e)
        {
            if (appCombo.SelectedItem == null) return;
            // The same button starts and stops, depending on its text: "終止" means a run is active,
            // so the click stops it.
            if (monitorBtn.Text.Equals("終止"))
            {
                StopMonitor();
                return;
            }
            startedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            monitorBtn.Text = "終止";
            monitorPeriodCombo.Enabled = false;
            appCombo.Enabled = false;
            totalCarbon = 0; // 重置總碳排放量
            // Null from BatteryUtils becomes 0.
            remainingCapacity = BatteryUtils.GetRemainingCapacity() ?? 0;

            totalCarbonLabel.Text = "計算中";
            totalCarbonHourLabel.Text = "計算中";
            rsValLabel.Text = "計算中";
            oValLabel.Text = "計算中";
            oValHourLabel.Text = "計算中";
            mValLabel.Text = "計算中";
            calculationSteps.Clear();
            stepsListView.Items.Clear();
            seq = 1;
            totalCpuUsage = 0;
            averageCpuUsage = 0;
            totalCarbon = 0;
            totalCarbonHour = 0;
            cpuUsages.Clear();
            carbonEmissions.Clear();
            cumulativeCarbon = 0;
            currentSecond = 0;


            // 設定週期與進度條
            string unit = monitorPeriodCombo.Text;
            InitializeChart(unit);
            string selected = appCombo.SelectedItem.ToString();
            // Example: "notepad (Untitled - Notepad)" gives "notepad".
            string processName = selected.Split(' ')[0]; // 只取程式名稱

            // 取得進度條，設定秒數
            int period;
            // Each period is stored as its number of seconds, and this value becomes both the
            // progress-bar maximum and the number of samples to take.
            if (unit.Equals("1分鐘"))
                period = 60;
            else if (unit.Equals("5分鐘"))
                period = 300;
            else if (unit.Equals("30分鐘"))
                period = 1800;
            else if (unit.Equals("60分鐘"))
                period = 3600;
            else
            {
                monitorBtn.Enabled = true;
                monitorPeriodCombo.Enabled = true;
                appCombo.Enabled = true;
                return;
            }

            monitorProgressBar.Minimum = 0;
            monitorProgressBar.Maximum = period;
            monitorProgressBar.Value = 0;
            monitorProgressBar.Visible = true;


            // 啟動進度條計時器(假設監控60秒，進度條要跑60步)
            monitorTotalSeconds = period; // 記錄總秒數
            monitorElapsedSeconds = 0;
            progressElapsedSeconds = 0;
            // Both timers are created once and reused, so their Tick handlers are attached only
            // once across repeated runs.
            if (progressTimer == null)
            {
                progressTimer = new Timer();
                progressTimer.Interval = PROGRESS_INTERVAL;
                progressTimer.Tick += ProgressTimer_Tick;
            }
            progressTimer.Start(); // 啟動進度條計時器

            Process[] processes = Process.GetProcessesByName(processName);

            // If the named process has gone, the progress timer already started is stopped and the
            // UI returns to its idle state.
            if (processes.Length == 0)
            {
                progressTimer.Stop();
                monitorProgressBar.Visible = false;
                monitorBtn.Text = "開始監控";
                monitorBtn.Enabled = true;
                monitorPeriodCombo.Enabled = true;
                appCombo.Enabled = true;
                return;
            }

            // Only the first process with that name is measured. Its CPU time and the clock are
            // saved as the baseline for the first tick's difference.
            monitoredProcess = processes[0];
            lastTotalProcessorTime = monitoredProcess.TotalProcessorTime;
            lastCheckTime = DateTime.Now;

            if (monitorTimer == null)
            {
                monitorTimer = new Timer();
                monitorTimer.Interval = MONITOR_INTERVAL;
                monitorTimer.Tick += MonitorTimer_Tick;
            }
            // Seeding (0,0) puts the origin into the first two series, so their lines start at
            // zero.
            chart1.Series["CPU 使用率"].Points.AddXY(0, 0);
            chart1.Series["累計軟體碳排放(能源署)"].Points.AddXY(0, 0);
            monitorElapsedSeconds = 0;
            monitorTimer.Start();

            await Task.Delay(1); // 這行會釋放主執行緒，確保UI更新
        }

        /// <summary>
        /// 定時器每次時間間隔到達時的事件處理：特定應用程式的資源分攤計算
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitorTimer_Tick(object sender, EventArgs e)
        {
            monitorElapsedSeconds++;
            Console.WriteLine($"### monitorElapsedSeconds: {monitorElapsedSeconds}");

            // Samples are taken on ticks 1 to monitorTotalSeconds, and the next tick runs the else
            // branch to finish.
            if (monitorElapsedSeconds <= monitorTotalSeconds)
            {
                // 監控該程序的 CPU 使用率
                if (monitoredProcess != null && !monitoredProcess.HasExited)
                {
                    monitoredProcess.Refresh();
                    TimeSpan currentTotalProcessorTime = monitoredProcess.TotalProcessorTime;
                    DateTime now = DateTime.Now;

                    // CPU time used since the last tick is divided by wall time × core count.
                    // Example: 500 ms over 1000 ms on 4 cores gives 500 / 4000 × 100 = 12.5%.
                    double cpuUsedMs = (currentTotalProcessorTime - lastTotalProcessorTime).TotalMilliseconds;
                    double totalMsPassed = (now - lastCheckTime).TotalMilliseconds;

                    int coreCount = Environment.ProcessorCount;
                    double cpuUsage = (cpuUsedMs / (totalMsPassed * coreCount)) * 100;

                    // O is called twice with the same TDP, usage and 1, once with the API
                    // intensity and once with the fixed 0.474. Only the fixed one's step text goes
                    // into the list.
                    var (taskOEmission, _) = CarbonCalculatorUtils.O(carbonIntensityHour, tdp, cpuUsage, 1);
                    (double o, string oCalculationStep) = CarbonCalculatorUtils.O(carbonIntensity, tdp, cpuUsage, 1);
                    // Inserted at index 0 so the newest second appears at the top.
                    stepsListView.Items.Insert(0, new ListViewItem(new[] { $"{oCalculationStep}, O(電力地圖): {taskOEmission:F12}", seq.ToString() }));
                    seq += 1;
                    totalCpuUsage += cpuUsage;
                    totalCarbon += o;
                    totalCarbonHour += taskOEmission;

                    cpuUsages.Add(cpuUsage);
                    carbonEmissions.Add(totalCarbon);

                    // 記錄目前 CPU 與碳排數據
                    int currentSecond = monitorElapsedSeconds;

                    chart1.Series["CPU 使用率"].Points.AddXY(currentSecond, cpuUsage);
                    chart1.Series["累計軟體碳排放(能源署)"].Points.AddXY(currentSecond, totalCarbon);
                    chart1.Series["累計軟體碳排放(電力地圖)"].Points.AddXY(currentSecond, totalCarbonHour);
                    chart1.ChartAreas[0].AxisX.Maximum = monitorElapsedSeconds; // 確保 X 軸更新

                    int total = chart1.Series["CPU 使用率"].Points.Count; // 你的數據點總數
                    int interval = 1; // 你希望顯示數字的間隔（可調整）

                    // This keeps about ten X labels at most. For example, 25 points give ceil(2.5)
                    // = 3, so every third second is labeled; up to 10 points are labeled every
                    // second.
                    if (total > 10)
                        interval *= (int)Math.Ceiling(total / 10.0);
                    chart1.ChartAreas[0].AxisX.LabelStyle.Interval = interval;
                    chart1.ChartAreas[0].AxisX.MajorGrid.Interval = interval;

                    // The baseline advances only when a sample was taken. If the process has
                    // exited, ticks still count toward the period but add nothing.
                    lastTotalProcessorTime = currentTotalProcessorTime;
                    lastCheckTime = now;
                    
                    
                }
            }
            else //超過監控時間，結束監控
            {
                // Undoes the extra increment from the finishing tick, so the value equals the
                // period in seconds again.
                monitorElapsedSeconds--;
                monitorTimer.Stop();
                progressTimer.Stop();
                
                monitorBtn.Enabled = true;
                monitorPeriodCombo.Enabled = true;
                appCombo.Enabled = true;
                monitorProgressBar.Visible = false;

                // 依監控週期調整碳排放量
                string unit = monitorPeriodCombo.Text;
                // Totals are scaled to one hour: 60 × 1 min, 12 × 5 min and 2 × 30 min each give
                // 60 minutes, so a 60-minute run is left unscaled.
                if (unit.Equals("1分鐘"))
                {
                    totalCarbon *= 60;
                    totalCarbonHour *= 60;
                }

                else if (unit.Equals("5分鐘"))
                {
                    totalCarbon *= 12;
                    totalCarbonHour *= 12;
                }

                else if (unit.Equals("30分鐘"))
                {
                    totalCarbon *= 2;
                    totalCarbonHour *= 2;
                }

                // Divides by the period length, not by the number of samples taken. Example: 600
                // summed percent over a 60-second run gives 10.00%.
                averageCpuUsage = totalCpuUsage / monitorElapsedSeconds;

                Console.WriteLine($"!!! averageCpuUsage: {averageCpuUsage}");
                rsValLabel.Text = $"{averageCpuUsage:F2}%";
                oValLabel.Text = $"{totalCarbon:F10} kg CO₂";
                oValHourLabel.Text = $"{totalCarbonHour:F10} kg CO₂";

                Console.WriteLine($"!!! totalCarbon1: {totalCarbon}");
                // M receives the lifetime converted to hours, for example 4 years × 365 × 24 =
                // 35040.
                double m = CarbonCalculatorUtils.M(finalEmbedded, lifeTime * 365 * 24, averageCpuUsage);
                mValLabel.Text = $"{m:F10} kg CO₂";

                // The same M value is added to both hourly totals, so the two SCI results differ
                // only in their O part.
                totalCarbon += m;
                Console.WriteLine($"!!! totalCarbon: {totalCarbon}");


                Console.WriteLine($"!!! totalCarbonHour1: {totalCarbonHour}");
                totalCarbonHour += m;
                Console.WriteLine($"!!! totalCarbonHour: {totalCarbonHour}");

                
                totalCarbonLabel.Text = $"{totalCarbon:F11} kg CO₂ / hr";
                totalCarbonHourLabel.Text = $"{totalCarbonHour:F11} kg CO₂ / hr";
                monitorBtn.Text = "開始監控";

                endedAt = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // The report sends the process display name before '(', both totals and M rounded
                // to 12 places, the average rounded to 5, and one hour as a fraction of the
                // lifetime. Example: 1 / 35040 for 4 years.
                ProductInfuseRequest request = new ProductInfuseRequest(HardwareUtils.GetMotherboardSerialNumber(), comLabel.Text, "windows",
                    appCombo.Text.Split('(')[0].Trim()/*消費者端的認知名稱*/, Math.Round(totalCarbonHour,12), /*kg co2 eq(功能單位)*/
                    carbonIntensityHour, providerUpdatedAt, Math.Round(totalCarbon,12), carbonIntensity, DateTime.Now.Year, startedAt, endedAt, tdp, monitorElapsedSeconds,
                    Math.Round(m,12), Math.Round(averageCpuUsage,5),/*功能單位提供的時間*/ Math.Round(1/(lifeTime*365*24),12)/*年轉時*/);
                string json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
                Console.WriteLine($"!!! json: {json}");

                try
                {
                    // A failed post is only logged and shown in a message box; the results on
                    // screen stay in place.
                    EtcApiUtils.postResult(json);
                }
                catch (Exception ex)
                {
                    Console.WriteLine($"### postResult error: {ex.Message}");
                    MessageBox.Show("發生錯誤，回傳檢測報告失敗");
                }
            }


        }

        /// <summary>
        /// 監控計時器
        /// </summary>
        private Timer monitorTimer;
        /// <summary>
        /// Both timers tick every 1000 ms, so each elapsed counter counts seconds.
        /// </summary>
        private const int MONITOR_INTERVAL = 1000;

        /// <summary>
        /// 進度條計時器
        /// </summary>
        private int monitorTotalSeconds;
        /// <summary>
        /// Incremented by MonitorTimer_Tick; monitorTotalSeconds is set from the chosen period
        /// before each run starts.
        /// </summary>
        private int monitorElapsedSeconds;
        /// <summary>
        /// Opened with only battery hardware enabled by InitViews and closed when the form closes.
        /// </summary>
        private Computer batteryComputer;
        private Timer progressTimer;
        private const int PROGRESS_INTERVAL = 1000;
        /// <summary>
        /// Counted separately from monitorElapsedSeconds so the bar advances on its own timer.
        /// </summary>
        private int progressElapsedSeconds;

        /// <summary>
        /// 被監控的程序與上次取樣的 CPU 時間
        /// </summary>
        private Process monitoredProcess;
        /// <summary>
        /// CPU time and clock reading from the previous sample; each tick measures the difference
        /// from these.
        /// </summary>
        private TimeSpan lastTotalProcessorTime;
        private DateTime lastCheckTime;

        /// <summary>
        /// 定時器每次時間間隔到達時的事件處理：進度條
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ProgressTimer_Tick(object sender, EventArgs e)
        {
            progressElapsedSeconds++;

            // The value is capped at monitorTotalSeconds, which equals the bar's Maximum, so
            // setting Value never goes past the range.
            if (progressElapsedSeconds <= monitorTotalSeconds)
            {
                monitorProgressBar.Value = progressElapsedSeconds;
                Console.WriteLine($"### progressElapsedSeconds: {progressElapsedSeconds}");
            }
            else
            {
                progressTimer.Stop();
            }

        }


        /// <summary>
        /// 當用戶展開ComboBox時觸發的事件處理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AppCombo_DropDown(object sender, EventArgs e)
        {
            // The list is rebuilt on every open, which also moves the selection back to the first
            // entry.
            SetAppCombo();
        }

        public void ShowBatteryCapacityByLibre()
        {
        }

        public void ShowBatteryHealth()
        {
            float? fullCapacity = null;
            float? designedCapacity = null;

            // The Battery hardware is updated and then scanned for Energy sensors whose names
            // contain "Full" or "Design". If more than one sensor matches, the later one wins.
            foreach (var hardware in batteryComputer.Hardware)
            {
                if (hardware.HardwareType == HardwareType.Battery)
                {
                    hardware.Update();

                    foreach (var sensor in hardware.Sensors)
                    {
                        if (sensor.SensorType == LibreHardwareMonitor.Hardware.SensorType.Energy)
                        {
                            if (sensor.Name.Contains("Full"))
                                fullCapacity = sensor.Value;
                            else if (sensor.Name.Contains("Design"))
                                designedCapacity = sensor.Value;
                        }
                    }
                }
            }

            // The check on designed capacity avoids dividing by zero. Example: 45 over 50 gives
            // 90%.
            if (fullCapacity.HasValue && designedCapacity.HasValue && designedCapacity.Value > 0)
            {
                float healthPercent = (fullCapacity.Value / designedCapacity.Value) * 100;
            }
        }
    

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The field is nulled after Close so the form keeps no closed Computer.
            if (batteryComputer != null)
            {
                batteryComputer.Close();
                batteryComputer = null;
            }
        }

        private void chart1_Enter(object sender, EventArgs e)
        {
            // Moving focus to a label when the chart is entered keeps the chart from holding
            // keyboard focus.
            label2.Focus();
        }

        private void scopeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection other than the two listed items leaves finalEmbedded and the label
            // unchanged.
            var selected = scopeCombo.SelectedItem?.ToString();

            if (selected == "CPU")
            {
                teValLabel.Text = $"{cpuEmbedded} kgCO2";//CPU隱含碳排
                // finalEmbedded is what MonitorTimer_Tick passes to M, so the scope chosen here
                // sets the embodied share of the result.
                finalEmbedded = cpuEmbedded;
            }
            else if (selected == "整機")
            {
                teValLabel.Text = $"{embedded} kgCO2";//隱含碳排
                finalEmbedded = embedded;
            }

        }
    }
}
