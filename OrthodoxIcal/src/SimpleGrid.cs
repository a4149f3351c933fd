/*
 * An owner-drawn grid control that lays out colsCount columns across the full client width and
 * rows of rowHeight pixels, scrolled vertically by topRow. Paint draws the grid lines and each
 * cell's background and raises DrawCellEvent so the host can draw each visible cell's contents.
 * Keyboard, mouse wheel and clicks change the selection only through the SelectedRow and
 * SelectedCol setters. Those setters range-check the value, scroll the selected row into view,
 * repaint and raise SelectionChange. Every setter calls Refresh, so each change repaints at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OrthodoxIcal;

public class SimpleGrid : UserControl
{
    /// <summary>
    /// Index of the data row drawn at the top of the view. Cell rectangles are computed from row
    /// minus topRow, so rows above the view get a negative Y.
    /// </summary>
    private int topRow = 0;
    private int selectedRow = 0;
    private int selectedCol = 0;
    private System.ComponentModel.IContainer components;

    public int RowsCount
    {
        get { return rowsCount; }
        set { rowsCount = value; Refresh(); }
    }

    public int ColsCount
    {
        get { return colsCount; }
        set { colsCount = value; Refresh(); }
    }

    public int RowHeight
    {
        get { return rowHeight; }
        set { rowHeight = value; Refresh(); }
    }

    /// <summary>
    /// An out-of-range value is ignored without a repaint, and the selection is not moved into the
    /// new view.
    /// </summary>
    public int TopRow
    {
        get { return topRow; }
        set
        {
            if (value >= 0 && value < rowsCount)
            {
                topRow = value;
                Refresh();
            }
        }
    }

    public int SelectedRow
    {
        get { return selectedRow; }
        set
        {
            // An accepted row scrolls into view. A row above the view becomes the top row, and a
            // row below it advances TopRow until the row fits entirely, or until it is the top row
            // when the grid is lower than one row.
            if (value >= 0 && value < rowsCount)
            {
                selectedRow = value;
                if (selectedRow < topRow)
                    topRow = selectedRow;
                else
                    while (topRow < selectedRow && !IsCellFullyVisible(selectedRow, 0))
                        topRow += 1;
                Refresh();
                // Raised on every accepted assignment, even when the row is unchanged.
                if (SelectionChange != null)
                    SelectionChange(this, EventArgs.Empty);
            }
        }
    }

    public int SelectedCol
    {
        get { return selectedCol; }
        set
        {
            if (value >= 0 && value < colsCount)
            {
                selectedCol = value;
                Refresh();
                if (SelectionChange != null)
                    SelectionChange(this, EventArgs.Empty);
            }
        }
    }

    public Color LineColor
    {
        get { return lineColor; }
        set { lineColor = value; Refresh(); }
    }

    /// <summary>
    /// Raised once for each visible cell during Paint, after its background is filled. The
    /// rectangle it receives lies inside the grid lines.
    /// </summary>
    public event DrawCellEventHandler DrawCellEvent;

    public event EventHandler SelectionChange;
    /// <summary>
    /// GetCellRect divides by colsCount, and the paging and click code divide by rowHeight, so both
    /// must stay above zero.
    /// </summary>
    private int rowsCount = 5;
    private int colsCount = 5;
    private int rowHeight = 50;
    private Color lineColor = SystemColors.WindowFrame;

    public SimpleGrid()
    {
        InitializeComponent();
    }

    private void SimpleGrid_Load(object sender, EventArgs e)
    {
        // Double buffering keeps the Refresh on each property change from flickering.
        DoubleBuffered = true;
        MouseWheel += new MouseEventHandler(SimpleGrid_MouseWheel);
    }

    /// <summary>
    /// Row is relative to the view (data row minus topRow). Leftover width goes one pixel at a time
    /// to the first columns. For example, width 377 with 5 columns gives cellWidth 75 and
    /// extraPixels 2. Columns 0 and 1 are then 76 wide at X 0 and 76, column 2 starts at 152, and
    /// column 4 ends at 377.
    /// </summary>
    private Rectangle GetCellRect(int row, int col)
    {
        var result = new Rectangle();
        result.Y = row * rowHeight;
        result.Height = rowHeight;
        var cellWidth = ClientSize.Width / colsCount;
        var extraPixels = ClientSize.Width - cellWidth * colsCount;
        if (col < extraPixels)
        {
            result.X = col * (cellWidth + 1);
            result.Width = cellWidth + 1;
        }
        else
        {
            result.X = extraPixels * (cellWidth + 1) + (col - extraPixels) * cellWidth;
            result.Width = cellWidth;
        }
        return result;
    }

    /// <summary>
    /// True when the cell's top edge lies within the client height, or when the cell starts above
    /// the view and its bottom edge falls inside it. Cells that are wholly above or below the view
    /// are skipped by Paint.
    /// </summary>
    private bool IsCellVisible(int row, int col)
    {
        var rect = GetCellRect(row - topRow, col);
        if (rect.Y < 0 || rect.Y >= ClientSize.Height)
        {
            if (rect.Bottom > 0)
                return rect.Bottom <= ClientSize.Height;
            else
                return false;
        }
        return true;
    }

    /// <summary>
    /// Both edges must lie inside the view. SelectedRow checks only column 0, since every column in
    /// a row has the same vertical extent.
    /// </summary>
    private bool IsCellFullyVisible(int row, int col)
    {
        var rect = GetCellRect(row - topRow, col);
        if (rect.Y >= 0)
            return rect.Bottom <= ClientSize.Height;
        else
            return false;
    }

    private void SimpleGrid_Paint(object sender, PaintEventArgs e)
    {
        using var pen = new Pen(lineColor);
        using var bgBrush = new SolidBrush(SystemColors.Window);
        using var selBrush = new SolidBrush(SystemColors.Highlight);
        // Every row is tested for visibility, so painting time grows with rowsCount even when only
        // a few rows show.
        for (int rowIndex = 0; rowIndex < rowsCount; rowIndex++)
        {
            for (int colIndex = 0; colIndex < colsCount; colIndex++)
            {
                if (IsCellVisible(rowIndex, colIndex))
                {
                    var topRowIndex = rowIndex - topRow;
                    var cellRect = GetCellRect(topRowIndex, colIndex);
                    var cellIsSelected = rowIndex == selectedRow && colIndex == selectedCol;
                    // Each cell draws its own bottom line and, past column 0, its left line. The
                    // top edge of the first visible row and the left edge of column 0 rely on the
                    // control's border.
                    e.Graphics.DrawLine(pen, cellRect.Left, cellRect.Bottom, cellRect.Right, cellRect.Bottom);
                    if (colIndex > 0)
                        e.Graphics.DrawLine(pen, cellRect.Left, cellRect.Top, cellRect.Left, cellRect.Bottom);
                    // The fill is shrunk so it does not cover the lines. The left line lies on the
                    // cell's first pixel column. The previous row's bottom line lies on this
                    // cell's first pixel row, because Bottom is exclusive, and the top visible row
                    // has no such line.
                    if (colIndex > 0) { cellRect.X += 1; cellRect.Width -= 1; }
                    if (topRowIndex > 0) { cellRect.Y += 1; cellRect.Height -= 1; }
                    if (cellIsSelected)
                        e.Graphics.FillRectangle(selBrush, cellRect);
                    else
                        e.Graphics.FillRectangle(bgBrush, cellRect);
                    if (DrawCellEvent != null)
                    {
                        var args = new DrawCellEventArgs();
                        args.Graphics = e.Graphics;
                        args.Rect = cellRect;
                        args.Col = colIndex;
                        args.Row = rowIndex;
                        if (cellIsSelected)
                            args.State = DrawState.Selected;
                        else
                            args.State = DrawState.Regular;
                        DrawCellEvent(this, args);
                    }
                }
            }
        }
    }

    private void SimpleGrid_Resize(object sender, EventArgs e)
    {
        Refresh();
    }

    /// <summary>
    /// Without this, the arrow keys would be used for focus navigation and would never reach
    /// KeyDown.
    /// </summary>
    protected override bool IsInputKey(Keys keyData)
    {
        if (keyData == Keys.Left || keyData == Keys.Right || keyData == Keys.Up || keyData == Keys.Down)
            return true;
        else
            return base.IsInputKey(keyData);
    }

    /// <summary>
    /// Arrows and paging act only with no modifier keys. Home and End also accept Ctrl and jump to
    /// the first or last cell.
    /// </summary>
    private void SimpleGrid_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Modifiers == 0 && e.KeyCode == Keys.Left)
            if (selectedCol > 0)
                SelectedCol -= 1;

        if (e.Modifiers == 0 && e.KeyCode == Keys.Right)
            if (selectedCol < colsCount - 1)
                SelectedCol += 1;

        if (e.Modifiers == 0 && e.KeyCode == Keys.Up)
            if (selectedRow > 0)
                SelectedRow -= 1;

        if (e.Modifiers == 0 && e.KeyCode == Keys.Down)
            if (selectedRow < rowsCount - 1)
                SelectedRow += 1;

        if (e.Modifiers == 0 || e.Modifiers == Keys.Control)
            if (e.KeyCode == Keys.Home)
            {
                SelectedRow = 0;
                SelectedCol = 0;
            }

        if (e.Modifiers == 0 || e.Modifiers == Keys.Control)
            if (e.KeyCode == Keys.End)
            {
                SelectedRow = rowsCount - 1;
                SelectedCol = colsCount - 1;
            }

        if (e.Modifiers == 0 && e.KeyCode == Keys.PageUp)
        {
            // Counts the whole rows that fit. A client height of 300 with rowHeight 50 gives 6, so
            // PageUp moves row 10 to row 4 and row 3 to row 0.
            var pageSize = ClientSize.Height / rowHeight;
            if (selectedRow < pageSize)
                SelectedRow = 0;
            else
                SelectedRow -= pageSize;
        }

        if (e.Modifiers == 0 && e.KeyCode == Keys.PageDown)
        {
            var pageSize = ClientSize.Height / rowHeight;
            // Clamps to the last row, because the setter would otherwise reject a row past the end
            // and leave the selection where it was.
            if (selectedRow + pageSize > rowsCount - 1)
                SelectedRow = rowsCount - 1;
            else
                SelectedRow += pageSize;
        }
    }

    private void SimpleGrid_MouseWheel(object sender, MouseEventArgs e)
    {
        // Moves one row per wheel event. At either end the setter rejects the value and nothing
        // changes.
        if (e.Delta > 0)
            SelectedRow -= 1;
        else
            SelectedRow += 1;
    }

    private void SimpleGrid_MouseDown(object sender, MouseEventArgs e)
    {
        // The row comes from Y relative to the view. GetCellRect is used only for the column
        // bounds. If no column contains X, column 0 is taken. A click below the last row gives a
        // row the setter ignores, while SelectedCol still changes.
        int rowNum = e.Y / rowHeight;
        int colNum = 0;
        for (int colIndex = 0; colIndex < colsCount; colIndex++)
        {
            var cellRect = GetCellRect(rowNum, colIndex);
            if (e.X >= cellRect.Left && e.X < cellRect.Right)
            {
                colNum = colIndex;
                break;
            }
        }
        SelectedRow = rowNum + topRow;
        SelectedCol = colNum;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        SuspendLayout();
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        BorderStyle = BorderStyle.FixedSingle;
        Name = "SimpleGrid";
        Size = new Size(375, 303);
        Load += new EventHandler(SimpleGrid_Load);
        Paint += new PaintEventHandler(SimpleGrid_Paint);
        KeyDown += new KeyEventHandler(SimpleGrid_KeyDown);
        MouseDown += new MouseEventHandler(SimpleGrid_MouseDown);
        Resize += new EventHandler(SimpleGrid_Resize);
        ResumeLayout(false);
    }
}
