/*
 * Lays out a pool of blocks on a 60 by 60 unit grid according to a numbered mode, and toggles one
 * block between that layout and a single view covering the whole grid. Placement never touches a
 * block directly: caller-supplied delegates read and write a block's position and its column and
 * row spans, and a caller-supplied factory creates the block for a given id. Every layout
 * addresses blocks by id, so BlockItemList is searched by Id rather than by index, and a missing
 * id is created and appended on demand. SwitchMode hides the blocks, then runs the layout
 * registered for the mode in BlocksModeActionsDict, so each layout only has to show and place its
 * own ids. ViewingItemId and Mode together decide what a double click does.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrareTra.Helpers;

namespace DrareTra.Utilities
{
    /// <summary>
    /// 多宫格，宫格快数辅助类
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class MultiBlocksGridToolV2<T> where T : IBlockGridItem, new()
    {
        /// <summary>
        /// 多宫格的方块容器
        /// </summary>
        public List<T> BlockItemList { get; private set; } = new List<T>();
        /// <summary>
        /// 当前展示的模式
        /// </summary>
        public int Mode { get; set; } = 4;
        /// <summary>
        /// 当前正在查看的Blockid
        /// 如果是本辅助类正在查看（正在全屏单独查看），则值是对应的id
        /// </summary>
        public int ViewingItemId { get; private set; } = -1;

        /// <summary>
        /// Maps each supported mode number to its layout method. It is filled once by the
        /// constructor, and SwitchMode looks modes up here, so a mode with no entry throws
        /// KeyNotFoundException.
        /// </summary>
        public Dictionary<int, Action> BlocksModeActionsDict { get; private set; }

        System.Tuple<int, int> _lastBeforeViewingPos;
        System.Tuple<int, int> _lastBeforeViewingColRowSpan;

        // 用来设置block方向及大小的相关delegate
        Action<T, int, int> _setPositionOfGridAction;
        Action<T, int> _setRowSpanAction;
        Action<T, int> _setColumnSpanAction;

        // 创建Tfunc
        Func<int, T> _createTFunc;

        // 用来获取block的相关信息的delegate
        Func<T, Tuple<int, int>> _getPositionOfGridFunc;
        /// <summary>
        /// The getters are read only by ExchangeBlock, which copies each block's current placement
        /// onto its partner.
        /// </summary>
        Func<T, int> _getRowSpanFunc;
        Func<T, int> _getColumnSpanFunc;

        #region 构造函数
        /// <summary>
        ///子类调用初始化参数
        /// </summary>
        public MultiBlocksGridToolV2(Func<int, T> createTFunc, Action<T, int, int> setPositionOfGridAction, Action<T, int> setRowSpanAction, Action<T, int> setColumnSpanAction, Func<T, Tuple<int, int>> getPositionOfGridFunc, Func<T, int> getRowSpanFunc, Func<T, int> getColumnSpanFunc)
        {
            // No block is created here. Blocks appear through InitWithMode, or lazily when a
            // layout asks GetVlcPlayerCtl for an id.
            this._getPositionOfGridFunc = getPositionOfGridFunc;
            this._getRowSpanFunc = getRowSpanFunc;
            this._getColumnSpanFunc = getColumnSpanFunc;

            this._setPositionOfGridAction = setPositionOfGridAction;
            this._setRowSpanAction = setRowSpanAction;
            this._setColumnSpanAction = setColumnSpanAction;
            this._createTFunc = createTFunc;
            InitBlocksModeActionsDict();
        }
        /// <summary>
        /// 切换视图模式,将调用指定的布局方法
        /// </summary>
        /// <param name="mode"></param>
        public void SwitchMode(int mode)
        {
            // Leaving single view comes first, so a mode switch ends in the normal layout. The
            // hide step lets each layout show only its own ids: going from mode 16 to mode 9
            // leaves ids 9 to 15 hidden, because mode 9 never touches them.
            ViewingItemId = -1; // view 设置为-1，表示不是单独查看
            this.HideItems();
            // An unregistered mode throws here, before Mode is assigned, so Mode keeps its
            // previous value.
            BlocksModeActionsDict[mode]();
            Mode = mode;
        }
        /// <summary>
        /// 根据模式初始化
        /// </summary>
        /// <param name="mode"></param>
        public void InitWithMode(int mode, int maxBlocks = 16)
        {
            // 初始化blocks
            for (int i = 0; i < maxBlocks; i++)
            {
                // Creates ids 0 to maxBlocks - 1 up front and reuses ids that already exist.
                // Layouts needing more than this (25 and 36 with the default 16) create the rest
                // on demand.
                this.GetVlcPlayerCtl(i, true);
            }
            SwitchMode(mode);
        }
        /// <summary>
        /// 交换2个block的显示方位
        /// </summary>
        /// <param name="id1"></param>
        /// <param name="id2"></param>
        public void ExchangeBlock(int id1, int id2)
        {
            // Both ids must exist; an unknown id leaves everything unchanged and nothing is
            // logged.
            T block1 = this.BlockItemList.FirstOrDefault(p => p.Id == id1);
            T block2 = this.BlockItemList.FirstOrDefault(p => p.Id == id2);
            if (block1 == null || block2 == null)
            {
                return;
            }
            // Ids are swapped as well as placements, so each id keeps its slot while the two
            // objects change places. After swapping ids 0 and 3 in mode 4, the object that was id
            // 0 sits at 30,30 and answers to id 3.
            block2.Id = id1;
            block1.Id = id2;

            // Both blocks are hidden during the move and shown at the end, which also leaves both
            // visible even if one was hidden before.
            block2.Visible = false;
            block1.Visible = false;

            // The placement read from block2 is the destination for block1, and the reverse. All
            // reads happen before any setter runs, so no read sees an overwritten value.
            var block1Pos = this._getPositionOfGridFunc(block2);
            var block1RowSpan = this._getRowSpanFunc(block2);
            var block1ColSpan = this._getColumnSpanFunc(block2);

            var block2Pos = this._getPositionOfGridFunc(block1);
            var block2RowSpan = this._getRowSpanFunc(block1);
            var block2ColSpan = this._getColumnSpanFunc(block1);

            this._setPositionOfGridAction(block1, block1Pos.Item1, block1Pos.Item2);
            this._setColumnSpanAction(block1, block1ColSpan);
            this._setRowSpanAction(block1, block1RowSpan);

            this._setPositionOfGridAction(block2, block2Pos.Item1, block2Pos.Item2);
            this._setColumnSpanAction(block2, block2ColSpan);
            this._setRowSpanAction(block2, block2RowSpan);

            block2.Visible = true;
            block1.Visible = true;

            LogHelper.WriteLog($"宫格交换{id1}-{id2}", LogType.Info);
        }

        /// <summary>
        /// 双击item时的自定义方法，将调用全屏单独查看与退出全屏查看方法
        /// 这里需要判断当前是否正在查看
        /// </summary>
        /// <param name="blockItem"></param>
        /// <param name="id"></param>
        public void HandleItemDoubleClicked(IBlockGridItem blockItem, int? id)
        {
            System.Console.WriteLine("HandleItemDoubleClicked");
            // A null id is ignored.
            if (!id.HasValue)
            {
                return;
            }
            // Mode 1 already shows one block over the whole grid, so double clicks there do
            // nothing.
            if (Mode != 1)
            {
                // A second double click, on any block, returns to the current mode's layout;
                // SwitchMode also resets ViewingItemId to -1.
                if (ViewingItemId > -1)
                {
                    // 退出查看
                    SwitchMode(Mode);
                    return;
                }
                //进入查看
                this.HideItems();
                // The other blocks were hidden just before because InitViewBlock only shows and
                // enlarges the chosen block. ViewingItemId is set last, after the block is placed.
                InitViewBlock(id.Value);
                ViewingItemId = id.Value;
            }
        }
        #endregion

        /// <summary>
        /// 把所有的方法放到字典中，以便调用
        /// </summary>
        void InitBlocksModeActionsDict()
        {
            // Each key equals the number of blocks its layout shows, and these keys are the values
            // SwitchMode and InitWithMode accept.
            this.BlocksModeActionsDict = new Dictionary<int, Action>();
            this.BlocksModeActionsDict.Add(1, this.InitMode_1);
            this.BlocksModeActionsDict.Add(4, this.InitMode_4);
            this.BlocksModeActionsDict.Add(5, this.InitMode_5);
            this.BlocksModeActionsDict.Add(6, this.InitMode_6);
            this.BlocksModeActionsDict.Add(8, this.InitMode_8);
            this.BlocksModeActionsDict.Add(9, this.InitMode_9);
            this.BlocksModeActionsDict.Add(12, this.InitMode_12);
            this.BlocksModeActionsDict.Add(16, this.InitMode_16);
            this.BlocksModeActionsDict.Add(25, this.InitMode_25);
            this.BlocksModeActionsDict.Add(36, this.InitMode_36);
        }
        /// <summary>
        /// Shows one block at the origin spanning all 60 by 60 units, the same extent every layout
        /// below fills. Other blocks are left as they are, so callers hide them first, and a
        /// missing id is created.
        /// </summary>
        void InitViewBlock(int id)
        {
            T block = this.GetVlcPlayerCtl(id);
            block.Visible = true;
            this._setPositionOfGridAction(block, 0, 0);
            this._setRowSpanAction(block, 60);
            this._setColumnSpanAction(block, 60);
        }
        #region 布局方法
        void InitMode_1()
        {
            // Mode 1 is the single view of block id 0.
            int id = 0;
            InitViewBlock(id);
        }
        void InitMode_4()
        {
            // Row index i and column index j give id i * 2 + j, so ids fill each row left to
            // right; id 2 lands at column 0, row 30.
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 2; j++)
                {
                    int id = i * 2 + j;
                    T block = this.GetVlcPlayerCtl(id);
                    block.Visible = true;
                    // The first coordinate pairs with the column span and the second with the row
                    // span, so the position setter receives column then row.
                    this._setPositionOfGridAction(block, j * 30, i * 30);
                    this._setColumnSpanAction(block, 30);
                    this._setRowSpanAction(block, 30);
                }
            }
            // Ids from 4 up are hidden here as well, which matters when this layout is invoked
            // through BlocksModeActionsDict without SwitchMode.
            for (int i = 4; i < this.BlockItemList.Count; i++)
            {
                T block = this.GetVlcPlayerCtl(i);
                if (block != null)
                {
                    block.Visible = false;
                }
            }
        }

        void InitMode_5()
        {
            //显示
            for (int i = 0; i < 5; i++)
            {
                int id = i;
                T block = this.GetVlcPlayerCtl(id);
                block.Visible = true;
                // Block 0 takes columns 0 to 44 over all 60 rows. Blocks 1 to 4 stack in column 45
                // as 15 by 15 squares; block 3, for example, sits at row (3 - 1) * 15 = 30.
                if (i == 0)
                {
                    this._setPositionOfGridAction(block, 0, 0);
                    this._setRowSpanAction(block, 60);
                    this._setColumnSpanAction(block, 45);
                }
                else
                {
                    this._setPositionOfGridAction(block, 45, (i - 1) * 15);
                    this._setRowSpanAction(block, 15);
                    this._setColumnSpanAction(block, 15);
                }
            }
            // 隐藏多余的
            for (int i = 5; i < this.BlockItemList.Count; i++)
            {
                T block = this.GetVlcPlayerCtl(i);
                if (block != null)
                {
                    block.Visible = false;
                }
            }
        }
        void InitMode_6()
        {
            for (int i = 0; i < 6; i++)
            {
                int id = i;
                T block = this.GetVlcPlayerCtl(id);
                block.Visible = true;
                // Block 0 is a 40 by 40 square at the top left. Blocks 1 and 2 fill the right
                // column at rows 0 and 20, and blocks 3 to 5 fill the bottom row at columns 0, 20
                // and 40.
                if (i == 0)
                {
                    this._setPositionOfGridAction(block, 0, 0);
                    this._setColumnSpanAction(block, 40);
                    this._setRowSpanAction(block, 40);
                }
                else
                {
                    if (i < 3)
                    {
                        this._setPositionOfGridAction(block, 40, (i - 1) * 20);
                    }
                    else
                    {
                        this._setPositionOfGridAction(block, (i - 3) * 20, 40);
                    }
                    this._setColumnSpanAction(block, 20);
                    this._setRowSpanAction(block, 20);
                }
            }
            // 隐藏多余的
            for (int i = 6; i < this.BlockItemList.Count; i++)
            {
                T block = this.GetVlcPlayerCtl(i);
                if (block != null)
                {
                    block.Visible = false;
                }
            }
        }
        /// <summary>
        /// 六个等大的
        /// </summary>
        void InitMode_6_2()
        {
            for (int i = 0; i < 6; i++)
            {
                int id = i;
                T block = this.GetVlcPlayerCtl(id);
                block.Visible = true;
                if (i < 3)
                {
                    this._setPositionOfGridAction(block, i * 20, 0);
                }
                else
                {
                    this._setPositionOfGridAction(block, (i - 3) * 20, 30);
                }
                this._setRowSpanAction(block, 30);
                this._setColumnSpanAction(block, 20);
            }
        }
        /// <summary>
        /// 8个:第一个大画面，剩下7个2*2
        /// </summary>
        void InitMode_8()
        {
            for (int i = 0; i < 8; i++)
            {
                int id = i;
                T block = this.GetVlcPlayerCtl(id);
                block.Visible = true;
                // Block 0 is 45 by 45. Blocks 1 to 3 run down column 45 at rows 0, 15 and 30, and
                // blocks 4 to 7 run along row 45 at columns 0 to 45, so block 7 fills the
                // bottom-right cell.
                if (i == 0)
                {
                    this._setPositionOfGridAction(block, 0, 0);
                    this._setColumnSpanAction(block, 45);
                    this._setRowSpanAction(block, 45);
                }
                else
                {
                    if (i < 4)
                    {
                        this._setPositionOfGridAction(block, 45, (i - 1) * 15);
                    }
                    else
                    {
                        this._setPositionOfGridAction(block, (i - 4) * 15, 45);
                    }
                    this._setColumnSpanAction(block, 15);
                    this._setRowSpanAction(block, 15);
                }
            }
            // 隐藏多余的
            for (int i = 8; i < this.BlockItemList.Count; i++)
            {
                T block = this.GetVlcPlayerCtl(i);
                if (block != null)
                {
                    block.Visible = false;
                }
            }
        }

        void InitMode_9()
        {
            // A 3 by 3 grid of 20-unit cells. Like modes 12, 16, 25 and 36, it does not hide
            // higher ids itself and relies on the hide step in SwitchMode.
            for (int i = 0; i < 3; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    int id = i * 3 + j;
                    T block = this.GetVlcPlayerCtl(id);
                    block.Visible = true;
                    this._setPositionOfGridAction(block, j * 20, i * 20);
                    this._setColumnSpanAction(block, 20);
                    this._setRowSpanAction(block, 20);
                }
            }
        }

        void InitMode_12()
        {
            // Four rows of three cells, each 20 units wide and 15 tall; id 7 (i = 2, j = 1) sits
            // at column 20, row 30.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 3; j++)
                {
                    int id = i * 3 + j;
                    T block = this.GetVlcPlayerCtl(id);
                    block.Visible = true;
                    this._setPositionOfGridAction(block, j * 20, i * 15);
                    this._setColumnSpanAction(block, 20);
                    this._setRowSpanAction(block, 15);
                }
            }
        }

        void InitMode_16()
        {
            // A 4 by 4 grid of 15-unit cells covering ids 0 to 15, the same ids InitWithMode
            // creates by default.
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    int id = i * 4 + j;
                    T block = this.GetVlcPlayerCtl(id);
                    block.Visible = true;
                    this._setPositionOfGridAction(block, j * 15, i * 15);
                    this._setColumnSpanAction(block, 15);
                    this._setRowSpanAction(block, 15);
                }
            }
        }

        void InitMode_25()
        {
            // A 5 by 5 grid of 12-unit cells; when only the default 16 blocks exist, ids 16 to 24
            // are created here on first use.
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 5; j++)
                {
                    int id = i * 5 + j;
                    T block = this.GetVlcPlayerCtl(id);
                    block.Visible = true;
                    this._setPositionOfGridAction(block, j * 12, i * 12);
                    this._setColumnSpanAction(block, 12);
                    this._setRowSpanAction(block, 12);
                }
            }
        }

        void InitMode_36()
        {
            // A 6 by 6 grid of 10-unit cells covering ids 0 to 35.
            for (int i = 0; i < 6; i++)
            {
                for (int j = 0; j < 6; j++)
                {
                    int id = i * 6 + j;
                    T block = this.GetVlcPlayerCtl(id);
                    block.Visible = true;
                    this._setPositionOfGridAction(block, j * 10, i * 10);
                    this._setColumnSpanAction(block, 10);
                    this._setRowSpanAction(block, 10);
                }
            }
        }

        #endregion
        /// <summary>
        /// 获取单个VLC Player
        /// </summary>
        /// <param name="id"></param>
        /// <param name="notToNew"></param>
        /// <returns></returns>
        public T GetVlcPlayerCtl(int id, bool notToNew = true, bool isVisible = false)
        {
            // Lookup is by Id, not list position, so after ExchangeBlock the list order no longer
            // follows ids. With notToNew true (the default), a missing id is created by the
            // factory and appended; with false, default(T) is returned.
            T block = this.BlockItemList.FirstOrDefault(p => p.Id == id);
            if (block == null && notToNew)
            {
                block = this._createTFunc(id);
                this.BlockItemList.Add(block);
            }
            return block;
        }

        public void HideItems(int? count = null, bool isShow = false)
        {
            // Walks ids 0 to count - 1 (the list count by default) and sets Visible to isShow. Ids
            // missing from the list are skipped, and blocks with ids at or above the limit are
            // left unchanged.
            int len = this.BlockItemList.Count;
            if (count.HasValue)
            {
                len = count.Value;
            }
            for (int i = 0; i < len; i++)
            {
                var blk = this.BlockItemList.FirstOrDefault(p=>p.Id==i);
                if (blk!=null)
                {
                    blk.Visible = isShow;
                }
            }
        }
    }
}
