using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FilesRename.Tests
{
    /// <summary>
    /// Reaches the forms' private members and answers the modal boxes they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            Type type = o.GetType();
            while (type.GetField(name, All) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, All).GetValue(o);
        }

        public static object Call(object o, string name, params object[] args)
        {
            Type type = o as Type ?? o.GetType();
            MethodInfo method = type.GetMethods(All).Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            try
            {
                return method.Invoke(o is Type ? null : o, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Runs trigger; each modal form that opens meanwhile goes to the next answer, in order.
        /// A modal form that no answer is left for, whose answer fails or that stays open is cancelled and fails the test.
        /// </summary>
        public static void Answer(Action trigger, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> seen = new HashSet<Form>();
            List<Exception> failures = new List<Exception>();
            using (Timer timer = new Timer { Interval = 50 })
            {
                DateTime deadline = DateTime.Now.AddSeconds(20);
                timer.Tick += delegate
                {
                    if (DateTime.Now > deadline)
                    {
                        foreach (Form form in seen.Where(f => f.Visible))
                        {
                            failures.Add(new TimeoutException("Still open: " + Message(form)));
                            form.DialogResult = DialogResult.Cancel;
                        }
                    }
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToArray())
                    {
                        Action<Form> answer = queue.Count > 0 ? queue.Dequeue() : f => { throw new InvalidOperationException("Unexpected: " + Message(f)); };
                        form.BeginInvoke(new Action(() =>
                        {
                            try
                            {
                                answer(form);
                            }
                            catch (Exception e)
                            {
                                failures.Add(e);
                                form.DialogResult = DialogResult.Cancel;
                            }
                        }));
                    }
                };
                timer.Start();
                trigger();
            }
            if (failures.Count > 0)
            {
                throw failures[0];
            }
            Assert.Empty(queue);
        }

        /// <summary>The text of a message box, or the title of another form.</summary>
        public static string Message(Form form)
        {
            FieldInfo text = form.GetType().GetField("msgbox_text", All);
            return text == null ? form.Text : (string)text.GetValue(form);
        }

        /// <summary>An answer to a message box: checks its text and clicks a button.</summary>
        public static Action<Form> Reply(string message, DialogResult result)
        {
            return form =>
            {
                Assert.Equal(message, Message(form));
                form.DialogResult = result;
            };
        }

        /// <summary>
        /// An answer to the file dialog, which opens in the folder: types the names and clicks its open or save button.
        /// Mono's dialog can hang on that click while it draws thumbnails, so the folder holds no images.
        /// </summary>
        public static Action<Form> ChooseFiles(FileDialog dialog, string folder, params string[] names)
        {
            dialog.InitialDirectory = folder;
            return form =>
            {
                Get<ComboBox>(dialog, "fileNameComboBox").Text = names.Length == 1 ? names[0] : "\"" + string.Join("\" \"", names) + "\"";
                Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }

        public static string NewFolder(params string[] files)
        {
            string folder = Path.Combine(Path.GetTempPath(), "FilesRenameTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            foreach (string file in files)
            {
                File.WriteAllText(Path.Combine(folder, file), file);
            }
            return folder;
        }
    }
}
