/*
 * Extension helpers that let the tests read FrmMain fields and call its methods through
 * reflection, whether public or private, static or instance.
 */
using System;
using System.Reflection;
using MeterTool;

namespace MeterTool.Tests
{
    /// <summary>
    /// Reaches the form's private members the way its own code uses them.
    /// </summary>
    static class Form
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(this FrmMain form, string name)
        {
            return (T)typeof(FrmMain).GetField(name, Any).GetValue(form);
        }

        public static object Call(this FrmMain form, string name, params object[] args)
        {
            // The first method with this name and argument count is invoked, so overloads with the
            // same count are not told apart; if none matches, MissingMethodException is thrown.
            foreach (MethodInfo m in typeof(FrmMain).GetMethods(Any))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(form, args);
            throw new MissingMethodException(name);
        }
    }
}
