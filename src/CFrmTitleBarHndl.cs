/*
 * Strips the last two entries from a form's window menu and redraws its menu bar. On a standard
 * window menu these are Close and the separator above it, so the title bar's close button is
 * disabled.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace form_titlebar
{
    public class CFrmTitleBarHndl
    {
        const int MF_BYPOSITION = 0x400;
        const int MF_REMOVE = 0x1000;

        [DllImport("User32", CharSet=CharSet.Auto)]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

        [DllImport("User32", CharSet=CharSet.Auto)]
        private static extern int GetMenuItemCount(IntPtr hMenu);

        [DllImport("User32", CharSet=CharSet.Auto)]
        private static extern int DrawMenuBar(IntPtr hWnd);

        [DllImport("User32", CharSet=CharSet.Auto)]
        private static extern int RemoveMenu(IntPtr hMenu, int nPosition, int wFlags);

        public void DisableCloseButton(Form frmForm)
        {
            try
            {
                IntPtr hMenu;
                int count = 0;
                bool visible = frmForm.Visible;
                // With bRevert 0, GetSystemMenu returns a modifiable copy of the window menu
                // rather than resetting it.
                hMenu = GetSystemMenu(frmForm.Handle, 0);
                frmForm.Visible = visible;
                if (hMenu != IntPtr.Zero)
                {
                    count = GetMenuItemCount(hMenu);
                    if (count > 0) 
                    {
                        // The last item is removed first, so position count - 2 still points at
                        // the same item afterwards; with five items, positions 4 and then 3 go.
                        RemoveMenu(hMenu, count - 1, MF_BYPOSITION);
                        RemoveMenu(hMenu, count - 2, MF_BYPOSITION);
                    }
                    DrawMenuBar(frmForm.Handle);
                }
            }
            catch (Exception ex)
            {
                custom_exception.CCustomException.Rethrow(ex);
            }
        }

    }
}
