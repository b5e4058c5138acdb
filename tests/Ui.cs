using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using Pelrevan.SMC100;

namespace Tests
{
    /// <summary>
    /// Reaches the program's forms as a user would: private controls by name, private handlers by
    /// name, and the message loop pumped while the polling thread reports.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags ALL = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.FlattenHierarchy;

        /// <summary>Pumps messages until the condition holds; false after the time-out.</summary>
        public static bool Pump(Func<bool> until, int timeoutMs)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                {
                    return false;
                }
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Field of the object or of one of its base classes.</summary>
        public static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, ALL);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>Calls a method of the object, a private event handler for instance.</summary>
        public static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, ALL);
                if (method != null)
                {
                    return method.Invoke(target, args);
                }
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        /// <summary>Clicks a handler that takes (sender, EventArgs).</summary>
        public static void Click(object target, string handler)
        {
            Call(target, handler, target, EventArgs.Empty);
        }

        /// <summary>
        /// Opens the applet on a stand-in instrument as the launcher does, and waits until the
        /// polling has read the controller's state.
        /// </summary>
        public static SMC100Applet OpenApplet(string instrumentKey)
        {
            SMC100Applet applet = new SMC100Applet();
            applet.StartApplet(new string[] { "InstrumentKey", "Caption" }, new string[] { instrumentKey, instrumentKey });
            applet.Show();
            Pump(() => false, 500);
            return applet;
        }

        /// <summary>Closes the applet and stops its polling.</summary>
        public static void CloseApplet(SMC100Applet applet)
        {
            applet.Close();
            applet.Dispose();
            Pump(() => false, 100);
        }
    }
}
