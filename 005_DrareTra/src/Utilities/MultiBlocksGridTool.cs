/*
 * Lays out items of type T on a 60 by 60 unit grid in preset modes of 1, 4, 5, 6, 8, 9, 12, 16, 25
 * or 36 tiles. The page supplies delegates that create an item and read or write its grid position
 * and spans, so this class only computes coordinates. Items are looked up by Id in BlockItemList
 * and created when first requested by GetVlcPlayerCtl. The constructor subscribes to the base
 * class's static exchange and double-click events: an exchange swaps two items' Ids and places,
 * and a double click outside mode 1 enlarges one item to the whole grid until the next double
 * click restores it. SwitchMode hides everything, applies the mode layout, then reports the
 * visible ids and the mode through the base class's Invoke methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrareTra.Helpers;

namespace DrareTra.Utilities
{
    public class MultiBlocksGridTool<T> : MultiBlocksGridTool where T : IBlockGridItem, new()
    {
        /// <summary>
        /// Grid position of the item that a double click enlarged, saved so the next double click
        /// can put it back.
        /// </summary>
        private Tuple<int, int> _lastBeforeViewingPos;
        private Tuple<int, int> _lastBeforeViewingColRowSpan;//x列y行

        /*具体页面来处理的部分*/
        private Action<T, int, int> _setPositionOfGridAction;
        private Action<T, int> _setRowSpanAction;
        private Action<T, int> _setColumnSpanAction;
        private Func<int, T> _createTFunc;

        private Func<T, Tuple<int, int>> _getPositionOfGridFunc;
        private Func<T, int> _getRowSpanFunc;
        private Func<T, int> _getColumnSpanFunc;

        public Dictionary<int, Action> BlocksModeActionsDict { get; private set; }
        /// <summary>
        /// Holds 4 until SwitchMode first runs.
        /// </summary>
        public int Mode { get; set; } = 4;
        /// <summary>
        /// -1 means no item is currently enlarged by a double click.
        /// </summary>
        public int ViewingItemId { get; private set; } = -1;

        public List<T> BlockItemList { get; private set; } = new List<T>();

        /// <summary>
        /// The static events are subscribed here, so this instance handles every exchange and
        /// double click raised through the base class.
        /// </summary>
        public MultiBlocksGridTool(Func<int, T> createTFunc
            , Action<T, int, int> setPositionOfGridAction
            , Action<T, int> setRowSpanAction, Action<T, int> setColumnSpanAction
            , Func<T, Tuple<int, int>> getPositionOfGridFunc
            , Func<T, int> getRowSpanFunc
            , Func<T, int> getColumnSpanFunc)
        {
            _getPositionOfGridFunc = getPositionOfGridFunc;
            _getRowSpanFunc = getRowSpanFunc;
            _getColumnSpanFunc = getColumnSpanFunc;

            _setPositionOfGridAction = setPositionOfGridAction;
            _setRowSpanAction = setRowSpanAction;
            _setColumnSpanAction = setColumnSpanAction;
            _createTFunc = createTFunc;

            InitBlocksModeActionsDict();

            MultiBlocksGridTool.ExchangeBlockRequest += ExchangeBlock;
            MultiBlocksGridTool.ItemDoubleClicked += HandleItemDoubleClicked;
        }

        /// <summary>
        /// mode must be a key of BlocksModeActionsDict, or the indexer throws KeyNotFoundException.
        /// Outside mode 1 the reported ids are 0 to mode-1; for mode 9 that is ids 0 through 8.
        /// </summary>
        public void SwitchMode(int mode)
        {
            ViewingItemId = -1;
            HideItems();

            BlocksModeActionsDict[mode]();
            Mode = mode;

            var idIndexList = new List<int>();
            if (Mode == 1)
            {
                idIndexList.Add(MultiBlocksGridTool.SelectedId);
            }
            else
            {
                for (int i = 0; i < mode; i++)
                {
                    idIndexList.Add(i);
                }
            }

            InvokeViewingItemsChanged(idIndexList.ToArray());
            InvokeModeChanged(mode);
        }

        /// <summary>
        /// Creates items with Id 0 to maxBlocks-1 in advance. Modes with more tiles, such as 25 or
        /// 36, create the rest on demand during layout.
        /// </summary>
        public void InitWithMode(int mode, int maxBlocks = 16)
        {
            for (int i = 0; i < maxBlocks; i++)
            {
                var player = GetVlcPlayerCtl(i);
            }
            SwitchMode(mode);
        }

        /// <summary>
        /// Ids follow grid slots. The two objects trade Ids and also trade positions and spans, so
        /// each slot keeps its Id while the contents move. For example, with id1=0 at (0,0) and
        /// id2=3 at (30,30), the object that had Id 0 gets Id 3 and moves to (30,30). If either Id
        /// is not found, nothing changes.
        /// </summary>
        public void ExchangeBlock(int id1, int id2)
        {
            var block1 = BlockItemList.FirstOrDefault(p => p.Id == id1);
            var block2 = BlockItemList.FirstOrDefault(p => p.Id == id2);

            if (block1 == null || block2 == null)
            {
                return;
            }

            block2.Id = id1;
            block1.Id = id2;

            // Both items stay hidden while their position and spans are rewritten.
            block2.Visible = false;
            block1.Visible = false;

            var posTemp = _getPositionOfGridFunc(block2);
            var rowSpanTemp = _getRowSpanFunc(block2);
            var colSpanTemp = _getColumnSpanFunc(block2);

            var pos2 = _getPositionOfGridFunc(block1);
            var rowSpan2 = _getRowSpanFunc(block1);
            var colSpan2 = _getColumnSpanFunc(block1);
            //交换取反
            _setPositionOfGridAction(block1, posTemp.Item1, posTemp.Item2);
            _setColumnSpanAction(block1, colSpanTemp);
            _setRowSpanAction(block1, rowSpanTemp);

            _setPositionOfGridAction(block2, pos2.Item1, pos2.Item2);
            _setColumnSpanAction(block2, colSpan2);
            _setRowSpanAction(block2, rowSpan2);

            block2.Visible = true;
            block1.Visible = true;

            LogHelper.WriteLog($"宫格交换{id1}-{id2}", LogType.Info);
        }

        /// <summary>
        /// A null id is ignored, and nothing happens in mode 1. If an item is already enlarged,
        /// this double click restores it; otherwise the clicked item is enlarged.
        /// </summary>
        private void HandleItemDoubleClicked(IBlockGridItem blockItem, int? id)
        {
            Console.WriteLine("HandleItemDoubleClicked");

            if (id == null)
            {
                return;
            }

            if (Mode != 1)
            {
                if (ViewingItemId > -1)
                {
                    if (_lastBeforeViewingPos != null)
                    {
                        var block = GetVlcPlayerCtl(id.Value);
                        // Puts the clicked item back at the saved position and spans.
                        _setPositionOfGridAction(block, _lastBeforeViewingPos.Item1, _lastBeforeViewingPos.Item2);
                        _setColumnSpanAction(block, _lastBeforeViewingColRowSpan.Item1);
                        _setRowSpanAction(block, _lastBeforeViewingColRowSpan.Item2);

                        // Shows the items with Ids 0 to Mode-1; in mode 4 that is Ids 0 to 3.
                        HideItems(Mode, true);
                    }
                    else
                    {
                        // Without a saved position, the whole mode layout is rebuilt instead.
                        SwitchMode(Mode);
                    }
                    ViewingItemId = -1;
                    return;
                }

                HideItems();
                var block2 = GetVlcPlayerCtl(id.Value);
                _lastBeforeViewingPos = _getPositionOfGridFunc(block2);
                // Item1 is the column span and Item2 the row span, the same order the restore code
                // applies them in.
                _lastBeforeViewingColRowSpan = new Tuple<int, int>(_getColumnSpanFunc(block2), _getRowSpanFunc(block2));
                InitViewBlock(id.Value);
                ViewingItemId = id.Value;
                var selectIdList = new int[1] { ViewingItemId };
                InvokeViewingItemsChanged(selectIdList);
            }
        }

        private void InitBlocksModeActionsDict()
        {
            // Each key is the number of tiles the mode shows, and SwitchMode looks the mode up
            // here.
            BlocksModeActionsDict = new Dictionary<int, Action>();
            BlocksModeActionsDict.Add(1, InitMode_1);
            BlocksModeActionsDict.Add(4, InitMode_4);
            BlocksModeActionsDict.Add(5, InitMode_5);
            BlocksModeActionsDict.Add(6, InitMode_6);
            BlocksModeActionsDict.Add(8, InitMode_8);
            BlocksModeActionsDict.Add(9, InitMode_9);
            BlocksModeActionsDict.Add(12, InitMode_12);
            BlocksModeActionsDict.Add(16, InitMode_16);
            BlocksModeActionsDict.Add(25, InitMode_25);
            BlocksModeActionsDict.Add(36, InitMode_36);
        }

        /*初始化视图*/
        private void InitViewBlock(int id)
        {
            // The item starts at the origin and spans all 60 columns and 60 rows.
            var item0 = GetVlcPlayerCtl(id);
            item0.Visible = true;
            _setPositionOfGridAction(item0, 0, 0);
            _setRowSpanAction(item0, 60);
            _setColumnSpanAction(item0, 60);
        }
        private void InitMode_1()
        {
            var item0 = 0;
            // Mode 1 always fills the grid with item Id 0.
            InitViewBlock(item0);
        }

        /// <summary>
        /// A 2 by 2 layout of 30-unit tiles. The index runs row-major as i*2+j, and j picks the x
        /// offset, so index 3 (i=1, j=1) goes to (30,30).
        /// </summary>
        private void InitMode_4()
        {
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    var index = i * 2 + j;
                    var item = GetVlcPlayerCtl(index);
                    item.Visible = true;

                    _setPositionOfGridAction(item, j * 30, i * 30);
                    _setColumnSpanAction(item, 30);
                    _setRowSpanAction(item, 30);
                }
            }

            // Items with Id 4 and up are hidden. GetVlcPlayerCtl creates any Id that does not
            // exist yet.
            for (int i = 4; i < BlockItemList.Count; i++)
            {
                var item = GetVlcPlayerCtl(i);
                if (item != null)
                {
                    item.Visible = false;
                }
            }
        }

        /// <summary>
        /// Item 0 takes 45 columns by 60 rows. Items 1 to 4 are 15 by 15 tiles stacked at x=45 with
        /// y of 0, 15, 30 and 45, which fills the right strip exactly.
        /// </summary>
        private void InitMode_5()
        {
            for (int i = 0; i < 5; i++)
            {
                var index = i;
                var item = GetVlcPlayerCtl(index);
                item.Visible = true;

                if (i == 0)
                {
                    _setPositionOfGridAction(item, 0, 0);
                    _setRowSpanAction(item, 60);
                    _setColumnSpanAction(item, 45);
                }
                else
                {
                    _setPositionOfGridAction(item, 45, (i - 1) * 15);
                    _setRowSpanAction(item, 15);
                    _setColumnSpanAction(item, 15);
                }
            }

            for (int i = 5; i < BlockItemList.Count; i++)
            {
                var item = GetVlcPlayerCtl(i);
                if (item != null)
                {
                    item.Visible = false;
                }
            }
        }

        /// <summary>
        /// Item 0 is 40 by 40. Items 1 and 2 sit at x=40 with y of 0 and 20, and items 3 to 5 sit
        /// at y=40 with x of 0, 20 and 40; all of them are 20 by 20, which covers the L-shaped rest
        /// of the grid.
        /// </summary>
        private void InitMode_6()
        {
            for (int i = 0; i < 6; i++)
            {
                var index = i;
                var item = GetVlcPlayerCtl(index);
                item.Visible = true;

                if (i == 0)
                {
                    _setPositionOfGridAction(item, 0, 0);
                    _setColumnSpanAction(item, 40);
                    _setRowSpanAction(item, 40);
                }
                else
                {
                    if (i < 3)//上面
                    {
                        _setPositionOfGridAction(item, 40, (i - 1) * 20);
                    }
                    else//下面
                    {
                        _setPositionOfGridAction(item, (i - 3) * 20, 40);
                    }

                    _setColumnSpanAction(item, 20);
                    _setRowSpanAction(item, 20);
                }
            }

            for (int i = 6; i < BlockItemList.Count; i++)
            {
                var item = GetVlcPlayerCtl(i);
                if (item != null)
                {
                    item.Visible = false;
                }
            }
        }

        private void InitMode_6_2()
        {
            for (int i = 0; i < 6; i++)
            {
                var index = i;
                var item = GetVlcPlayerCtl(index);
                item.Visible = true;
                if (i < 3)//上面
                {
                    _setPositionOfGridAction(item, i * 20, 0);
                }
                else//下面
                {
                    _setPositionOfGridAction(item, (i - 3) * 20, 30);
                }

                _setRowSpanAction(item, 30);
                _setColumnSpanAction(item, 20);
            }
        }

        /// <summary>
        /// Item 0 is 45 by 45. Items 1 to 3 sit at x=45 with y of 0, 15 and 30, and items 4 to 7
        /// sit at y=45 with x of 0, 15, 30 and 45; all of them are 15 by 15.
        /// </summary>
        private void InitMode_8()
        {
            for (int i = 0; i < 8; i++)
            {
                var index = i;
                var item = GetVlcPlayerCtl(index);
                item.Visible = true;

                if (i == 0)
                {
                    _setPositionOfGridAction(item, 0, 0);
                    _setColumnSpanAction(item, 45);
                    _setRowSpanAction(item, 45);
                }
                else
                {
                    if (i < 4)//上面
                    {
                        _setPositionOfGridAction(item, 45, (i - 1) * 15);
                    }
                    else//下面
                    {
                        _setPositionOfGridAction(item, (i - 4) * 15, 45);
                    }
                    _setColumnSpanAction(item, 15);
                    _setRowSpanAction(item, 15);
                }
            }

            for (int i = 8; i < BlockItemList.Count; i++)
            {
                var item = GetVlcPlayerCtl(i);
                if (item != null)
                {
                    item.Visible = false;
                }
            }
        }

        /// <summary>
        /// A 3 by 3 layout of 20-unit tiles. Items beyond index 8 stay hidden from the HideItems
        /// call in SwitchMode, since this mode has no hiding loop.
        /// </summary>
        private void InitMode_9()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    var index = i * 3 + j;
                    var item = GetVlcPlayerCtl(index);
                    item.Visible = true;

                    _setPositionOfGridAction(item, j * 20, i * 20);
                    _setColumnSpanAction(item, 20);
                    _setRowSpanAction(item, 20);
                }
            }
        }

        /// <summary>
        /// Three rows of four tiles, each 15 columns wide by 20 rows tall, indexed i*4+j.
        /// </summary>
        private void InitMode_12()
        {
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    var index = i * 4 + j;
                    var item = GetVlcPlayerCtl(index);
                    item.Visible = true;

                    _setPositionOfGridAction(item, j * 15, i * 20);
                    _setColumnSpanAction(item, 15);
                    _setRowSpanAction(item, 20);
                }
            }
        }

        /// <summary>
        /// A 4 by 4 layout of 15-unit tiles, indexed i*4+j.
        /// </summary>
        private void InitMode_16()
        {
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    var index = i * 4 + j;
                    var item = GetVlcPlayerCtl(index);
                    item.Visible = true;
                    _setPositionOfGridAction(item, j * 15, i * 15);
                    _setColumnSpanAction(item, 15);
                    _setRowSpanAction(item, 15);
                }
            }
        }

        /// <summary>
        /// A 5 by 5 layout of 12-unit tiles; index 7 (i=1, j=2) goes to (24,12).
        /// </summary>
        private void InitMode_25()
        {
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    var index = i * 5 + j;
                    var item = GetVlcPlayerCtl(index);
                    item.Visible = true;
                    _setPositionOfGridAction(item, j * 12, i * 12);
                    _setColumnSpanAction(item, 12);
                    _setRowSpanAction(item, 12);
                }
            }
        }

        /// <summary>
        /// A 6 by 6 layout of 10-unit tiles, indexed i*6+j.
        /// </summary>
        private void InitMode_36()
        {
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    var index = i * 6 + j;
                    var item = GetVlcPlayerCtl(index);
                    item.Visible = true;

                    _setPositionOfGridAction(item, j * 10, i * 10);
                    _setColumnSpanAction(item, 10);
                    _setRowSpanAction(item, 10);
                }
            }
        }

        /// <summary>
        /// Returns the item whose Id matches. If none exists and notToNew is true, the default, it
        /// builds one through _createTFunc and appends it; otherwise it can return null.
        /// </summary>
        public T GetVlcPlayerCtl(int id, bool notToNew = true, bool isVisible = false)
        {
            var player = BlockItemList.FirstOrDefault(p => p.Id == id);

            if (player == null && notToNew)
            {
                player = _createTFunc(id);
                BlockItemList.Add(player);
            }

            return player;
        }

        /// <summary>
        /// Sets Visible to isShow on items with Id 0 to count-1, or 0 to BlockItemList.Count-1 when
        /// count is null. Matching is by Id rather than list position, so items that were exchanged
        /// are found by their current Id.
        /// </summary>
        public void HideItems(int? count = null, bool isShow = false)
        {
            int channel = BlockItemList.Count;
            if (count != null)
            {
                channel = count.Value;
            }
            for (int i = 0; i < channel; i++)
            {
                var block = BlockItemList.FirstOrDefault(p => p.Id == i);
                if (block != null)
                {
                    block.Visible = isShow;
                }
            }
        }
    }
}
