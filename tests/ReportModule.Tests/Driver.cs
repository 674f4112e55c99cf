using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ReportModule.Tests
{
	/// <summary>
	/// Drives modal dialogs and private handlers the way a user's clicks reach them.
	/// </summary>
	static class Driver
	{
		/// <summary>
		/// Runs show(); the first time a visible form of type T that it opened is open, act fills it and sets its
		/// DialogResult, which closes it. Returns whether the form was seen.
		/// </summary>
		public static bool Drive<T>(Action show, Action<T> act) where T : Form
		{
			return Drive(show, form => form is T, form => act((T)form));
		}

		/// <summary>
		/// The same for the first visible form that match accepts, such as a common dialog's form.
		/// </summary>
		public static bool Drive(Action show, Func<Form, bool> match, Action<Form> act)
		{
			bool seen = false;
			// Only a form that show() opens: a dialog closed before may still be listed.
			Form[] before = Application.OpenForms.Cast<Form>().ToArray();
			EventHandler idle = (sender, e) => {
				if(seen) return;
				foreach(Form form in Application.OpenForms.Cast<Form>().Except(before).ToArray()) {
					if(form.Visible && match(form)) {
						seen = true;
						act(form);
						return;
					}
				}
			};
			Application.Idle += idle;
			try {
				show();
			}
			finally {
				Application.Idle -= idle;
			}
			return seen;
		}

		public static T Get<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
		}

		public static T Find<T>(Control parent, string name) where T : Control
		{
			return (T)parent.Controls.Find(name, true)[0];
		}

		public static void Call(object target, string name, params object[] args)
		{
			target.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
		}
	}
}
