// Stand-in for LibreHardwareMonitorLib's LibreHardwareMonitor.Hardware, which NuGet doesn't serve
// here. With IsBatteryEnabled, Open finds the batteries under /sys/class/power_supply and gives
// each its full-charge and design energy (Wh) as Energy sensors; no battery, no hardware.
using System.Collections.Generic;
using System.IO;

namespace LibreHardwareMonitor.Hardware
{
    /// <summary>
    /// Only Battery here, where LibreHardwareMonitor's HardwareType also lists kinds such as Cpu,
    /// GpuNvidia, Memory and Storage.
    /// </summary>
    public enum HardwareType
    {
        Battery
    }

    /// <summary>
    /// Only Energy here, where the real SensorType also has kinds such as Temperature, Load, Power
    /// and Voltage.
    /// </summary>
    public enum SensorType
    {
        Energy
    }

    public interface ISensor
    {
        SensorType SensorType { get; }
        string Name { get; }
        float? Value { get; }
    }

    public interface IHardware
    {
        HardwareType HardwareType { get; }
        ISensor[] Sensors { get; }
        void Update();
    }

    public class Computer
    {
        private const string PowerSupplyFolder = "/sys/class/power_supply";

        public bool IsBatteryEnabled { get; set; }

        public IList<IHardware> Hardware { get; } = new List<IHardware>();

        public void Open()
        {
            if (!IsBatteryEnabled || !Directory.Exists(PowerSupplyFolder))
                return;
            foreach (string folder in Directory.GetDirectories(PowerSupplyFolder))
            {
                string typeFile = Path.Combine(folder, "type");
                if (File.Exists(typeFile) && File.ReadAllText(typeFile).Trim() == "Battery")
                    Hardware.Add(new Battery(folder));
            }
        }

        public void Close()
        {
            Hardware.Clear();
        }
    }

    internal class Battery : IHardware
    {
        private readonly EnergySensor[] sensors;

        public Battery(string folder)
        {
            sensors = new[]
            {
                new EnergySensor("Full Charged Capacity", Path.Combine(folder, "energy_full")),
                new EnergySensor("Designed Capacity", Path.Combine(folder, "energy_full_design"))
            };
        }

        public HardwareType HardwareType => HardwareType.Battery;

        public ISensor[] Sensors => sensors;

        public void Update()
        {
            foreach (var sensor in sensors)
                sensor.Read();
        }
    }

    internal class EnergySensor : ISensor
    {
        private readonly string file;

        public EnergySensor(string name, string file)
        {
            Name = name;
            this.file = file;
        }

        public SensorType SensorType => SensorType.Energy;
        public string Name { get; }
        public float? Value { get; private set; }

        /// <summary>The kernel gives energy in µWh; a battery without the file has no reading.</summary>
        public void Read()
        {
            Value = File.Exists(file) && long.TryParse(File.ReadAllText(file).Trim(), out long microWattHours)
                ? microWattHours / 1_000_000f
                : (float?)null;
        }
    }
}
