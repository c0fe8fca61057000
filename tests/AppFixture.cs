using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PelraNia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}

namespace PelraNia.Tests
{
    /// <summary>
    /// The one main window of the test run, started as Program.Main starts it, running its own
    /// message loop on a UI thread, with its files in a temporary folder.
    /// </summary>
    public static class App
    {
        private static GardatixLoggingApp _window;

        public static string SaveFolder { get; } = Path.Combine(Path.GetTempPath(), "evrimex-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Points the program at the temporary folder as the test assembly loads, before a test
        /// that names GeneralLib (and so may load the device catalogue) is compiled.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void UseSaveFolder()
        {
            Directory.CreateDirectory(SaveFolder);
            DeviceInfo.DeviceInfo.SAVE_FILE_LOCATION = SaveFolder;
        }

        public static GardatixLoggingApp Window
        {
            get
            {
                if (_window != null)
                    return _window;
                var shown = new ManualResetEventSlim();
                var ui = new Thread(() =>
                {
                    _window = new GardatixLoggingApp();
                    _window.Shown += (s, e) => shown.Set();
                    Application.Run(_window);
                }) { IsBackground = true };
                ui.SetApartmentState(ApartmentState.STA);
                ui.Start();
                Assert.True(shown.Wait(60000), "The main window did not open.");
                return _window;
            }
        }

        /// <summary>
        /// Runs an action on the UI thread and returns its result.
        /// </summary>
        public static T Ui<T>(Func<T> action) => (T)Window.Invoke(action);

        public static void Ui(Action action) => Window.Invoke(action);

        /// <summary>
        /// Shows a tab of the main window, as a user picks it, and returns the tab shown before.
        /// </summary>
        public static TabPage ShowTab(string name) => Ui(() =>
        {
            var tabs = Field<TabControl>("uiTabControl");
            TabPage shown = tabs.SelectedTab;
            tabs.SelectedTab = Field<TabPage>(name);
            return shown;
        });

        public static void ShowTab(TabPage page) => Ui(() => Field<TabControl>("uiTabControl").SelectedTab = page);

        /// <summary>
        /// A private field of the main window (its controls, its connection manager).
        /// </summary>
        public static T Field<T>(string name) => Get<T>(Window, name);

        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Calls a private method, on the UI thread.
        /// </summary>
        public static object Call(object owner, string name, params object[] args)
        {
            MethodInfo method = owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            return Ui(() => method.Invoke(owner, args));
        }

        /// <summary>
        /// Waits until the condition, read on the UI thread, holds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Ui(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }
    }
}
