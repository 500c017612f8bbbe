/*
 * Exposes the user32 MessageBox function so the form can show message boxes.
 */
using System;
using System.Runtime.InteropServices;

namespace KitConverter526
{
	public class Win32
	{
		public Win32() {}
		
		[DllImport("user32.dll")]
		public static extern int MessageBox(int hWnd, String text, String caption, uint type);
	}
}
