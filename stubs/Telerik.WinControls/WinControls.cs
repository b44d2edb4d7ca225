// Stand-in for Telerik UI for WinForms (not the real library): the shared types MainFrm uses,
// doing their work through System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum RadMessageIcon
    {
        None,
        Info,
        Question,
        Error,
        Exclamation
    }

    /// <summary>
    /// A modal message box. Called from a worker thread, it is shown on the owner's UI thread (or
    /// the first open form's) and its answer is handed back to the caller.
    /// </summary>
    public static class RadMessageBox
    {
        public static string ThemeName { get; private set; }

        public static void SetThemeName(string themeName)
        {
            ThemeName = themeName;
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window parent, string text, string caption, MessageBoxButtons buttons,
            RadMessageIcon icon)
        {
            var uiControl = parent as Control ?? Application.OpenForms.Cast<Form>().FirstOrDefault();
            if (uiControl != null && uiControl.InvokeRequired)
            {
                return (DialogResult) uiControl.Invoke(new Func<DialogResult>(() =>
                    Show(parent, text, caption, buttons, icon)));
            }

            return MessageBox.Show(parent, text, caption, buttons, ToMessageBoxIcon(icon));
        }

        private static MessageBoxIcon ToMessageBoxIcon(RadMessageIcon icon)
        {
            switch (icon)
            {
                case RadMessageIcon.Info:
                    return MessageBoxIcon.Information;
                case RadMessageIcon.Question:
                    return MessageBoxIcon.Question;
                case RadMessageIcon.Error:
                    return MessageBoxIcon.Error;
                case RadMessageIcon.Exclamation:
                    return MessageBoxIcon.Exclamation;
                default:
                    return MessageBoxIcon.None;
            }
        }
    }

    /// <summary>An item of a status strip: a status label.</summary>
    public class RadItem : ToolStripStatusLabel
    {
    }

    /// <summary>Holds the theme name for the controls; themes are not drawn by this stand-in.</summary>
    public class RadThemeManager : Component
    {
    }
}

namespace Telerik.WinControls.Themes
{
    public class Office2013LightTheme : System.ComponentModel.Component
    {
    }
}

namespace Telerik.WinControls.Enumerations
{
    /// <summary>Same values as System.Windows.Forms.CheckState, so the two convert by a cast.</summary>
    public enum ToggleState
    {
        Off,
        On,
        Indeterminate
    }

    public enum ImageScaling
    {
        None,
        SizeToFit
    }
}
