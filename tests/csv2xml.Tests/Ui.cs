using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace csv2xml.Tests
{
  // Drives the program's windows as a user would.
  static class Ui
  {
    // Mono posts every WindowsFormsSynchronizationContext to the thread that made the first one,
    // so all windows of the tests live on this one thread, as the program's live on its main thread.
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

    static Ui()
    {
      // One background thread runs every window, so it never keeps the test process alive.
      new Thread(() =>
      {
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        foreach (Action action in work.GetConsumingEnumerable())
        {
          action();
        }
      }) { IsBackground = true }.Start();
    }

    // Runs a test's body on the windows' thread.
    public static void Do(Action body)
    {
      // Wrapping the body in a task brings its exceptions, failed asserts among them, back to the
      // calling test.
      var run = new Task(body);
      work.Add(run.RunSynchronously);
      run.GetAwaiter().GetResult();
    }

    public static T Get<T>(Form form, string field)
    {
      return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
    }

    public static MainForm Show()
    {
      var form = new MainForm();
      form.Show();
      // Lets the new window handle its pending messages before the test touches it.
      Application.DoEvents();
      return form;
    }

    // Runs act, then pumps messages until done holds; each dialog that opens meanwhile,
    // on whatever thread, is handed to answer on its own thread.
    public static void Run(Action act, Func<bool> done, Action<Form> answer)
    {
      var answered = new HashSet<Form>();
      using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
      {
        timer.Tick += (s, e) =>
        {
          // Each dialog is answered once; the list is copied because answering can close forms.
          foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => !(f is MainForm) && f.Visible && answered.Add(f)).ToList())
          {
            if (dialog.InvokeRequired)
            {
              dialog.Invoke(new Action(() => answer(dialog)));
            }
            else
            {
              answer(dialog);
            }
          }
        };
        timer.Start();
        act();
        // Fail after 30 seconds rather than hang the run.
        DateTime until = DateTime.Now.AddSeconds(30);
        while (!done())
        {
          Assert.True(DateTime.Now < until, "the job did not finish");
          Application.DoEvents();
          Thread.Sleep(10);
        }
      }
    }

    // "title: text" of each message box shown while the job runs; each is closed with OK.
    public static List<string> Messages(Action act, Func<bool> done)
    {
      var messages = new List<string>();
      Run(act, done, box =>
      {
        // msgbox_text is a private field of Mono's message box.
        messages.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
        box.Close();
      });
      return messages;
    }

    public static string TempDir()
    {
      // A fresh folder each call keeps tests from seeing each other's files.
      string dir = Path.Combine(Path.GetTempPath(), "csv2xml-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      return dir;
    }
  }
}
