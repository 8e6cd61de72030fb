using System;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using ClamClient;
using Xunit;

// MainForm's steps share ClamClientInfo.Storage and the working folder: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ClamDependencyLoader.Tests
{
    static class Steps
    {
        // a MainForm as Program makes it, with the handle that its Progress setter needs to Invoke
        public static MainForm NewForm()
        {
            MainForm form = new MainForm();
            IntPtr handle = form.Handle;
            return form;
        }

        // calls a private member as the program does, and throws what it throws
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        public static FieldInfo Field(object target, string field)
        {
            return target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance);
        }

        // makes a new working folder holding a cl.am with these elements under its root, or none when null
        public static void WriteClam(string elements)
        {
            string dir = Path.Combine(Path.GetTempPath(), "clamtests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            if (elements != null)
            {
                File.WriteAllText(Path.Combine(dir, "cl.am"), "<clam>" + elements + "</clam>");
            }
            Environment.CurrentDirectory = dir;
        }

        public static string Message(Action action)
        {
            return Assert.ThrowsAny<Exception>(action).Message;
        }
    }
}
