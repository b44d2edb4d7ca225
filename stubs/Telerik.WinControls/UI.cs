// Stand-in for Telerik UI for WinForms (not the real library): the controls MainFrm uses, each a
// System.Windows.Forms control with the members MainFrm calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.UI
{
    public enum HeaderAlignment
    {
        Near,
        Center,
        Far
    }

    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(ToggleState toggleState)
        {
            ToggleState = toggleState;
        }

        public ToggleState ToggleState { get; }
    }

    public class RootElement
    {
        /// <summary>
        /// Ignored by this stub; in Telerik it clips the form to its theme's shape.
        /// </summary>
        public bool ApplyShapeToControl { get; set; }
    }

    public class RadForm : Form, ISupportInitialize
    {
        /// <summary>
        /// Only stored: this stub draws no theme, while Telerik gives the form the named theme's
        /// look.
        /// </summary>
        public string ThemeName { get; set; }
        public ImageScaling IconScaling { get; set; }
        public RootElement RootElement { get; } = new RootElement();
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadGroupBox : GroupBox, ISupportInitialize
    {
        public string ThemeName { get; set; }
        /// <summary>
        /// Ignored by this stub, which draws the header where GroupBox does; Telerik places it as
        /// set.
        /// </summary>
        public HeaderAlignment HeaderAlignment { get; set; }

        public string HeaderText
        {
            get => Text;
            set => Text = value;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// A check box whose ToggleState follows CheckState; ToggleStateChanged is raised once on every
    /// change of state, whether by a click or by code setting Checked or CheckState.
    /// </summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        private ToggleState _raisedState;
        public event StateChangedEventHandler ToggleStateChanged;
        public string ThemeName { get; set; }

        public ToggleState ToggleState
        {
            get => (ToggleState) CheckState;
            set => CheckState = (CheckState) value;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            RaiseToggleStateChanged();
        }

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            RaiseToggleStateChanged();
        }

        private void RaiseToggleStateChanged()
        {
            if (ToggleState == _raisedState) return;
            _raisedState = ToggleState;
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(ToggleState));
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class IndicatorElement
    {
        public Color BackColor { get; set; } = Color.SteelBlue;
    }

    public class ProgressBarElement
    {
        public IndicatorElement IndicatorElement1 { get; } = new IndicatorElement();
    }

    /// <summary>A bar filled to Value1 / Maximum in the indicator's colour.</summary>
    public class RadProgressBar : Control, ISupportInitialize
    {
        private int _value1;
        private int _maximum = 100;

        public RadProgressBar()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw |
                     ControlStyles.OptimizedDoubleBuffer, true);
        }

        public string ThemeName { get; set; }
        public ProgressBarElement ProgressBarElement { get; } = new ProgressBarElement();

        public int Value1
        {
            get => _value1;
            set
            {
                _value1 = value;
                Invalidate();
            }
        }

        public int Maximum
        {
            get => _maximum;
            set
            {
                _maximum = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var filled = _maximum > 0 ? (long) Math.Max(0, Math.Min(_value1, _maximum)) * (Width - 2) / _maximum : 0;
            using (var brush = new SolidBrush(ProgressBarElement.IndicatorElement1.BackColor))
            {
                e.Graphics.FillRectangle(brush, 1, 1, filled, Height - 2);
            }

            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    public class RadLabelElement : RadItem
    {
        public bool TextWrap { get; set; }

        public bool BorderVisible
        {
            get => BorderSides == ToolStripStatusLabelBorderSides.All;
            set => BorderSides = value ? ToolStripStatusLabelBorderSides.All : ToolStripStatusLabelBorderSides.None;
        }
    }

    public class RadStatusStrip : StatusStrip, ISupportInitialize
    {
        public string ThemeName { get; set; }

        public void SetSpring(RadItem item, bool spring)
        {
            item.Spring = spring;
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
