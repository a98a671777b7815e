using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the windows that the code under test opens, as a user would: a WinForms timer answers
    /// each message box with its first button (OK, Yes) and keeps its text, and hands every other
    /// new window, in the order they open, to the next of the given steps.
    /// </summary>
    class Modal
    {
        public readonly List<string> Messages = new List<string>();

        public string Text
        {
            get { return string.Join("\n", Messages); }
        }

        public static Modal Run(Action action, params Action<Form>[] steps)
        {
            // An earlier Application.Exit leaves a quit for this thread's next message loop.
            Application.DoEvents();
            // The pointer stays off the windows, so no hover handler runs unless a test calls it.
            Cursor.Position = new System.Drawing.Point(Screen.PrimaryScreen.Bounds.Right - 1, Screen.PrimaryScreen.Bounds.Bottom - 1);
            Modal modal = new Modal();
            Exception failure = null;
            ThreadExceptionEventHandler onError = (sender, e) => failure = failure ?? e.Exception;
            Application.ThreadException += onError;
            Queue<Action<Form>> queue = new Queue<Action<Form>>(steps);
            HashSet<Form> seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!form.Visible || !form.IsHandleCreated || seen.Contains(form) || form.GetType().Name == "Form_正在连接服务器")
                    {
                        continue;
                    }
                    seen.Add(form);
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        modal.Messages.Add((string)Field(form, "msgbox_text"));
                        ((Button[])Field(form, "buttons")).First(b => b != null).PerformClick();
                    }
                    else if (queue.Count > 0)
                    {
                        Action<Form> step = queue.Dequeue();
                        form.BeginInvoke((MethodInvoker)delegate
                        {
                            try
                            {
                                step(form);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                                form.Close();
                            }
                        });
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
                Application.ThreadException -= onError;
            }
            if (failure != null)
            {
                throw new Exception("A step or a handler failed", failure);
            }
            return modal;
        }

        /// <summary>A step for a save-file dialog: types the file name and presses Save.</summary>
        public static Action<Form> SaveAs(string path)
        {
            return form =>
            {
                object dialog = Field(form, "owner");
                ((ComboBox)Field(dialog, "fileNameComboBox")).Text = path;
                ((Button)Field(dialog, "openSaveButton")).PerformClick();
            };
        }

        /// <summary>A step for a folder dialog: picks the folder and presses OK.</summary>
        public static Action<Form> PickFolder(string path)
        {
            return form =>
            {
                FolderBrowserDialog dialog = (FolderBrowserDialog)Field(form, "owner");
                dialog.SelectedPath = path;
                ((Button)Field(dialog, "okButton")).PerformClick();
            };
        }

        /// <summary>A step that fills a form's controls by name and clicks one of its buttons.</summary>
        public static Action<Form> Fill(string button, params string[] nameValuePairs)
        {
            return form =>
            {
                for (int i = 0; i < nameValuePairs.Length; i += 2)
                {
                    ((Control)Field(form, nameValuePairs[i])).Text = nameValuePairs[i + 1];
                }
                ((Button)Field(form, button)).PerformClick();
            };
        }

        public static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return field.GetValue(target);
                }
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>Calls a private handler as the control's event would.</summary>
        public static void Call(object target, string handler, EventArgs e = null)
        {
            MethodInfo method = target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            try
            {
                method.Invoke(target, new object[] { target, e ?? EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }
    }
}
