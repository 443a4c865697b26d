/*
 * Checks that CFrmTitleBarHndl.DisableCloseButton changes only the given form's system menu, and
 * that a null form surfaces as a CCustomException wrapping a NullReferenceException.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using custom_exception;
using form_titlebar;
using Xunit;

public class CFrmTitleBarHndlTests
{
    [DllImport("User32")]
    static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

    [DllImport("User32")]
    static extern int GetMenuItemCount(IntPtr hMenu);

    [Fact]
    public void RemovesCloseAndSeparatorFromThatFormOnly()
    {
        using (Form first = new Form(), second = new Form())
        {
            new CFrmTitleBarHndl().DisableCloseButton(first);
            // Passing 0 reads the window's current menu without resetting it; the untouched form
            // keeps 7 items, so removing Close and its separator leaves 5.
            Assert.Equal(5, GetMenuItemCount(GetSystemMenu(first.Handle, 0)));
            Assert.Equal(7, GetMenuItemCount(GetSystemMenu(second.Handle, 0)));
        }
    }

    [Fact]
    public void ReportsFailureAsCustomException()
    {
        var ex = Assert.Throws<CCustomException>(() => new CFrmTitleBarHndl().DisableCloseButton(null));
        Assert.IsType<NullReferenceException>(ex.InnerException);
    }
}
