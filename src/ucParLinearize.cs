/*
 * Shows a linearization curve as a button that opens a small owned tool window with five x/y
 * numeric fields. The point list is kept apart from the fields: setPoints and getPoints work on
 * the list, the fields are filled from it each time the editor opens, and any user edit rebuilds
 * it from all ten fields and raises ValueChanged. The editor is built on the first click from the
 * range set by initializeUserControlProps. When the user closes it, it is hidden rather than
 * closed; UcEnter is raised when it is shown and UcLeave when it is hidden.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IOLUserTool
{
    /// <summary>
    /// Button that opens an editor for the five x/y points of a linearization curve. Only a user
    /// change in the editor raises ValueChanged; setPoints does not.
    /// </summary>
    public class ucParLinearize : UserControl
    {
        public Button pointsButton;
        public event EventHandler ValueChanged;
        public event EventHandler UcEnter;
        public event EventHandler UcLeave;

        internal Form editor;
        internal NumericUpDown[] pointX = new NumericUpDown[5];
        internal NumericUpDown[] pointY = new NumericUpDown[5];
        private List<linpoint> points = new List<linpoint>();
        /// <summary>
        /// These set the range, step and decimals of every field, but they are read only when the
        /// fields are built on the first click. initializeUserControlProps must therefore come
        /// before that click, and later calls leave existing fields unchanged.
        /// </summary>
        private decimal minimum, maximum = 100, increment = 1;
        private int decimalPlaces;
        /// <summary>
        /// Set while the fields are filled from points, so those assignments neither rebuild points
        /// nor raise ValueChanged.
        /// </summary>
        private bool filling;

        public ucParLinearize()
        {
            // Stays disabled until setUcEnabled(true).
            pointsButton = new Button { Dock = DockStyle.Fill, Enabled = false };
            pointsButton.Click += pointsButton_Click;
            Controls.Add(pointsButton);
            Size = new Size(Constants.ParControlWidth, 23);
        }

        public void initializeUserControlProps(decimal min, decimal max, decimal inc, int decPlaces)
        {
            minimum = min;
            maximum = max;
            increment = inc;
            decimalPlaces = decPlaces;
        }

        public void setUcEnabled(bool enabled)
        {
            pointsButton.Enabled = enabled;
            if (editor != null)
                editor.Enabled = enabled;
        }

        public void UcResetText()
        {
            // With no points, the next opening shows every field at 0 clamped into range; with a
            // range of 10 to 100, for example, every field shows 10.
            points = new List<linpoint>();
            pointsButton.Text = "";
        }

        /// <summary>
        /// While the editor is open it keeps what the user sees; the device points are shown the
        /// next time it opens.
        /// </summary>
        public void setPoints(List<linpoint> newPoints)
        {
            // The list is copied, but the linpoint objects are shared with the caller.
            points = new List<linpoint>(newPoints);
            pointsButton.Text = "Points...";
        }

        public List<linpoint> getPoints()
        {
            return new List<linpoint>(points);
        }

        private void pointsButton_Click(object sender, EventArgs e)
        {
            if (editor == null)
            {
                var table = new TableLayoutPanel { ColumnCount = 3, AutoSize = true, Padding = new Padding(6) };
                table.Controls.Add(new Label { AutoSize = true });
                table.Controls.Add(new Label { Text = "x", AutoSize = true });
                table.Controls.Add(new Label { Text = "y", AutoSize = true });
                for (int i = 0; i < 5; i++)
                {
                    table.Controls.Add(new Label { Text = "P" + (i + 1), AutoSize = true, Anchor = AnchorStyles.Left });
                    table.Controls.Add(pointX[i] = newPointEdit());
                    table.Controls.Add(pointY[i] = newPointEdit());
                }
                editor = new Form
                {
                    Text = Name, FormBorderStyle = FormBorderStyle.FixedToolWindow, ShowInTaskbar = false,
                    AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, StartPosition = FormStartPosition.Manual
                };
                editor.Controls.Add(table);
                // Closing only hides it, so the edits stay for the next opening.
                editor.FormClosing += (s, a) =>
                {
                    if (a.CloseReason != CloseReason.UserClosing)
                        return;
                    a.Cancel = true;
                    editor.Hide();
                    UcLeave?.Invoke(this, EventArgs.Empty);
                };
            }
            // Clicking while the editor is shown does nothing, so the fields keep the user's
            // values instead of being refilled.
            if (editor.Visible)
                return;
            // Device points outside the editor's range are shown at the nearest limit.
            filling = true;
            for (int i = 0; i < 5; i++)
            {
                // Example with a range of 0 to 100 and device points (150, -5) and (20, 30): P1
                // shows (100, 0), P2 (20, 30), and P3 to P5 (0, 0). points itself keeps the
                // unclamped values until the user edits a field.
                pointX[i].Value = Math.Min(maximum, Math.Max(minimum, i < points.Count ? (decimal)points[i].point_x : 0));
                pointY[i].Value = Math.Min(maximum, Math.Max(minimum, i < points.Count ? (decimal)points[i].point_y : 0));
            }
            filling = false;
            // Placed just below the control, in screen coordinates.
            editor.Location = PointToScreen(new Point(0, Height));
            // The top-level form owns the editor, so the editor stays in front of it; if the
            // top-level control is not a Form, the editor is shown without an owner.
            editor.Show(TopLevelControl as Form);
            UcEnter?.Invoke(this, EventArgs.Empty);
        }

        private NumericUpDown newPointEdit()
        {
            var edit = new NumericUpDown
            {
                Minimum = minimum, Maximum = maximum, Increment = increment, DecimalPlaces = decimalPlaces,
                Width = 90
            };
            edit.ValueChanged += point_ValueChanged;
            return edit;
        }

        private void point_ValueChanged(object sender, EventArgs e)
        {
            if (filling)
                return;
            // Every edit rebuilds all five points from the fields, so after one change getPoints
            // returns five points with the clamped and zero-filled values rather than the device's
            // list.
            points = Enumerable.Range(0, 5).Select(i => new linpoint((float)pointX[i].Value, (float)pointY[i].Value)).ToList();
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            // The editor is not in Controls, so it is disposed here.
            if (disposing)
                editor?.Dispose();
            base.Dispose(disposing);
        }
    }
}
