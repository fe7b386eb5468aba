// Stand-in for DragNDrop.DragAndDropListView, a third-party ListView control whose assembly
// can't be had here (no registry here serves it). Written from what the ranking form needs: the
// selected rows are dragged within the list (AllowReorder) or into another DragAndDropListView,
// inserted at the row under the pointer (or at the end), removed from their old place, the rows
// of the list they land in are numbered 1, 2, ... by position, and only then is the DragDrop
// event raised, so that the form's own handler sees the new state.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DragNDrop
{
    public class DragAndDropListView : ListView
    {
        private int lineIndex = -1;

        /// <summary>
        /// Whether rows may be dragged to another place in this same list.
        /// </summary>
        public bool AllowReorder { get; set; } = true;

        /// <summary>
        /// Colour of the line that shows where dragged rows will be inserted.
        /// </summary>
        public Color LineColor { get; set; } = Color.Red;

        /// <summary>
        /// What a drag carries: the list the rows come from and the rows.
        /// </summary>
        private class DragPayload
        {
            public DragAndDropListView Source;
            public ListViewItem[] Items;
        }

        protected override void OnItemDrag(ItemDragEventArgs e)
        {
            base.OnItemDrag(e);
            if (SelectedItems.Count == 0)
            {
                return;
            }
            ListViewItem[] items = new ListViewItem[SelectedItems.Count];
            SelectedItems.CopyTo(items, 0);
            DoDragDrop(new DataObject(new DragPayload { Source = this, Items = items }), DragDropEffects.Move);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            e.Effect = Accepts(e) ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!Accepts(e))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            e.Effect = DragDropEffects.Move;
            DrawLine(InsertIndexAt(e.X, e.Y));
        }

        protected override void OnDragLeave(EventArgs e)
        {
            DrawLine(-1);
            base.OnDragLeave(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            DrawLine(-1);
            if (Accepts(e))
            {
                DragPayload payload = (DragPayload)e.Data.GetData(typeof(DragPayload));
                MoveItems(payload.Source, payload.Items, InsertIndexAt(e.X, e.Y));
            }
            base.OnDragDrop(e);
        }

        /// <summary>
        /// Does what a mouse drop does, without the mouse: moves items from source into this list
        /// before the row at index (index = Items.Count or more: at the end), numbers this list's
        /// rows and raises DragDrop.
        /// </summary>
        public void DropItems(DragAndDropListView source, ListViewItem[] items, int index)
        {
            MoveItems(source, items, index);
            DataObject data = new DataObject(new DragPayload { Source = source, Items = items });
            base.OnDragDrop(new DragEventArgs(data, 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        }

        private bool Accepts(DragEventArgs e)
        {
            DragPayload payload = e.Data == null ? null : e.Data.GetData(typeof(DragPayload)) as DragPayload;
            if (payload == null || payload.Items.Length == 0)
            {
                return false;
            }
            return payload.Source != this || AllowReorder;
        }

        /// <summary>
        /// The row before which a drop at screen point (x, y) inserts: the row under the pointer,
        /// or the one after it when the pointer is on its lower half; the end when on no row.
        /// </summary>
        private int InsertIndexAt(int x, int y)
        {
            Point point = PointToClient(new Point(x, y));
            ListViewItem under = GetItemAt(point.X, point.Y);
            if (under == null)
            {
                return Items.Count;
            }
            Rectangle bounds = under.Bounds;
            return point.Y > bounds.Top + bounds.Height / 2 ? under.Index + 1 : under.Index;
        }

        /// <summary>
        /// Puts items before the row at index of this list (which may also be their own list),
        /// taking them out of source, and sets each row's text of this list to its 1-based
        /// position. The list is filled anew in that order, so a sorted list sorts the numbers.
        /// </summary>
        private void MoveItems(DragAndDropListView source, ListViewItem[] items, int index)
        {
            HashSet<ListViewItem> moved = new HashSet<ListViewItem>(items);
            List<ListViewItem> order = new List<ListViewItem>();
            int position = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                if (moved.Contains(Items[i]))
                {
                    continue;
                }
                if (i < index)
                {
                    position++;
                }
                order.Add(Items[i]);
            }
            order.InsertRange(position, items);

            if (source != null && source != this)
            {
                source.BeginUpdate();
                foreach (ListViewItem item in items)
                {
                    source.Items.Remove(item);
                }
                source.EndUpdate();
            }

            BeginUpdate();
            Items.Clear();
            for (int i = 0; i < order.Count; i++)
            {
                order[i].Text = (i + 1).ToString();
            }
            Items.AddRange(order.ToArray());
            EndUpdate();
        }

        /// <summary>
        /// Draws the insertion line above the row at index (below the last row for the end);
        /// -1 takes the line away.
        /// </summary>
        private void DrawLine(int index)
        {
            if (index == lineIndex)
            {
                return;
            }
            lineIndex = index;
            Invalidate();
            Update();
            if (index < 0 || Items.Count == 0)
            {
                return;
            }
            int y = index < Items.Count ? Items[index].Bounds.Top : Items[Items.Count - 1].Bounds.Bottom;
            using (Graphics graphics = CreateGraphics())
            using (Pen pen = new Pen(LineColor, 2))
            {
                graphics.DrawLine(pen, 0, y, ClientSize.Width, y);
            }
        }
    }
}
