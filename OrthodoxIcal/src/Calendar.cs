/*
 * Holds simple per-date calendar data and a ListView subclass that uses raw Win32 messages to let
 * its groups collapse. A CalendarCell keeps one date and a list of titled, colored
 * CalendarCellItem entries, which AddItem fills. CollapsibleListView turns on double buffering
 * when it is built. It passes left-button releases to the default window procedure as well as to
 * the base handler. MakeGroupsCollapse sends one LVM_SETGROUPINFO message per group index, each
 * carrying an unmanaged copy of an LVGROUP structure. It reads Groups.Count and the window handle,
 * so it belongs after the groups have been added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace OrthodoxIcal
{
    /// <summary>
    /// A display entry: a title paired with the color it is drawn in.
    /// </summary>
    class CalendarCellItem
    {
        private string title;
        private Color color;

        public String Title
        {
            get { return this.title; }
            set { this.title = value; }
        }

        public Color Color
        {
            get { return this.color; }
            set { this.color = value; }
        }

    }

    /// <summary>
    /// One day's slot: a date plus its items. The Items setter replaces the whole list, so several
    /// cells can end up holding the same list object.
    /// </summary>
    class CalendarCell
    {
        private DateTime date;
        private List<CalendarCellItem> items =  new List<CalendarCellItem>();

        public DateTime Date
        {
            set { this.date = value; }
            get { return this.date; }
        }

        public List<CalendarCellItem> Items
        {
            set { this.items = value; }
            get { return this.items; }
        }

        /// <summary>
        /// Wraps the title and color in a new item and appends it; duplicates are kept and nothing
        /// is checked.
        /// </summary>
        public void AddItem(string title, Color color)
        {
            CalendarCellItem newitem = new CalendarCellItem();
            newitem.Title = title;
            newitem.Color = color;
            items.Add(newitem);
        }
    }

    public class CollapsibleListView : ListView
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern System.IntPtr SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        // Предварительные определения для обращения к ListView API
        // содержится в заголовочных файлах CommCtrl.h
        private const int LVM_FIRST = 0x1000;
        /// <summary>
        /// 0x1000 + 147 = 0x1093, the list-view message that changes a group's attributes.
        /// </summary>
        private const int LVM_SETGROUPINFO = (LVM_FIRST + 147);
        private const int WM_LBUTTONUP = 0x202;
        
        /// <summary>
        /// Values of the LVGS_ state flags from CommCtrl.h; only COLLAPSIBLE is used below.
        /// </summary>
        private enum GroupState
        {
            COLLAPSIBLE = 0x00000008,
            COLLAPSED   = 0x00000001,
            EXPANDED    = 0x00000000
        }

        /// <summary>
        /// Sequential layout mirrors the native field order. CharSet.Auto picks the platform string
        /// width for the LPTStr header and footer fields.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct LVGROUP 
        {
            /// <summary>
            /// Holds the marshaled size of the structure, filled from Marshal.SizeOf before
            /// sending, so the control can tell which structure layout it receives.
            /// </summary>
            public Int32 cbSize;
            public Int32 mask;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String pszHeader;
            public Int32 cchHeader;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String pszFooter;
            public Int32 cchFooter;
            public Int32 iGroupId;
            public Int32 stateMask;
            public Int32 state;
            public Int32 uAlign;
        }

        /// <summary>
        /// A left-button release is run through DefWndProc before base.WndProc, so the native
        /// control's default handling sees it in addition to the normal ListView processing. Every
        /// other message goes only to the base handler.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Обработка действия, вызывающего сворачивание группы
                case WM_LBUTTONUP: // Щелчок левой кнопкой мыши
                    DefWndProc(ref m);
                    base.WndProc(ref m);
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        // Обеспечивает для групп поддержку свертывания и развертывания
        public void MakeGroupsCollapse()
        {
            // Перебираем группы, назначая им состояние,
            // предусматривающее возможность сворачивания
            for (int i = 0; i <= Groups.Count; ++i)
            {
                // Устанавливаем состояние для очередной группы.
                LVGROUP lvg = new LVGROUP();
                lvg.cbSize = Marshal.SizeOf(lvg);
                // Only the collapsible flag is set; with mask 0x4 the control reads just the state
                // field.
                lvg.state = (int)GroupState.COLLAPSIBLE;
                lvg.mask = 0x4; // состояние
                // The group id equals the loop index, and the same index is sent as wParam.
                lvg.iGroupId = i;

                // Starts at Zero so the finally block can run even when AllocHGlobal throws;
                // FreeHGlobal on IntPtr.Zero does nothing.
                IntPtr pnt = IntPtr.Zero;
                try
                {
                    // Выделяем в неуправляемой памяти буфер
                    // для нашей структуры
                    pnt = Marshal.AllocHGlobal(lvg.cbSize);

                    // Преобразуем структуру в блок данных, пригодный для передачи
                    // неуправляемому API в виде указателя
                    Marshal.StructureToPtr(lvg, pnt, false);

                    // Отсылаем сообщения неуправляемому API
                    SendMessage(this.Handle, LVM_SETGROUPINFO, (IntPtr)i, pnt);
                }
                catch (Exception ex)
                {
                    // A failure for one index is only traced, and the loop moves on to the next
                    // index.
                    Trace.WriteLine(ex.Message + Environment.NewLine + ex.StackTrace);
                }
                finally
                {
                    // SendMessage returns only after the control has handled the message, so the
                    // buffer is no longer in use when it is freed here.
                    Marshal.FreeHGlobal(pnt);
                }
            }
        }

        public CollapsibleListView()
        {
            // Установка DoubleBuffered означает включение буферизации/отрисовки,
            // позволяющей уменьшить мерцание ListView при добавлении элементов.
            this.DoubleBuffered = true;
        }
    }
}
