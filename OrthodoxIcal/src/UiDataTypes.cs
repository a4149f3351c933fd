/*
 * Two small data carriers. IcsEventInfo is a start, end and title record whose title can gather
 * extra parts. SimpleGrid fills DrawCellEventArgs during Paint with the Graphics, the interior
 * rectangle, the cell indices and the selection state.
 */
using System;
using System.Drawing;
using ConfigFiles;

namespace OrthodoxIcal;

internal class IcsEventInfo
{
    public DateTime StartDate { get; set; }
    public DateTime EndDate { get; set; }
    public string Title { get; set; }
    public IcsEventInfo(DateTime StartDate, DateTime EndDate, string Title) { this.StartDate = StartDate; this.EndDate = EndDate; this.Title = Title; }
    /// <summary>
    /// Puts Splitter before NewTitle only when Title is not empty. For example, "A" plus "B" with
    /// "; " gives "A; B".
    /// </summary>
    public void AddTitle(string NewTitle, string Splitter)
    {
        if (Title != "") Title += Splitter;
        Title += NewTitle;
    }
}

public class DrawCellEventArgs : EventArgs
{
    private int _row = 0;
    private int _col = 0;
    private DrawState _state = DrawState.Regular;
    private Rectangle _rect;
    private Graphics _graphics;
    public int Row { get { return _row; } set { _row = value; } }
    public int Col { get { return _col; } set { _col = value; } }
    public DrawState State { get { return _state; } set { _state = value; } }
    public Rectangle Rect { get { return _rect; } set { _rect = value; } }
    public Graphics Graphics { get { return _graphics; } set { _graphics = value; } }
}
