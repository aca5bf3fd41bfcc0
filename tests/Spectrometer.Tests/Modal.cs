using System;
using System.Collections.Generic;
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
    /// Text of the last message box that CloseMessage closed.
    /// </summary>
    public static string Message;

    /// <summary>
    /// Runs action; each modal window it opens is handed to the next of answers, which must close
    /// it.
    /// </summary>
    public static void Answer(Action action, params Action<Form>[] answers)
    {
      var answered = new List<Form>();
      using (var timer = new Timer { Interval = 50 })
      {
        timer.Tick += (s, e) =>
        {
          foreach (Form form in Application.OpenForms)
          {
            if (form.Modal && !answered.Contains(form) && answered.Count < answers.Length)
            {
              answered.Add(form);
              answers[answered.Count - 1](form);
              return;
            }
          }
        };
        timer.Start();
        action();
      }
    }

    /// <summary>
    /// Answers a message box: keeps its text in Message and closes it.
    /// </summary>
    public static void CloseMessage(Form form)
    {
      Message = Field<string>(form, "msgbox_text");
      form.Close();
    }

    /// <summary>
    /// Runs action and returns the text of the message box it showed, or null when none showed.
    /// </summary>
    public static string MessageOf(Action action)
    {
      Message = null;
      Answer(action, CloseMessage);
      return Message;
    }

    /// <summary>
    /// Clicks the named button of a shown form and returns the message it showed, or null.
    /// </summary>
    public static string Click(Form form, string buttonName)
    {
      return MessageOf(() => ((Button)form.Controls.Find(buttonName, true)[0]).PerformClick());
    }

    /// <summary>
    /// Clicks the named menu item of a shown form; answers get the modal windows it opens.
    /// </summary>
    public static void ClickMenu(Form form, string itemName, params Action<Form>[] answers)
    {
      Answer(() => Field<ToolStripItem>(form, itemName).PerformClick(), answers);
    }

    /// <summary>
    /// Answers a file dialog as a user would: types the path and clicks its Save or Open button.
    /// </summary>
    public static Action<Form> ChooseFile(FileDialog dialog, string path)
    {
      return form =>
      {
        Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
        Field<Button>(dialog, "openSaveButton").PerformClick();
      };
    }

    /// <summary>
    /// Reads a private field, such as a window's data or a dialog's parts.
    /// </summary>
    public static T Field<T>(object owner, string name)
    {
      var type = owner.GetType();
      while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
      {
        type = type.BaseType;
      }
      return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }
  }
}
