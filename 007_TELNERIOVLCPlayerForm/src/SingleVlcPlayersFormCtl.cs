/*
 * Lays out player tiles on a 12 by 12 table and hands a SingleBlocksGridTool the delegates it
 * needs to create tiles and to read and write their cell position and row and column spans. Each
 * tile is created hidden, docked to fill its cell and added to the table. A right-click on a tile
 * passes the tile's Id to SingleBlocksGridTool.InvokeContextMenuRequest. Double buffering is
 * switched on for the table when the control loads.
 */
using System;
using System.Windows.Forms;
using System.Collections.Concurrent;
using DrareTra.Enums;
using DrareTra.UserInfors;
using DrareTra.Utilities;

namespace TELNERIO.VLCPlayerForm
{
    public class SingleVlcPlayersFormCtl : UserControl
    {
        public SingleBlocksGridTool<MultiMediaFormCtrl> SingleBlocksTool { get; private set; }
        TableLayoutPanel _table = new TableLayoutPanel();

        public SingleVlcPlayersFormCtl()
        {
            BackColor=MultiMediaFormCtrl.PanelBgColor;
            // Twelve rows and twelve columns, each given equal weight by DynamicLayout.
            DynamicLayout(_table, 12, 12);
            Controls.Add(_table);
            Load += SingleVlcPlayersFormCtl_Load;
            SizeChanged += SingleVlcPlayersFormCtl_SizeChanged;

            // Positions are passed and returned column first, then row, matching
            // TableLayoutPanelCellPosition.
            SingleBlocksTool = new SingleBlocksGridTool<MultiMediaFormCtrl>(CreateTHandler, SetPositionOfGridHandler, SetRowSpanHandler,
                                   SetColumnSpanHander, GetPositionOfGridHandler, GetRowSpanHandler, GetColumnSpanHander);
            this.SetStyle(ControlStyles.UserPaint |
                          ControlStyles.ResizeRedraw |
                          ControlStyles.AllPaintingInWmPaint |
                          ControlStyles.OptimizedDoubleBuffer, true);
        }
        /// <summary>
        /// The table is not docked, so it is resized here to follow this control.
        /// </summary>
        void SingleVlcPlayersFormCtl_SizeChanged(object sender, EventArgs e)
        {
            _table.Width = (sender as Control).Width;
            _table.Height = (sender as Control).Height;
        }


        void SetPositionOfGridHandler(MultiMediaFormCtrl item, int column, int row)
        {
            _table.SetCellPosition(item, new TableLayoutPanelCellPosition(column, row));
        }

        void SetRowSpanHandler(MultiMediaFormCtrl item, int rowSpan)
        {
            _table.SetRowSpan(item, rowSpan);
        }

        void SetColumnSpanHander(MultiMediaFormCtrl item, int columnSpan)
        {
            _table.SetColumnSpan(item, columnSpan);
        }


        Tuple<int, int> GetPositionOfGridHandler(MultiMediaFormCtrl item)
        {
            var p = _table.GetCellPosition(item);
            return new Tuple<int, int>(p.Column, p.Row);
        }

        int GetRowSpanHandler(MultiMediaFormCtrl item)
        {
            return _table.GetRowSpan(item);
        }

        int GetColumnSpanHander(MultiMediaFormCtrl item)
        {
            return _table.GetColumnSpan(item);
        }


        /// <summary>
        /// Tiles start hidden with a corner radius of 4, filling whatever cell they are later
        /// placed in.
        /// </summary>
        MultiMediaFormCtrl CreateTHandler(int id)
        {
            MultiMediaFormCtrl mmc = new MultiMediaFormCtrl
            {
                Id = id,
            };
            mmc.CornerRadius = 4;
            mmc.Dock= DockStyle.Fill;
            mmc.Visible = false;
            mmc.MouseUp += Pb_MouseUp;
            _table.Controls.Add(mmc);
            return mmc;
        }

        /// <summary>
        /// Only the right button raises the request; the handler is attached to the tile itself,
        /// not to its Pb panel.
        /// </summary>
        void Pb_MouseUp(object sender, MouseEventArgs e)
        {
            var pp = sender as Control as MultiMediaFormCtrl;

            if (e.Button == MouseButtons.Right)
            {
                SingleBlocksGridTool.InvokeContextMenuRequest(pp.Id);
            }
        }

        private void SingleVlcPlayersFormCtl_Load(object sender, EventArgs e)
        {
            // DoubleBuffered is protected on Control, so it is set through reflection.
            var attr = _table.GetType().GetProperty("DoubleBuffered",
                   System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            attr.SetValue(_table, true, null);

            var attr2 = this.GetType().GetProperty("DoubleBuffered",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            attr2.SetValue(_table, true, null);
        }

        /// <summary>
        /// Every row and column gets the same 100 percent weight, so each takes an equal share: a
        /// 600-pixel-high table gives each of the 12 rows 50 pixels.
        /// </summary>
        void DynamicLayout(TableLayoutPanel layoutPanel, int row, int col)
        {
            layoutPanel.BorderStyle = BorderStyle.None;
            layoutPanel.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

            //动态添加Table的行和列
            layoutPanel.RowCount = row;
            for (int i = 0; i < row; i++)
            {
                layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            }
            layoutPanel.ColumnCount = col;
            for (int j = 0; j < col; j++)
            {
                layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            }
        }

    }
}
