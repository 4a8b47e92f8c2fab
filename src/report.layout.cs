/*
 * Adds a grid column header cell that draws its own check box at the left edge and toggles it when
 * clicked inside the box. The cell records its box position each time it paints, so the mouse
 * handler can test clicks against it. After each toggle it raises OnCheckBoxClicked with the new
 * state in a small event-args class.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VisualStyles = System.Windows.Forms.VisualStyles;

namespace MinerTool
{
    public partial class report
    {
        
        /// <summary>
        /// setCheck gives the starting state. Paint draws from _checked, and each click inside the
        /// box flips it and raises OnCheckBoxClicked.
        /// </summary>
        public class datagridviewCheckboxHeaderCell : DataGridViewColumnHeaderCell
        {

            public delegate void HeaderEventHander(object sender, datagridviewCheckboxHeaderEventArgs e);//无返回值委托
            public event HeaderEventHander OnCheckBoxClicked;//事件触发委托

            VisualStyles.CheckBoxState _cbState = VisualStyles.CheckBoxState.UncheckedNormal;//定义初始状态为未选择   

            /// <summary>
            /// Stored in grid coordinates by Paint and read by OnMouseClick. They stay at zero
            /// until the first paint.
            /// </summary>
            private Point checkBoxLocation;//定义一个点

            private Size checkBoxSize;

            private bool _checked;

            private Point _cellLocation = new Point();

            /// <summary>
            /// Write-only. The new state appears on the next repaint, not at once.
            /// </summary>
            public bool setCheck
            {
                set
                {
                    _checked = value;
                }
            }
            /// <summary>
            /// Draws the normal header first, so the text and background lie under the box, then
            /// the check box on top.
            /// </summary>
            protected override void Paint(System.Drawing.Graphics graphics, System.Drawing.Rectangle clipBounds, System.Drawing.Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

                Point _getcheckBoxLocation = new Point();

                Size _checkBoxSize = CheckBoxRenderer.GetGlyphSize(graphics, VisualStyles.CheckBoxState.UncheckedNormal);
                _getcheckBoxLocation.X = cellBounds.Location.X + 2;
                // Centres the box vertically. A 30-pixel-high cell at (100, 0) with a 13-pixel
                // glyph puts the box at (102, 9).
                _getcheckBoxLocation.Y = cellBounds.Location.Y + (cellBounds.Height / 2) - (_checkBoxSize.Height / 2);

                _cellLocation = cellBounds.Location;
                checkBoxLocation = _getcheckBoxLocation;
                checkBoxSize = _checkBoxSize;

                if (_checked)

                    _cbState = VisualStyles.CheckBoxState.CheckedNormal;//选中时状态为勾选

                else

                    _cbState = VisualStyles.CheckBoxState.UncheckedNormal;//未选中时状态为未勾选

                CheckBoxRenderer.DrawCheckBox(

                      graphics,

                      checkBoxLocation,

                      _cbState);//绘制选择框
            }
            protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
            {
                // Mouse coordinates are relative to the cell, so the cell's origin is added. A
                // click at (5, 10) in that cell gives (105, 10), which lies inside the box.
                Point p = new Point(e.X + _cellLocation.X, e.Y + _cellLocation.Y);

                // The bounds are inclusive on both sides, so a click on the box's right or bottom
                // edge also counts.
                if (p.X >= checkBoxLocation.X & p.X <= checkBoxLocation.X + checkBoxSize.Width & p.Y >= checkBoxLocation.Y & p.Y <= checkBoxLocation.Y + checkBoxSize.Height)
                {
                    _checked = !_checked;
                    datagridviewCheckboxHeaderEventArgs _e = new datagridviewCheckboxHeaderEventArgs();

                    _e.CheckedState = _checked;

                    // Handlers receive a new object as sender, not this cell, so they can only use
                    // the event args.
                    object _object = new object();

                    if (OnCheckBoxClicked != null)
                    {
                        OnCheckBoxClicked(_object, _e);//执行OnCheckBoxClicked，并传递_e参数

                        // Runs only when a handler is attached. It repaints this header so the box
                        // shows the new state.
                        this.DataGridView.InvalidateCell(this);//刷新单元格
                    }
                }
                base.OnMouseClick(e);//为基础控件定义鼠标单击功能
            }

        }

        /// <summary>
        /// Carries the header check box's state after the toggle.
        /// </summary>
        public class datagridviewCheckboxHeaderEventArgs : EventArgs
        {

            private bool checkedState;

            public bool CheckedState
            {

                get
                {
                    return checkedState;
                }

                set
                {

                    checkedState = value;
                }

            }
        }
        public delegate void datagridviewcheckboxHeaderEventHander(object sender, datagridviewCheckboxHeaderEventArgs e);//无返回值委托

    }
}
