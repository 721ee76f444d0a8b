using ApiServer;
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static GreenCalculator.Tests.Ui;

namespace GreenCalculator.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void Start_OpensMainFormWithMachineAndFetchedFactors()
        {
            // Filled on the UI thread inside Run and checked once Run has returned.
            string computer = null, cpu = null, status = null, te = null, ts = null, i = null, iHour = null;
            // The server's 509 comes back as the 0.509 kgCO2 / kWh hourly intensity asserted
            // below.
            using (new StandInServer(509))
            {
                Run(() =>
                {
                    EventHandler look = null;
                    // The entry point does not return while its window is open, so the labels are
                    // read from an Idle handler. It waits for a visible form, unhooks itself so it
                    // runs once, and then closes the window so the entry point can return.
                    look = (s, e) =>
                    {
                        if (Application.OpenForms.Count == 0 || !Application.OpenForms[0].Visible)
                            return;
                        Application.Idle -= look;
                        var form = Application.OpenForms[0];
                        computer = Find<Label>(form, "comLabel").Text;
                        cpu = Find<Label>(form, "cpuModelLabel").Text;
                        status = Find<Label>(form, "deviceStatusLabel").Text;
                        te = Find<Label>(form, "teValLabel").Text;
                        ts = Find<Label>(form, "tsValLabel").Text;
                        i = Find<Label>(form, "iValLabel").Text;
                        iHour = Find<Label>(form, "iValHourLabel").Text;
                        form.Close();
                    };
                    Application.Idle += look;
                    typeof(MainForm).Assembly.EntryPoint.Invoke(null, null);
                });
            }

            // From the machine description, the CPU's footprint, the local footprint file's lifetime
            // and the backend's hourly intensity.
            Assert.Equal("HP EliteBook 840 G5", computer);
            Assert.Equal("Intel(R) Core(TM) i7-8650U CPU @ 1.90GHz", cpu);
            Assert.Equal("充電中", status);
            // 11.622 is the embedded carbon that the footprint service gives this CPU, as the
            // footprint test in ServiceTests also checks.
            Assert.Equal("11.622 kgCO2", te);
            // One hour out of the footprint file's four-year lifetime.
            Assert.Equal("1小時 / 4年", ts);
            Assert.Equal("0.474 kgCO2 / kWh", i);
            Assert.Equal("0.509 kgCO2 / kWh", iHour);
        }

        [Fact]
        public void WithoutServer_MainFormOpensWithDefaults()
        {
            Run(() =>
            {
                var form = new MainForm();
                form.Show();

                Assert.Equal("HP EliteBook 840 G5", Find<Label>(form, "comLabel").Text);
                // No CPU footprint, so TE stays 0; the intensities keep the 0.474 default.
                Assert.Equal("0 kgCO2", Find<Label>(form, "teValLabel").Text);
                Assert.Equal("1小時 / 4年", Find<Label>(form, "tsValLabel").Text);
                Assert.Equal("0.474 kgCO2 / kWh", Find<Label>(form, "iValHourLabel").Text);
            });
        }

        [Fact]
        public void Scope_SwitchesTotalEmbeddedBetweenCpuAndWholeMachine()
        {
            using (new StandInServer(509))
            {
                Run(() =>
                {
                    var form = new MainForm();
                    form.Show();
                    var scope = Find<ComboBox>(form, "scopeCombo");
                    var te = Find<Label>(form, "teValLabel");

                    // 整機 is the whole machine: 331 × (1 − 0.27) = 241.63.
                    scope.SelectedItem = "整機";
                    // The local footprint file: 331 kgCO2e less its 27% use phase.
                    Assert.Equal("241.63 kgCO2", te.Text);
                    scope.SelectedItem = "CPU";
                    // Back on CPU, the label shows the service's CPU footprint again.
                    Assert.Equal("11.622 kgCO2", te.Text);
                });
            }
        }

        [Fact]
        public void AppList_IsRebuiltOnDropDown()
        {
            Run(() =>
            {
                var form = new MainForm();
                form.Show();
                var apps = Find<ComboBox>(form, "appCombo");
                // A stale entry that no running process backs.
                apps.Items.Add("closed-app (gone)");

                // OnDropDown is protected, so reflection raises DropDown as opening the list
                // would; the rebuilt list must drop the stale entry.
                typeof(ComboBox).GetMethod("OnDropDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(apps, new object[] { EventArgs.Empty });

                Assert.DoesNotContain("closed-app (gone)", apps.Items.Cast<object>());
            });
        }
    }
}
