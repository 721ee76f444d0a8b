using ApiServer;
using GreenCalculator.api.data.response;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static GreenCalculator.Tests.Ui;

namespace GreenCalculator.Tests
{
    public class SettingsFormTests
    {
        /// <summary>Opens the settings window the way a user does, from the home window's button.</summary>
        private static SettingsForm OpenSettings(MainForm home)
        {
            home.Show();
            Find<Button>(home, "btnCarbonCalculator").PerformClick();
            // Single fails if the click opened no settings window or more than one.
            return Application.OpenForms.OfType<SettingsForm>().Single();
        }

        /// <summary>The number a result label shows before its unit.</summary>
        private static double Number(string label, string unit)
        {
            Assert.EndsWith(unit, label);
            // "42.5%" with the unit "%" leaves 42.5; the parse follows the current culture's
            // decimal sign.
            return double.Parse(label.Substring(0, label.Length - unit.Length));
        }

        private static Color ButtonFill(Button button)
        {
            using (var bitmap = new Bitmap(button.Width, button.Height))
            {
                // Reads the colour actually painted, rather than a property, at 8 pixels in and
                // half the height.
                button.DrawToBitmap(bitmap, new Rectangle(0, 0, button.Width, button.Height));
                return bitmap.GetPixel(8, button.Height / 2);
            }
        }

        [Fact]
        public void StartButton_IsEnabledOnlyOnceTheIntensityCame()
        {
            using (new StandInServer(509))
            {
                Run(() =>
                {
                    var settings = OpenSettings(new MainForm());
                    var start = Find<Button>(settings, "monitorBtn");

                    // Before the intensity arrives, the button is disabled and painted light grey.
                    Assert.False(start.Enabled);
                    Assert.Equal(Color.LightGray.ToArgb(), ButtonFill(start).ToArgb());
                    // PumpUntil keeps handling messages so the fetch can complete on this thread;
                    // after that, the fill turns blue.
                    Assert.True(PumpUntil(() => start.Enabled));
                    Assert.Equal(Color.FromArgb(85, 200, 242).ToArgb(), ButtonFill(start).ToArgb());
                });
            }
        }

        [Fact]
        public void WithoutBackend_StartButtonStaysDisabled()
        {
            Run(() =>
            {
                var start = Find<Button>(OpenSettings(new MainForm()), "monitorBtn");
                // Three seconds of handled messages; the result is ignored, since the button must
                // stay disabled either way.
                PumpUntil(() => start.Enabled, 3);
                Assert.False(start.Enabled);
            });
        }

        [Fact]
        public void AppList_AddsBackgroundProcessesAndFilters()
        {
            // OwnProcess keeps this process busy while the app list is read.
            using (var process = new OwnProcess())
            {
                Run(() =>
                {
                    var settings = OpenSettings(new MainForm());
                    var apps = Find<ComboBox>(settings, "appCombo");
                    string own = $"{process.Name} (1)";
                    // Without background processes, the test's own entry isn't listed.
                    Assert.DoesNotContain(own, apps.Items.Cast<string>());

                    Find<CheckBox>(settings, "backgroundCheck").Checked = true;
                    Assert.Contains(own, apps.Items.Cast<string>());
                    Assert.True(apps.Items.Count > 1);

                    // An upper-case search still keeps exactly this entry, so the filter ignores
                    // case.
                    Find<TextBox>(settings, "searchBox").Text = process.Name.ToUpper();
                    Assert.Equal(new[] { own }, apps.Items.Cast<string>());
                });
            }
        }

        [Fact]
        public void BackAndClose_HideSettingsAndShowHomeAgain()
        {
            Run(() =>
            {
                var home = new MainForm();
                var settings = OpenSettings(home);
                // Opening the settings hides the home window.
                Assert.False(home.Visible);

                Find<Button>(settings, "backBtn").PerformClick();
                Assert.True(home.Visible);
                Assert.False(settings.Visible);

                // Reopening gives the same instance, so the back button hides the settings instead
                // of disposing them.
                Assert.Same(settings, OpenSettings(home));
                Assert.True(settings.Visible);
                // Closing also only hides: the window stays undisposed and home shows again.
                settings.Close();
                Assert.True(home.Visible);
                Assert.False(settings.Visible);
                Assert.False(settings.IsDisposed);
            });
        }

        /// <summary>
        /// Picks the app (the test's own process), 整機 and 1分鐘, presses 開始檢測 and hands each second of the
        /// measurement window to <paramref name="watch"/> until it returns true.
        /// </summary>
        private static void RunMeasurement(string app, Func<MainForm, bool> watch)
        {
            Run(() =>
            {
                var home = new MainForm();
                var settings = OpenSettings(home);
                var start = Find<Button>(settings, "monitorBtn");
                // Start is only pressed once the intensity has enabled it.
                Assert.True(PumpUntil(() => start.Enabled));
                Find<CheckBox>(settings, "backgroundCheck").Checked = true;
                Find<TextBox>(settings, "searchBox").Text = app;
                Find<ComboBox>(settings, "scopeCombo").SelectedItem = "整機";
                Find<ComboBox>(settings, "monitorPeriodCombo").SelectedItem = "1分鐘";

                // A Windows Forms timer, whose ticks run on this thread inside the modal loop that
                // start's click runs.
                var timer = new Timer { Interval = 1000 };
                int ticks = 0;
                timer.Tick += (s, e) =>
                {
                    // The measurement window is a second MainForm, told apart from home by
                    // reference.
                    var run = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f != home);
                    // Ticks count only while the window is open and watch says no. Past 120 of
                    // them the window is closed anyway, so a run that never finishes can't hang
                    // the test.
                    if (run != null && (watch(run) || ++ticks > 120))
                    {
                        timer.Stop();
                        run.Close();
                    }
                };
                timer.Start();
                // The measurement window is modal: this returns once the timer closed it.
                start.PerformClick();
                timer.Stop();
            });
        }

        [Fact]
        public void StartButton_MeasuresTheChosenAppToResultsAndUploadsThem()
        {
            // Read in watch on the UI thread and checked once RunMeasurement has returned.
            string rs = null, o = null, m = null, total = null;
            int steps = 0;
            string firstStep = null;
            using (var server = new StandInServer(509))
            using (var process = new OwnProcess())
            {
                RunMeasurement(process.Name, run =>
                {
                    total = Find<Label>(run, "totalCarbonLabel").Text;
                    // 計算中 (calculating) means no result yet, so the test waits for the next
                    // second.
                    if (total == "計算中")
                        return false;
                    rs = Find<Label>(run, "rsValLabel").Text;
                    o = Find<Label>(run, "oValLabel").Text;
                    m = Find<Label>(run, "mValLabel").Text;
                    var list = Find<ListView>(run, "stepsListView");
                    steps = list.Items.Count;
                    // The list's last item is taken as the first step; only its start is checked.
                    firstStep = list.Items[steps - 1].Text;
                    return true;
                });

                // Exactly one upload reached the server, read back as the echoed payload type.
                var sent = server.Results.Single().ToObject<RawRequestPayload>();
                Assert.Equal(process.Name, sent.measured_app_name);
                Assert.Equal("HP EliteBook 840 G5", sent.device_model);
                Assert.Equal(60, sent.duration_seconds);
                Assert.Equal(0.509, sent.factor_emaps);
                Assert.Equal(0.474, sent.factor_moea);
                Assert.Equal(15, sent.cpu_power_consumption); // the CPU's TDP from the footprint service

                double average = sent.cpu_avg_percentage;
                Assert.InRange(average, 1, 100);
                // The RS label shows the same average to two decimals.
                Assert.Equal(average, Number(rs, "%"), 0.01);
                // 整機 with the local footprint file: 241.63 kgCO2 over 4 years, one hour of it, times RS
                // (the RS sent is rounded to 5 decimals, hence the tolerances).
                double expectedM = 241.63 / 35040 * average / 100;
                Assert.Equal(expectedM, sent.embodied_carbon_emissions, 1e-9);
                Assert.Equal(sent.embodied_carbon_emissions, Number(m, " kg CO₂"), 1e-10);
                // One hour of 35040: 1 / 35040 ≈ 0.000028538813.
                Assert.Equal(Math.Round(1.0 / 35040, 12), sent.device_total_lifespan_hours);
                // 60 one-second samples scaled to one hour: TDP × RS × I per hour, in kg, plus M.
                Assert.Equal(15 * average / 100 / 1000 * 0.474 + expectedM, sent.emissions_moea, 1e-8);
                Assert.Equal(15 * average / 100 / 1000 * 0.509 + expectedM, sent.emissions_emaps, 1e-8);
                // The labels show the unrounded values, the request carries them rounded to 12 places.
                Assert.Equal(sent.emissions_moea, Number(total, " kg CO₂ / hr"), 1e-11);
                // O is the total less M, the operational part alone.
                Assert.Equal(sent.emissions_moea - sent.embodied_carbon_emissions, Number(o, " kg CO₂"), 1e-10);
                // One step for each one-second sample of the minute.
                Assert.Equal(60, steps);
                Assert.StartsWith("E = 15W × ", firstStep);
            }
        }

        [Fact]
        public void Stop_EndsTheMeasurementAndResetsTheWindow()
        {
            string button = null, rs = null;
            int stepsAtStop = -1, stepsLater = -1, secondsAfterStop = 0;
            using (var server = new StandInServer(509))
            using (var process = new OwnProcess())
            {
                RunMeasurement(process.Name, run =>
                {
                    var list = Find<ListView>(run, "stepsListView");
                    var monitor = Find<Button>(run, "monitorBtn");
                    if (button == null)
                    {
                        // Wait for at least two samples so the stop comes mid-run.
                        if (list.Items.Count < 2)
                            return false;
                        // While the measurement runs, the window's button reads 終止 (stop).
                        Assert.Equal("終止", monitor.Text);
                        monitor.PerformClick();
                        // Button text, RS and step count are read right after the click, before
                        // any later message.
                        button = monitor.Text;
                        rs = Find<Label>(run, "rsValLabel").Text;
                        stepsAtStop = list.Items.Count;
                        return false;
                    }
                    // Two more seconds: no sample may come after 終止.
                    stepsLater = list.Items.Count;
                    // True on the second tick after the stop, which closes the window.
                    return ++secondsAfterStop == 2;
                });
                // A stopped measurement uploads nothing.
                Assert.Empty(server.Results);
            }

            // The button is back to 開始監控 (start monitoring) and RS is back to 計算中. The steps list
            // was emptied at once and is still empty two seconds later.
            Assert.Equal("開始監控", button);
            Assert.Equal("計算中", rs);
            Assert.Equal(0, stepsAtStop);
            Assert.Equal(0, stepsLater);
        }

        [Fact]
        public void OnADesktopWithoutBattery_UsesTheDesktopArchetype()
        {
            string description = Path.GetTempFileName();
            // A desktop (PCSystemType 1) whose model the footprint file doesn't list, with a CPU
            // the service doesn't know and no battery class.
            File.WriteAllText(description, @"{
                ""Win32_Processor"": [ { ""Name"": ""Some Future CPU"" } ],
                ""Win32_ComputerSystem"": [ { ""Model"": ""Unlisted Tower"", ""PCSystemType"": 1 } ],
                ""Win32_BaseBoard"": [ { ""SerialNumber"": ""T1"" } ] }");
            Environment.SetEnvironmentVariable("GREENCALCULATOR_MACHINE", description);
            try
            {
                using (new StandInServer(509))
                {
                    Run(() =>
                    {
                        var home = new MainForm();
                        var settings = OpenSettings(home);
                        Assert.True(PumpUntil(() => Find<Button>(settings, "monitorBtn").Enabled));

                        Assert.Equal("無電池", Find<Label>(home, "deviceStatusLabel").Text);
                        // Not in the footprint file: the desktop archetype's 280 kgCO2eq over 43800 hours.
                        Assert.Equal(280.0, Field<double>(settings, "embedded"));
                        // 43800 hours are 5 years of 8760 hours.
                        Assert.Equal(5.0, Field<double>(settings, "lifeTime"));
                        // A CPU the service doesn't know has no TDP: its average power stands in.
                        Assert.Equal(32.5, Field<double>(settings, "tdp"));
                    });
                }
            }
            finally
            {
                // Cleared even on failure, so later tests read the default laptop description
                // again.
                Environment.SetEnvironmentVariable("GREENCALCULATOR_MACHINE", null);
                File.Delete(description);
            }
        }
    }
}
