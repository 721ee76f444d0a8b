/*
 * Collects the options for a monitoring run and passes them, with the footprint and
 * carbon-intensity values it fetches, to a new MainForm. On load the monitor button is disabled,
 * the hardware footprint values are gathered from FileUtils and BoaviztaApiUtils, and then the
 * grid carbon intensity is fetched; only a successful intensity fetch turns the button on. The
 * process list is rebuilt from the running processes whenever the list drops down, the background
 * checkbox changes or the search text changes. Closing or going back hides this form and shows
 * homeForm again.
 */
using GreenCalculator.api.data.response;
using GreenCalculator.utils;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GreenCalculator
{
    public partial class SettingsForm : Form
    {
        private readonly MainForm homeForm;
        private string cpuModel = "";
        private string comModel = "";
        /// <summary>
        /// Used as the carbon intensity when the intensity box is empty; a successful fetch
        /// replaces it with the API value divided by 1000.
        /// </summary>
        private double carbonIntensityHour = 0.474;
        private string providerUpdatedAt = null;
        /// <summary>
        /// Holds the same entries as appCombo and is rebuilt with it on every SetAppCombo call.
        /// </summary>
        private List<string> allProcessList = new List<string>();
        private bool isCarbonIntensityReady = false;
        /// <summary>
        /// These stay 0 when none of their sources yields a value, and are passed to MainForm as
        /// they stand.
        /// </summary>
        private double embedded = 0;
        private double cpuEmbedded = 0;
        private double finalEmbedded = 0;
        private double lifeTime = 0;
        private double tdp = 0;
        private double averageW = 0;
        public SettingsForm(MainForm homeForm, string cpuModel, string comModel)
        {
            InitializeComponent();
            this.homeForm = homeForm;
            this.cpuModel = cpuModel;
            this.comModel = comModel;
            StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// The button is disabled before the awaits so a run cannot start until the intensity fetch
        /// at the end re-enables it; footprint data is loaded first, then the intensity.
        /// </summary>
        private async void SettingsForm_Load(object sender, EventArgs e)
        {
            InitViews();
            monitorBtn.Enabled = false;
            await GetFootprintData();
            await GetCarbonIntensityAsync();
        }

        private void SettingsForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            homeForm.Show();
        }

        /// <summary>
        /// The process list is filled before the two fixed combos get their first items selected.
        /// </summary>
        void InitViews()
        {
            SetAppCombo("");

            monitorPeriodCombo.SelectedIndex = 0;

            scopeCombo.SelectedIndex = 0;
        }

        /// <summary>
        /// Foreground processes give one entry each as "name (window title)", while the rest are
        /// grouped by name with a count, so three windowless svchost processes become "svchost
        /// (3)". Foreground entries come first, each part sorted by name. A blank or whitespace
        /// filter keeps every entry; otherwise a case-insensitive substring match on the whole
        /// entry is used.
        /// </summary>
        void SetAppCombo(string filter = "")
        {
            appCombo.Items.Clear();
            allProcessList.Clear();

            var processes = Process.GetProcesses();

            var foreground = processes
                .Where(p => !string.IsNullOrEmpty(p.MainWindowTitle) && p.MainWindowHandle != IntPtr.Zero)
                .OrderBy(p => p.ProcessName).Select(p => p.ProcessName + " (" + p.MainWindowTitle + ")");

            var background = processes
                .Where(p => string.IsNullOrEmpty(p.MainWindowTitle) || p.MainWindowHandle == IntPtr.Zero)
                .GroupBy(p => p.ProcessName).OrderBy(g => g.Key)
                .Select(g => string.Format("{0} ({1})", g.Key, g.Count()));


            List<string> combineList = new List<string>();

            if (backgroundCheck.Checked)
            {
                combineList.AddRange(foreground);
                combineList.AddRange(background);
            }
            else
            {
                combineList.AddRange(foreground);
            }
            // Only the names are kept, so the processes are released here.
            foreach (var p in processes) p.Dispose();

            var list = string.IsNullOrWhiteSpace(filter) ? combineList : combineList.Where(x => x.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0).ToList();

            foreach (var item in list)
            {
                appCombo.Items.Add(item);
                allProcessList.Add(item);
            }
            // With no matching entries, the combo is left empty and nothing is selected.
            if (appCombo.Items.Count > 0) appCombo.SelectedIndex = 0;
        }
        /// <summary>
        /// A non-empty intensity box overrides the fetched value, and the time text then becomes
        /// the fixed label instead of the provider timestamp. ShowDialog blocks this form until the
        /// MainForm closes.
        /// </summary>
        private void monitorBtn_Click(object sender, EventArgs e)
        {
            double cIntensity = carbonIntensityBox.Text != "" ? double.Parse(carbonIntensityBox.Text) : carbonIntensityHour;
            string dataTime = carbonIntensityBox.Text != "" ? "指定排碳系數" : providerUpdatedAt;
            new MainForm(homeForm, appCombo.Text, cpuModel, comModel, scopeCombo.Text, monitorPeriodCombo.Text, cIntensity, dataTime, embedded, cpuEmbedded, finalEmbedded, lifeTime, tdp, averageW).ShowDialog();
        }

        /// <summary>
        /// Refreshing on every drop-down picks up processes started since the last rebuild, still
        /// honouring the current search text.
        /// </summary>
        private void AppCombo_DropDown(object sender, EventArgs e)
        {
            SetAppCombo(searchBox.Text);
        }

        private void backgroundCheck_CheckedChanged(object sender, EventArgs e)
        {
            SetAppCombo(searchBox.Text);
        }

        private void searchBox_TextChanged(object sender, EventArgs e)
        {
            SetAppCombo(searchBox.Text);
        }

        /// <summary>
        /// The API call runs on a worker thread; the code after the await runs back on the UI
        /// context, so setting monitorBtn.Enabled at the end is allowed. A null response, null data
        /// or any exception leaves carbonIntensityHour unchanged and the button disabled.
        /// </summary>
        async Task GetCarbonIntensityAsync()
        {
            try
            {
                var response = await Task.Run(() => EtcApiUtils.GetCarbonIntensity());
                if (response != null && response.data != null)
                {
                    // The API value is scaled down by 1000, so 474 becomes 0.474.
                    carbonIntensityHour = response.data.carbon_intensity / 1000.0;
                    providerUpdatedAt = response.data.provider_updated_at.ToString("yyyy-MM-dd HH:mm:ss");
                    isCarbonIntensityReady = true;
                }
                else
                {
                    isCarbonIntensityReady = false;
                }
            }
            catch
            {
                isCarbonIntensityReady = false;
            }

            monitorBtn.Enabled = isCarbonIntensityReady;
        }

        /// <summary>
        /// FileUtils values take precedence over Boavizta ones: device embedded and lifetime come
        /// from the API only when the footprint lookup returns null, and a file TDP overrides any
        /// API TDP. Without a file TDP, the CPU result's tdp is used, then its avg_power, then the
        /// device avg_power.
        /// </summary>
        async Task GetFootprintData()
        {
            var footprint = await Task.Run(() => FileUtils.GetFootprintInfo(comModel));
            var cpuTdp = await Task.Run(() => FileUtils.GetCpuTdp(cpuModel));
            Console.WriteLine($"cpuTdp：{cpuTdp}");
            Console.WriteLine("footprint：" + (footprint != null ? string.Join(", ", footprint) : "null"));
            BoaviztaResponse apiResult;
            // The device footprint model is chosen by form factor, laptop or desktop.
            if (HardwareUtils.IsLaptop())
            {
                apiResult = await Task.Run(() => BoaviztaApiUtils.GetLaptopFootprint());
            }
            else
            {
                apiResult = await Task.Run(() => BoaviztaApiUtils.GetDesktopFootprint());
            }

            var cpuResult = await Task.Run(() => BoaviztaApiUtils.GetCpuFootprint(cpuModel));

            Console.WriteLine($"cpuResult tdp：{cpuResult?.Verbose.tdp?.value}");
            Console.WriteLine($"cpuResult avg_power：{cpuResult?.Verbose.avg_power.value}");

            if (apiResult != null && apiResult.Impacts != null && apiResult.Impacts.Gwp != null && apiResult.Impacts.Gwp.Embedded != null)
            {
                Console.WriteLine($"### GWP Embedded: {apiResult.Impacts.Gwp.Embedded.Value} {apiResult.Impacts.Gwp.Unit}, {apiResult.Verbose.hours_life_time.value/24/365}");
                if (footprint == null)
                {
                    embedded = apiResult.Impacts.Gwp.Embedded.Value;
                    // Hours are turned into years, so 35040 hours gives 35040/24/365 = 4.
                    lifeTime = apiResult.Verbose.hours_life_time.value/24/365;
                }
                if (cpuTdp == null)
                {
                    if (cpuResult != null)
                    {
                        if (cpuResult.Verbose.tdp != null)
                        {
                            tdp = cpuResult.Verbose.tdp.value;
                            Console.WriteLine("### Boavizta API get cpu tdp");
                        }
                        else
                        {
                            tdp = cpuResult.Verbose.avg_power.value;
                            Console.WriteLine("### Boavizta API no cpu tdp, avg_power");
                        }
                    }
                    else
                    {
                        tdp = apiResult.Verbose.avg_power.value;
                    }
                }
                // The average power always comes from the device result, whatever source supplied
                // the TDP.
                averageW = apiResult.Verbose.avg_power.value;
            }
            else
            {
                Console.WriteLine("### 無法取得 Boavizta API 資料");
            }

            if (footprint != null)
            {
                // The first footprint value is reduced by the fraction in the second, so 300 and
                // 0.2 give 300 × 0.8 = 240; the third value is used as the lifetime directly.
                embedded = footprint[0] * (1 - footprint[1]);
                lifeTime = footprint[2];
            }

            if (cpuTdp != null)
            {
                tdp = (double)cpuTdp;
            }
            

            Console.WriteLine($"embedded：{embedded}");
            Console.WriteLine($"lifeTime：{lifeTime}");
            Console.WriteLine($"tdp：{tdp}");
            Console.WriteLine($"averageW：{averageW}");

            // finalEmbedded is set only from the CPU embedded value; without one, both stay 0.
            if (cpuResult != null && cpuResult.Impacts.Gwp.Embedded != null)
            {
                cpuEmbedded = cpuResult.Impacts.Gwp.Embedded.Value;
                finalEmbedded = cpuEmbedded;
            }

            Console.WriteLine($"cpuEmbedded：{cpuEmbedded}");
            Console.WriteLine($"finalEmbedded：{finalEmbedded}");
        }

        /// <summary>
        /// Hiding instead of closing keeps this instance and its fetched values for when homeForm
        /// shows it again.
        /// </summary>
        private void backBtn_Click(object sender, EventArgs e)
        {
            this.Hide();
            homeForm.Show();
        }

        private void SettingsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A user's close is cancelled and the form is hidden, so this instance and its fetched
            // values are kept for reuse. Application exit and shutdown let it close.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
            homeForm.Show();
        }
    }
}
