using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SandBox.Tests
{
    /// <summary>
    /// Доступ к закрытым частям Form1, как их вызывает сама программа.
    /// </summary>
    static class Game
    {
        const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

        public static Form1 Show()
        {
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Form1 form = new Form1();
            form.Show();
            return form;
        }

        public static T Pict<T>(string name)
        {
            return (T)typeof(Form1).GetNestedType("Pict", BindingFlags.NonPublic).GetField(name).GetValue(null);
        }

        public static T Field<T>(Form1 form, string name)
        {
            return (T)typeof(Form1).GetField(name, Hidden).GetValue(form);
        }

        public static void Call(Form1 form, string handler, object sender, EventArgs e)
        {
            typeof(Form1).GetMethod(handler, Hidden).Invoke(form, new object[] { sender, e });
        }
    }
}
