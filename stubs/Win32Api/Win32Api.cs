// Replacement for the Win32 wrapper library (user32/gdi32 P/Invoke declarations) the user interface
// calls. user32 does not exist under Mono, so each call here does the same work on the Windows
// Forms control the handle belongs to: list view sub-item hit tests, header item rectangles,
// scroll positions, label editing, posted messages, greying the Close box, message boxes, help,
// window rectangles and enumerating the process's top-level windows. Only the members the code
// calls are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace com.rational.rose.dm.core.user
{
	/// <summary>
	/// Maps each Win32 call onto the Windows Forms control found for the handle. dispatch answers
	/// list view messages from the ListView's items and columns and passes other messages to the
	/// control's WndProc.
	/// </summary>
	public static class Win32Api
	{
		public const int MB_OK = 0x0;
		public const int MB_ICONWARNING = 0x30;
		public const int GWL_WNDPROC = -4;

		public delegate bool WNDENUMPROC(int hWnd, int lParam);

		/// <summary>Base of the callback objects handed to EnumWindows.</summary>
		public abstract class WNDENUMPROC_Class
		{
			public abstract bool wndenumproc(int hWnd, int lParam);

			protected abstract bool callback(int hWnd, int lParam);
		}

		[StructLayout(LayoutKind.Sequential)]
		public class RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class LVHITTESTINFO
		{
			public int pt_x;
			public int pt_y;
			public int flags;
			public int iItem;
			public int iSubItem;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class SCROLLINFO
		{
			public int cbSize;
			public int fMask;
			public int nMin;
			public int nMax;
			public int nPage;
			public int nPos;
			public int nTrackPos;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class NMHDR
		{
			public int hwndFrom;
			public int idFrom;
			public int code;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class NMHEADER
		{
			public int hwndFrom;
			public int idFrom;
			public int code;
			public int iItem;
			public int iButton;
			public IntPtr pitem;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class HDITEM
		{
			public int mask;
			public int cxy;
			public IntPtr pszText;
			public IntPtr hbm;
			public int cchTextMax;
			public int fmt;
			public IntPtr lParam;
			public int iImage;
			public int iOrder;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class NMLISTVIEW
		{
			public int hwndFrom;
			public int idFrom;
			public int code;
			public int iItem;
			public int iSubItem;
			public int uNewState;
			public int uOldState;
			public int uChanged;
			public int ptAction_x;
			public int ptAction_y;
			public IntPtr lParam;
		}

		public enum LVM_CONSTANTS
		{
			LVM_GETHEADER = 0x101F,
			LVM_SUBITEMHITTEST = 0x1039
		}

		public enum HDM_MESSAGES
		{
			HDM_GETITEMRECT = 0x1207
		}

		public enum SBMASK
		{
			SIF_POS = 0x4
		}

		public enum WINDOWS_CONSTANTS
		{
			SB_HORZ = 0,
			SB_VERT = 1
		}

		public class ListCtrlMessages
		{
			public const int LVM_GETHEADER = 0x101F;
			public const int LVM_SUBITEMHITTEST = 0x1039;
			public const int HDM_GETITEMRECT = 0x1207;
		}

		public class windynamic_Fields
		{
			public const int LVM_EDITLABEL = 0x1076;
			public const int HDM_GETITEM = 0x120B;
		}

		public class WindowsMessages
		{
			public const int WM_NOTIFY = 0x004E;
		}

		public class Constants
		{
			public const int SC_CLOSE = 0xF060;
			public const int MF_GRAYED = 0x1;
		}

		public static class Gdi32
		{
			/// <summary>
			/// Under Mono a bitmap or icon handle is owned by its managed Bitmap or Icon, which
			/// frees it on Dispose, so there is no separate GDI object to delete here.
			/// </summary>
			public static bool DeleteObject(int hObject)
			{
				// Returns true for any handle, whereas the real DeleteObject returns zero for an
				// invalid handle.
				return true;
			}
		}

		public static class User32
		{
			public const int LVM_GETHEADER = 0x101F;
			public const int LVM_SUBITEMHITTEST = 0x1039;
			public const int HDM_GETITEMRECT = 0x1207;
			public const int SIF_POS = 0x4;
			public const int SC_CLOSE = 0xF060;
			public const int MF_GRAYED = 0x1;
			public const int MF_DISABLED = 0x2;
			public const int HELP_CONTEXT = 0x1;
			public const int MB_OK = 0x0;
			public const int MB_OKCANCEL = 0x1;
			public const int MB_YESNOCANCEL = 0x3;
			public const int MB_YESNO = 0x4;
			public const int MB_ICONERROR = 0x10;
			public const int MB_ICONQUESTION = 0x20;
			public const int MB_ICONWARNING = 0x30;
			public const int MB_ICONINFORMATION = 0x40;

			private const int HDI_WIDTH = 0x1;
			private const int LVHT_NOWHERE = 0x1;
			private const int LVHT_ONITEMLABEL = 0x4;
			private const int LVM_EDITLABELA = 0x1017;

			public enum MSG_RETURN
			{
				IDOK = 1,
				IDCANCEL = 2,
				IDABORT = 3,
				IDRETRY = 4,
				IDIGNORE = 5,
				IDYES = 6,
				IDNO = 7
			}

			// Window procedures set through SetWindowLong, by handle.
			private static Dictionary<int, int> s_windowLongs = new Dictionary<int, int>();

			private static Control queryControl(int hWnd)
			{
				return Control.FromHandle(new IntPtr(hWnd));
			}

			/// <summary>The screen position of the mouse, x in the low word and y in the high word.</summary>
			public static int GetMessagePos()
			{
				// Reads the current mouse position, unlike the real call, which gives the position
				// when the last message was retrieved.
				Point position = Control.MousePosition;
				return (position.Y << 16) | (position.X & 0xFFFF);
			}

			public static int SendMessage(int hWnd, int msg, int wParam, int lParam)
			{
				return dispatch(hWnd, msg, wParam, null, lParam);
			}

			public static IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam)
			{
				return new IntPtr(dispatch(hWnd.ToInt32(), msg, wParam, null, lParam));
			}

			public static int SendMessage(uint hWnd, int msg, int wParam, ref LVHITTESTINFO lParam)
			{
				return dispatch((int) hWnd, msg, wParam, lParam, 0);
			}

			public static int SendMessage(int hWnd, int msg, int wParam, LVHITTESTINFO lParam)
			{
				return dispatch(hWnd, msg, wParam, lParam, 0);
			}

			public static int SendMessage(uint hWnd, int msg, int wParam, ref RECT lParam)
			{
				return dispatch((int) hWnd, msg, wParam, lParam, 0);
			}

			public static int SendMessage(int hWnd, int msg, int wParam, RECT lParam)
			{
				return dispatch(hWnd, msg, wParam, lParam, 0);
			}

			public static int SendMessage(int hWnd, int msg, int wParam, HDITEM lParam)
			{
				return dispatch(hWnd, msg, wParam, lParam, 0);
			}

			/// <summary>Delivers the message later, on the thread that owns the window.</summary>
			public static bool PostMessage(int hWnd, int msg, int wParam, int lParam)
			{
				Control control = queryControl(hWnd);
				if (control == null)
					return false;
				control.BeginInvoke(new MethodInvoker(delegate { dispatch(hWnd, msg, wParam, null, lParam); }));
				return true;
			}

			/// <summary>
			/// The list view messages are answered from the ListView itself, which also stands in
			/// for its header; any other message goes to the control's window procedure.
			/// </summary>
			private static int dispatch(int hWnd, int msg, int wParam, object data, int lParam)
			{
				Control control = queryControl(hWnd);
				if (control == null)
					return 0;
				ListView listView = control as ListView;
				if (listView != null)
				{
					switch (msg)
					{
						case LVM_GETHEADER:
							return hWnd;
						case LVM_SUBITEMHITTEST:
							return subItemHitTest(listView, (LVHITTESTINFO) data);
						case HDM_GETITEMRECT:
							return headerItemRect(listView, wParam, (RECT) data);
						case windynamic_Fields.HDM_GETITEM:
						{
							HDITEM item = (HDITEM) data;
							if (wParam < 0 || wParam >= listView.Columns.Count)
								return 0;
							if ((item.mask & HDI_WIDTH) != 0)
								item.cxy = listView.Columns[wParam].Width;
							return 1;
						}
						case windynamic_Fields.LVM_EDITLABEL:
						case LVM_EDITLABELA:
							if (wParam < 0 || wParam >= listView.Items.Count)
								return 0;
							listView.Items[wParam].BeginEdit();
							return hWnd;
					}
				}
				Message message = Message.Create(new IntPtr(hWnd), msg, new IntPtr(wParam), new IntPtr(lParam));
				object[] args = new object[] { message };
				typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, args);
				return ((Message) args[0]).Result.ToInt32();
			}

			/// <summary>Columns in the order they are shown.</summary>
			private static ColumnHeader[] displayedColumns(ListView listView)
			{
				ColumnHeader[] columns = new ColumnHeader[listView.Columns.Count];
				foreach (ColumnHeader column in listView.Columns)
					columns[column.DisplayIndex] = column;
				return columns;
			}

			private static int horizontalScrollPosition(ListView listView)
			{
				return listView.Items.Count > 0 ? -listView.Items[0].Bounds.X : 0;
			}

			private static int subItemHitTest(ListView listView, LVHITTESTINFO info)
			{
				info.iItem = -1;
				info.iSubItem = 0;
				// Flags only ever end as LVHT_NOWHERE or LVHT_ONITEMLABEL, while the real hit test
				// also reports icon hits and points outside the client area.
				info.flags = LVHT_NOWHERE;
				foreach (ListViewItem item in listView.Items)
				{
					Rectangle bounds = item.Bounds;
					if (info.pt_y >= bounds.Top && info.pt_y < bounds.Bottom)
					{
						int x = info.pt_x + horizontalScrollPosition(listView);
						int left = 0;
						foreach (ColumnHeader column in displayedColumns(listView))
						{
							if (x >= left && x < left + column.Width)
							{
								info.iItem = item.Index;
								info.iSubItem = column.Index;
								info.flags = LVHT_ONITEMLABEL;
								return item.Index;
							}
							left += column.Width;
						}
						break;
					}
				}
				return -1;
			}

			private static int headerItemRect(ListView listView, int index, RECT rect)
			{
				if (index < 0 || index >= listView.Columns.Count)
					return 0;
				int left = 0;
				ColumnHeader target = listView.Columns[index];
				foreach (ColumnHeader column in displayedColumns(listView))
				{
					if (column == target)
						break;
					left += column.Width;
				}
				rect.left = left;
				rect.right = left + target.Width;
				rect.top = 0;
				// The height comes from the first row's top, or from the font height when there
				// are no rows, not from the header control's own height as in Win32.
				rect.bottom = listView.Items.Count > 0 ? listView.Items[0].Bounds.Top : listView.Font.Height;
				return 1;
			}

			public static bool GetScrollInfo(int hWnd, int fnBar, SCROLLINFO scrollInfo)
			{
				Control control = queryControl(hWnd);
				if (control == null)
					return false;
				int position = 0;
				if (control is ListView)
				{
					ListView listView = (ListView) control;
					position = fnBar == (int) WINDOWS_CONSTANTS.SB_HORZ ? horizontalScrollPosition(listView) : (listView.TopItem != null ? listView.TopItem.Index : 0);
				}
				else if (control is ScrollableControl)
				{
					Point scroll = ((ScrollableControl) control).AutoScrollPosition;
					position = fnBar == (int) WINDOWS_CONSTANTS.SB_HORZ ? -scroll.X : -scroll.Y;
				}
				// Only nPos is filled, even when fMask asks for the range or page, unlike the real
				// call.
				if ((scrollInfo.fMask & SIF_POS) != 0)
					scrollInfo.nPos = position;
				return true;
			}

			/// <summary>The form's own handle stands in for its system menu.</summary>
			public static int GetSystemMenu(int hWnd, bool bRevert)
			{
				// bRevert is ignored; the real call resets the menu and returns null when it is
				// true.
				return queryControl(hWnd) is Form ? hWnd : 0;
			}

			/// <summary>
			/// Only the Close item is known: greying or disabling it takes the Close box off the
			/// form, enabling it puts it back. Returns the previous state, or -1.
			/// </summary>
			public static int EnableMenuItem(int hMenu, int uIDEnableItem, int uEnable)
			{
				Form form = queryControl(hMenu) as Form;
				if (form == null || uIDEnableItem != SC_CLOSE)
					return -1;
				int previous = form.ControlBox ? 0 : MF_GRAYED;
				form.ControlBox = (uEnable & (MF_GRAYED | MF_DISABLED)) == 0;
				return previous;
			}

			/// <summary>Icons are owned by their managed Icon objects; nothing to free here.</summary>
			public static bool DestroyIcon(int hIcon)
			{
				// Returns true for any handle, while the real DestroyIcon returns zero when it
				// fails.
				return true;
			}

			public static MSG_RETURN MessageBox(int hWnd, string text, string caption, int type)
			{
				MessageBoxButtons buttons;
				switch (type & 0xF)
				{
					case MB_OKCANCEL: buttons = MessageBoxButtons.OKCancel; break;
					case 0x2: buttons = MessageBoxButtons.AbortRetryIgnore; break;
					case MB_YESNOCANCEL: buttons = MessageBoxButtons.YesNoCancel; break;
					case MB_YESNO: buttons = MessageBoxButtons.YesNo; break;
					case 0x5: buttons = MessageBoxButtons.RetryCancel; break;
					default: buttons = MessageBoxButtons.OK; break;
				}
				MessageBoxIcon icon;
				switch (type & 0xF0)
				{
					case MB_ICONERROR: icon = MessageBoxIcon.Error; break;
					case MB_ICONQUESTION: icon = MessageBoxIcon.Question; break;
					case MB_ICONWARNING: icon = MessageBoxIcon.Warning; break;
					case MB_ICONINFORMATION: icon = MessageBoxIcon.Information; break;
					default: icon = MessageBoxIcon.None; break;
				}
				DialogResult result = System.Windows.Forms.MessageBox.Show(queryControl(hWnd), text, caption, buttons, icon);
				switch (result)
				{
					case DialogResult.OK: return MSG_RETURN.IDOK;
					case DialogResult.Abort: return MSG_RETURN.IDABORT;
					case DialogResult.Retry: return MSG_RETURN.IDRETRY;
					case DialogResult.Ignore: return MSG_RETURN.IDIGNORE;
					case DialogResult.Yes: return MSG_RETURN.IDYES;
					case DialogResult.No: return MSG_RETURN.IDNO;
					default: return MSG_RETURN.IDCANCEL;
				}
			}

			public static bool WinHelp(int hWndMain, string lpszHelp, int uCommand, int dwData)
			{
				// Commands other than HELP_CONTEXT all open the help file, whereas the real call
				// gives commands such as HELP_QUIT their own meaning.
				if (uCommand == HELP_CONTEXT)
					Help.ShowHelp(queryControl(hWndMain), lpszHelp, HelpNavigator.TopicId, dwData.ToString());
				else
					Help.ShowHelp(queryControl(hWndMain), lpszHelp);
				return true;
			}

			/// <summary>The window's bounds in screen coordinates.</summary>
			public static bool GetWindowRect(int hWnd, ref RECT lpRect)
			{
				Control control = queryControl(hWnd);
				if (control == null)
					return false;
				Rectangle bounds = control.Parent == null ? control.Bounds : control.Parent.RectangleToScreen(control.Bounds);
				lpRect.left = bounds.Left;
				lpRect.top = bounds.Top;
				lpRect.right = bounds.Right;
				lpRect.bottom = bounds.Bottom;
				return true;
			}

			/// <summary>Calls back with each open top-level window until the callback returns false.</summary>
			public static bool EnumWindows(WNDENUMPROC lpEnumFunc, int lParam)
			{
				List<Form> forms = new List<Form>();
				foreach (Form form in Application.OpenForms)
					forms.Add(form);
				foreach (Form form in forms)
				{
					if (!lpEnumFunc(form.Handle.ToInt32(), lParam))
						break;
				}
				return true;
			}

			public static int GetWindowText(int hWnd, StringBuilder lpString, int nMaxCount)
			{
				Control control = queryControl(hWnd);
				lpString.Length = 0;
				if (control == null || nMaxCount <= 0)
					return 0;
				string text = control.Text;
				if (text.Length > nMaxCount - 1)
					text = text.Substring(0, nMaxCount - 1);
				lpString.Append(text);
				return text.Length;
			}

			public static int GetWindowLong(int hWnd, int nIndex)
			{
				int value;
				lock (s_windowLongs)
				{
					// Gives back what SetWindowLong stored rather than the window's real
					// procedure, and 0 for every other index.
					return nIndex == GWL_WNDPROC && s_windowLongs.TryGetValue(hWnd, out value) ? value : 0;
				}
			}

			public static int SetWindowLong(int hWnd, int nIndex, int dwNewLong)
			{
				int previous = GetWindowLong(hWnd, nIndex);
				if (nIndex == GWL_WNDPROC)
				{
					lock (s_windowLongs)
					{
						// The value is only recorded, so messages never reach the procedure it
						// names, unlike real subclassing.
						s_windowLongs[hWnd] = dwNewLong;
					}
				}
				return previous;
			}

			/// <summary>The control's own window procedure handles the message.</summary>
			public static int CallWindowProc(int lpPrevWndFunc, int hWnd, int msg, int wParam, int lParam)
			{
				// lpPrevWndFunc is ignored.
				return dispatch(hWnd, msg, wParam, null, lParam);
			}
		}
	}
}
