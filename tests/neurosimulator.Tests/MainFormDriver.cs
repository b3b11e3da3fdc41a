using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using neurosimulator;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace neurosimulator.Tests
{
    /// <summary>
    /// Reaches the main window's private controls and handlers the way its events do, and answers
    /// the message boxes those handlers open (Mono shows them as a form that holds the text).
    /// </summary>
    public sealed class MainFormDriver : IDisposable
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        public readonly MainForm Form;
        public readonly List<string> Messages = new List<string>();
        public DialogResult Answer = DialogResult.OK;
        private readonly System.Windows.Forms.Timer answerer = new System.Windows.Forms.Timer { Interval = 50 };

        public MainFormDriver()
        {
            // The program is run under a comma-decimal culture, as the form's own texts are written.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
            Form = new MainForm();
            answerer.Tick += AnswerMessageBoxes;
            answerer.Start();
        }

        public T Get<T>(string field)
        {
            return (T)typeof(MainForm).GetField(field, Private).GetValue(Form);
        }

        public void Set(string field, object value)
        {
            typeof(MainForm).GetField(field, Private).SetValue(Form, value);
        }

        public object Call(string method, params object[] args)
        {
            try
            {
                return typeof(MainForm).GetMethod(method, Private).Invoke(Form, args);
            }
            catch (TargetInvocationException e)
            {
                throw e.InnerException;
            }
        }

        public void Click(string handler)
        {
            Call(handler, Form, EventArgs.Empty);
        }

        public DataGridView Grid(string name)
        {
            return Get<DataGridView>(name);
        }

        public void AddRows(string grid, params string[][] rows)
        {
            foreach (string[] row in rows)
            {
                Grid(grid).Rows.Add(row);
            }
        }

        // Types a row into the grid's new row cell by cell, as a user does, so that the grid
        // raises the events of a typed row rather than those of a row added in code.
        public void TypeRow(string grid, params string[] values)
        {
            DataGridView view = Grid(grid);
            int row = view.NewRowIndex;
            for (int c = 0; c < values.Length; c++)
            {
                view.CurrentCell = view.Rows[row].Cells[c];
                view.BeginEdit(true);
                view.EditingControl.Text = values[c];
                view.NotifyCurrentCellDirty(true);
                view.EndEdit();
            }
            view.CurrentCell = view.Rows[view.NewRowIndex].Cells[0];
        }

        private void AnswerMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form open in new ArrayList(Application.OpenForms))
            {
                FieldInfo text = open.GetType().GetField("msgbox_text", Private);
                if (text != null)
                {
                    Messages.Add((string)text.GetValue(open));
                    open.DialogResult = Answer;
                }
            }
        }

        public void Dispose()
        {
            answerer.Dispose();
            Form.Dispose();
        }
    }
}
