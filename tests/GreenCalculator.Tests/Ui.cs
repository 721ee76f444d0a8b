using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The tests share one UI thread and the stand-in server's one port: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GreenCalculator.Tests
{
    /// <summary>
    /// Runs the tests' windows on one STA thread of their own, as the program's [STAThread] Main
    /// runs them on its one UI thread.
    /// </summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                // As under Application.Run, awaits in event handlers resume on this thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (var action in Work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try
                    {
                        body();
                    }
                    catch (Exception ex)
                    {
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }
                    finally
                    {
                        foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                            form.Dispose();
                        done.Set();
                    }
                });
                done.Wait();
            }
            failure?.Throw();
        }

        /// <summary>Handles window messages until the condition holds; false when time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int seconds = 20)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed.TotalSeconds > seconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A form's control by its designer field.</summary>
        public static T Find<T>(Form form, string name) where T : Control
        {
            return Field<T>(form, name);
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }

    /// <summary>
    /// The test's own process, kept busy by a thread of its own.
    /// </summary>
    sealed class OwnProcess : IDisposable
    {
        private volatile bool running = true;

        public OwnProcess()
        {
            new Thread(() =>
            {
                while (running)
                {
                }
            }) { IsBackground = true }.Start();
        }

        public string Name { get; } = Process.GetCurrentProcess().ProcessName;

        public void Dispose()
        {
            running = false;
        }
    }
}
