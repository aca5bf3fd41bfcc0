using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The SDK is one instance per process, so tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Spectrometer.Tests
{
  /// <summary>
  /// Answers the modal window that a click opens, so that message boxes and file dialogs do not
  /// block a test.
  /// </summary>
  static class Modal
  {
    /// <summary>
    /// Runs action; the first modal window it opens is handed to answer, which must close it.
    /// </summary>
    public static void Answer(Action action, Action<Form> answer)
    {
      using (var timer = new Timer { Interval = 50 })
      {
        timer.Tick += (s, e) =>
        {
          foreach (Form form in Application.OpenForms)
          {
            if (form.Modal)
            {
              timer.Stop();
              answer(form);
              return;
            }
          }
        };
        timer.Start();
        action();
      }
    }

    /// <summary>
    /// Runs action and returns the text of the message box it showed, or null when none showed.
    /// </summary>
    public static string MessageOf(Action action)
    {
      string text = null;
      Answer(action, form =>
      {
        text = (string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        form.Close();
      });
      return text;
    }

    /// <summary>
    /// Clicks the named button of a shown form and returns the message it showed, or null.
    /// </summary>
    public static string Click(Form form, string buttonName)
    {
      return MessageOf(() => ((Button)form.Controls.Find(buttonName, true)[0]).PerformClick());
    }
  }
}
