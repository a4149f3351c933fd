using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace OrthodoxIcal.Tests;

/// <summary>
/// Drives the program's windows as a user would: starts the main window, presses its keys and answers the
/// modal dialogs it opens, in order, from a timer that runs inside their message loops.
/// </summary>
static class Ui
{
    static readonly Queue<KeyValuePair<string, Action<Form>>> steps = new Queue<KeyValuePair<string, Action<Form>>>();
    static readonly HashSet<Form> handled = new HashSet<Form>();
    static System.Windows.Forms.Timer timer;
    static int idleTicks;
    static Exception failure;

    public static string DataFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ZenreTro.com", "OrthodoxIcal");

    /// <summary>Queues a step for the next modal dialog of the given type; a message box is "MessageBoxForm".</summary>
    public static void Expect(string type, Action<Form> step)
    {
        steps.Enqueue(new KeyValuePair<string, Action<Form>>(type, step));
        if (timer == null) { timer = new System.Windows.Forms.Timer { Interval = 50 }; timer.Tick += Tick; }
        idleTicks = 0;
        timer.Start();
    }

    static void Tick(object sender, EventArgs e)
    {
        var top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal);
        if (top == null)
        {
            if (steps.Count == 0) timer.Stop();
        }
        else if (steps.Count > 0 && !handled.Contains(top) && top.GetType().Name == steps.Peek().Key)
        {
            handled.Add(top);
            var step = steps.Dequeue().Value;
            top.BeginInvoke((Action)(() => { try { step(top); } catch (Exception ex) { failure = failure ?? ex; } }));
            idleTicks = 0;
        }
        else if (++idleTicks > 100)
        {
            // No step has taken this dialog for five seconds: close it so that the test fails instead of hanging.
            top.DialogResult = DialogResult.Cancel;
            idleTicks = 0;
        }
    }

    /// <summary>Fails unless every queued dialog appeared and its step ran through.</summary>
    public static void AssertAnswered()
    {
        var left = steps.Select(s => s.Key).ToList();
        var error = failure;
        steps.Clear();
        failure = null;
        handled.Clear();
        if (error != null) throw new Exception("A dialog step failed", error);
        Assert.Empty(left);
    }

    /// <summary>Starts the main window on a fresh user data folder and answers its question about the bundled list.</summary>
    public static FormMain StartMain()
    {
        if (Directory.Exists(DataFolder)) Directory.Delete(DataFolder, true);
        Expect("MessageBoxForm", f => f.DialogResult = DialogResult.Yes);
        var main = new FormMain();
        main.Show();
        AssertAnswered();
        return main;
    }

    public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true).Single();
    public static ToolStripItem Tool(Form main, string name) => Find<ToolStrip>(main, "tsButtons").Items[name];
    public static CollapsibleListView List(Form main) => main.Controls.OfType<CollapsibleListView>().Single();
    public static List<string> Titles(Form main) => List(main).Items.Cast<ListViewItem>().Select(i => i.Text).ToList();

    public static void Select(Form main, string title)
    {
        var item = List(main).Items.Cast<ListViewItem>().Single(i => i.Text == title);
        item.Selected = true;
        item.Focused = true;
    }

    public static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);
    public static void Key(Control control, Keys keys) => Raise(control, "OnKeyDown", new KeyEventArgs(keys));
    static void Raise(Control control, string method, EventArgs e) =>
        typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });

    /// <summary>The events as the program saved them in the user's data folder.</summary>
    public static List<Event> Saved()
    {
        var events = new Events(Path.Combine(DataFolder, "events.xml"));
        events.LoadData();
        return events.Items;
    }

    /// <summary>The text that a message box shows.</summary>
    public static string MessageText(Form box) =>
        (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
}
