/*
 * Sorts ListView items by the date that each item's Tag Event gives for its Start in the current
 * year, earliest first.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace OrthodoxIcal;

internal class ListViewItemComparer : IComparer
{
    public int Compare(object x, object y)
    {
        Event evntA = (Event)(x as ListViewItem).Tag;
        Event evntB = (Event)(y as ListViewItem).Tag;
        DateTime dtA = evntA.Start.GetDate(DateTime.Now.Year);
        DateTime dtB = evntB.Start.GetDate(DateTime.Now.Year);
        return DateTime.Compare(dtA, dtB);
    }
}
