using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using vCommonTools;

namespace WhiteHorn.Tests
{
	/// <summary>
	/// The program's toolboxes read the mouse position (Cursor.Position) on click and drop: these helpers put the
	/// pointer over a group or an item, then run the handler the program wires, with the data object a toolbox
	/// drag carries (DoDragDrop wraps the item's Data in a DataObject).
	/// </summary>
	public static class Toolboxes
	{
		/// <summary>Puts the pointer over the item (or, with a null item, the header) of a group.</summary>
		public static void PointAt(vToolbox box, string catID, string itID)
		{
			vToolboxCategory cat = box.GetCategory(catID);
			Rectangle r = itID == null ? cat.Bounds : cat.GetItemByID(itID).Bounds;
			Cursor.Position = box.PointToScreen(new Point(r.X + Math.Min(r.Width / 2, 40), r.Y + r.Height / 2));
			Ui.Pump(30);
		}

		/// <summary>Clicks an item as the mouse does (the toolbox selects what is under the pointer).</summary>
		public static void ClickItem(vToolbox box, string catID, string itID)
		{
			PointAt(box, catID, itID);
			Ui.Call(box, "OnClick", EventArgs.Empty);
		}

		/// <summary>Drops data onto a control through the owner's DragDrop handler.</summary>
		public static void Drop(object owner, string handler, Control target, object data)
		{
			Point p = Cursor.Position;
			Ui.Call(owner, handler, target, new DragEventArgs(new DataObject(data), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy));
		}

		/// <summary>Drops data onto a group header of a toolbox.</summary>
		public static void DropOnGroup(object owner, string handler, vToolbox box, string catID, object data)
		{
			PointAt(box, catID, null);
			Drop(owner, handler, box, data);
		}

		/// <summary>
		/// Closes the main window and disposes the dialogs it keeps in fields, then frees the paint buffers of the
		/// program's shared message boxes and of every window still alive (rows it took off a form), and finalizes
		/// what is left while the display is there: Mono fails finalizing a paint buffer when the test domain
		/// unloads, and the run then ends with no result.
		/// </summary>
		public static void Close(Form form)
		{
			const BindingFlags any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
			form.Close();
			foreach (FieldInfo f in form.GetType().GetFields(any))
				if (typeof(Form).IsAssignableFrom(f.FieldType) && f.GetValue(form) != null)
					((Form)f.GetValue(form)).Dispose();
			ArrayList alive = new ArrayList();
			foreach (Type t in new Type[] { typeof(WhiteHornForm), typeof(CyneDex.Component), typeof(vToolbox) })
				foreach (Type c in t.Assembly.GetTypes())
					if (!c.ContainsGenericParameters)
						foreach (FieldInfo f in c.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
							if (typeof(Control).IsAssignableFrom(f.FieldType))
								alive.Add(f.GetValue(null));
			Type hwnd = typeof(Control).Assembly.GetType("System.Windows.Forms.Hwnd");
			if (hwnd != null)
				foreach (object handle in new ArrayList(((Hashtable)hwnd.GetField("windows", any).GetValue(null)).Keys))
					alive.Add(Control.FromHandle((IntPtr)handle));
			foreach (Control c in alive)
				FreeBuffers(c);
			GC.Collect();
			GC.WaitForPendingFinalizers();
		}

		private static void FreeBuffers(Control c)
		{
			if (c == null || c.IsDisposed)
				return;
			typeof(Control).GetMethod("DisposeBackBuffer", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
			foreach (Control child in c.Controls)
				FreeBuffers(child);
		}

		/// <summary>The first group of a toolbox with this name.</summary>
		public static vToolboxCategory Group(vToolbox box, string name)
		{
			foreach (vToolboxCategory c in box.GetCategories() ?? new vToolboxCategory[0])
				if (c.Name == name)
					return c;
			return null;
		}

		/// <summary>The data of the item with this ID, in whichever group of the toolbox holds it.</summary>
		public static object ItemData(vToolbox box, string itID)
		{
			foreach (vToolboxCategory c in box.GetCategories() ?? new vToolboxCategory[0])
				if (c.GetItemByID(itID) != null)
					return c.GetItemByID(itID).Data;
			return null;
		}
	}
}
