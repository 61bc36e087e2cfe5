/*
 * Helpers the window tests share: reflection access to private fields and methods, lookup of
 * toolbar and menu items by caption, a timer that answers modal dialogs while an action runs, and
 * the two-table sample data set. Item and Answer both walk the control tree depth first through
 * Controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	// Drives the forms as a user would: menus and buttons by caption, dialogs answered by a timer.
	static class Ui
	{
		public static T Get<T>(object owner, string field)
		{
			// Reads an instance field by name from the object's runtime type; a missing name
			// leaves GetField returning null, and GetValue then throws.
			return (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		public static object Call(object owner, string method, params object[] args)
		{
			// Picks the first method with that name and parameter count, so overloads are told
			// apart only by how many arguments they take.
			MethodInfo info = owner.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
				.First(m => m.Name == method && m.GetParameters().Length == args.Length);
			try {
				return info.Invoke(owner, args);
			} catch (TargetInvocationException e) {
				// Rethrows the method's own exception so assertions see it instead of the
				// reflection wrapper.
				throw e.InnerException;
			}
		}

		static IEnumerable<ToolStripItem> Items(ToolStripItemCollection items)
		{
			foreach (ToolStripItem item in items) {
				yield return item;
				// Walks nested drop-downs depth first, each item before its children, so menu
				// entries are found as well as top-level buttons.
				if (item is ToolStripDropDownItem dropDown) {
					foreach (ToolStripItem child in Items(dropDown.DropDownItems)) yield return child;
				}
			}
		}

		static IEnumerable<Control> Controls(Control parent)
		{
			foreach (Control control in parent.Controls) {
				yield return control;
				foreach (Control child in Controls(control)) yield return child;
			}
		}

		public static ToolStripItem Item(Form form, string caption)
		{
			// Ampersands are removed before comparing, so a mnemonic caption such as &Save matches
			// Save; the first match wins, and no match throws.
			return Controls(form).OfType<ToolStrip>().SelectMany(s => Items(s.Items)).First(i => i.Text != null && i.Text.Replace("&", "") == caption);
		}

		public static void Click(Form form, string caption)
		{
			Item(form, caption).PerformClick();
			Application.DoEvents();
		}

		// Runs the action while a timer answers each message box or dialog it opens; returns their texts.
		public static List<string> Answer(DialogResult answer, Action action, Func<Form, bool> isDialog = null)
		{
			var texts = new List<string>();
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) => {
				foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) {
					// The WinForms timer ticks on the UI thread, so it still fires while the
					// action sits in a modal loop. Only modal forms passing the filter, by default
					// any whose type name contains MessageBox, are recorded and answered, and a
					// DialogResult other than None closes them.
					if (form.Modal && (isDialog ?? (f => f.GetType().Name.Contains("MessageBox")))(form)) {
						// The record is the form's caption followed by every descendant control's
						// text, joined by spaces.
						texts.Add(string.Join(" ", Controls(form).Select(c => c.Text).Prepend(form.Text)));
						form.DialogResult = answer;
					}
				}
			};
			timer.Start();
			try {
				action();
			} finally {
				// Disposing in finally stops the timer even when the action throws; an empty list
				// means no dialog appeared.
				timer.Dispose();
			}
			return texts;
		}

		public static DataSet Shop()
		{
			var ds = new DataSet("Shop");
			DataTable customers = ds.Tables.Add("Customers");
			customers.Columns.Add("Id", typeof(int));
			customers.Columns.Add("Name", typeof(string)).AllowDBNull = false;
			customers.Columns.Add("Since", typeof(DateTime));
			customers.PrimaryKey = new[] { customers.Columns["Id"] };
			DataTable orders = ds.Tables.Add("Orders");
			orders.Columns.Add("OrderId", typeof(int));
			orders.Columns.Add("CustomerId", typeof(int));
			orders.Columns.Add("Amount", typeof(decimal));
			orders.Columns.Add("Placed", typeof(DateTime));
			ds.Relations.Add("CustomerOrders", customers.Columns["Id"], orders.Columns["CustomerId"]);
			customers.Rows.Add(1, "Ada", new DateTime(2020, 1, 5));
			customers.Rows.Add(2, "Brian", new DateTime(2021, 3, 9));
			orders.Rows.Add(10, 1, 12.5m, new DateTime(2024, 2, 1, 9, 30, 0));
			orders.Rows.Add(11, 1, 99m, new DateTime(2024, 2, 3));
			orders.Rows.Add(12, 2, 5m, new DateTime(2024, 3, 1));
			// Accepting leaves all five rows Unchanged, so change and error counts start at zero;
			// customer 1 has orders 10 and 11, and customer 2 has order 12.
			ds.AcceptChanges();
			return ds;
		}
	}
}
