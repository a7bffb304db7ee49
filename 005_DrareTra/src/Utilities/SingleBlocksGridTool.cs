/*
 * Provides static event hubs for grid blocks, plus a generic block container without layout modes.
 * The non-generic SingleBlocksGridTool and MultiBlocksGridTool each hold static events with Invoke
 * helpers that raise them only when subscribed, so callers can signal full-screen requests, double
 * clicks, context-menu picks, selection, block exchange, mode changes or viewing changes without
 * holding a reference to the listener. SingleBlocksGridTool<T> derives from its static hub and,
 * like MultiBlocksGridToolV2, finds blocks by Id, creates missing ones with a factory and places
 * them only through caller-supplied delegates. Because the events are static on non-generic
 * classes, every closed generic type and every instance shares one set of subscribers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DrareTra.Helpers;

namespace DrareTra.Utilities
{
    /// <summary>
    /// 单个可用block使用的，方块类型不定
    /// </summary>
    public class SingleBlocksGridTool
    {
        #region 对外暴露的事件
        /// <summary>
        /// 来自 => Form1 左键双击视频宫格，改变宫格大小为全屏
        /// :如果传入单一参数，则表示和当前编辑者对象，注意掌握本次的编辑模式：普通编辑,单视频编辑
        /// :如果传入2个参数，则表示单视频编辑，当前编辑vlc在宫格（mutiVideoGrid）中的Id
        /// </summary>
        public static event Action<int?> FullScreenRequest;

        /// <summary>
        /// 来自 => 宫格内容，Block,oldname:ItemDoubleClicked
        /// 双击方块时将会调用，系统默认只带一个参数，即IBlockGridItem,
        /// 这里的mode是自定义的，通常情况是做全屏单独查看方块时用到
        /// 参考 => HkVlcVideoPlayer.xaml.cs
        /// InvokeItemDoubleClicked(this, Id);
        /// </summary>
        public static event Action<IBlockGridItem, int?> ItemDoubleClicked;

        /// <summary>
        /// 通知外部，Block的右键菜单被选中,主要用来响应通道大图上方通道列表的右键菜单事件
        /// </summary>
        public static event Action<int> ContextMenuRequest;
        /// <summary>
        /// 正在查看画面改变，多宫格布局改变时调用，调用SwitchMode
        /// </summary>
        public static event Action<int[]> ViewingItemsChanged;
        #endregion

        #region 调用对外定义的静态事件
        /// <summary>
        /// 调用FullScreenRequest事件
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeFullScreenRequest(int? id)
        {
            // The null-conditional call makes raising with no subscribers a no-op. Handlers run
            // synchronously on the caller's thread, in subscription order.
            FullScreenRequest?.Invoke(id);
        }
        /// <summary>
        /// 调用ItemDoubleClicked事件
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeItemDoubleClicked(IBlockGridItem blockItem, int? id)
        {
            // The (IBlockGridItem, int?) signature matches
            // MultiBlocksGridToolV2.HandleItemDoubleClicked, so that method can be subscribed
            // directly; a null id is passed through unchanged.
            ItemDoubleClicked?.Invoke(blockItem, id);
        }
        /// <summary>
        /// 调用ContextMenuRequest事件
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeContextMenuRequest(int id)
        {
            ContextMenuRequest?.Invoke(id);
        }
        /// <summary>
        /// 调用ViewingItemsChanged事件
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeViewingItemsChanged(params int[] ids)
        {
            // With params, callers can list ids inline; calling with no arguments delivers an
            // empty array, not null.
            ViewingItemsChanged?.Invoke(ids);
        }

        #endregion
    }
    /// <summary>
    /// 单个可用block使用的，方块类型不定
    /// </summary>
    public class SingleBlocksGridTool<T> : SingleBlocksGridTool where T : IBlockGridItem, new()
    {
        /// <summary>
        /// 多宫格的方块容器
        /// </summary>
        public List<T> BlockItemList { get; private set; } = new List<T>();
        /// <summary>
        /// 当前正在查看的Blockid
        /// 如果是本辅助类正在查看（正在全屏单独查看），则值是对应的id
        /// </summary>
        public int ViewingItemId { get; private set; } = -1;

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
        Func<T, int> _getRowSpanFunc;
        Func<T, int> _getColumnSpanFunc;

        #region 构造函数
        /// <summary>
        ///子类调用初始化参数
        /// </summary>
        public SingleBlocksGridTool(Func<int, T> createTFunc, Action<T, int, int> setPositionOfGridAction, Action<T, int> setRowSpanAction, Action<T, int> setColumnSpanAction, Func<T, Tuple<int, int>> getPositionOfGridFunc, Func<T, int> getRowSpanFunc, Func<T, int> getColumnSpanFunc)
        {
            // Unlike MultiBlocksGridToolV2 there is no mode table; this class places blocks only
            // in ExchangeBlock and InitViewBlock.
            this._getPositionOfGridFunc = getPositionOfGridFunc;
            this._getRowSpanFunc = getRowSpanFunc;
            this._getColumnSpanFunc = getColumnSpanFunc;

            this._setPositionOfGridAction = setPositionOfGridAction;
            this._setRowSpanAction = setRowSpanAction;
            this._setColumnSpanAction = setColumnSpanAction;
            this._createTFunc = createTFunc;
        }
        /// <summary>
        /// 交换2个block的显示方位
        /// </summary>
        /// <param name="id1"></param>
        /// <param name="id2"></param>
        public void ExchangeBlock(int id1, int id2)
        {
            // Swaps both ids and placements, as the multi-grid version does, so each id stays in
            // its slot while the two objects change places. A missing id makes this a no-op, and
            // nothing is logged here.
            T block1 = this.BlockItemList.FirstOrDefault(p => p.Id == id1);
            T block2 = this.BlockItemList.FirstOrDefault(p => p.Id == id2);
            if (block1 == null || block2 == null)
            {
                return;
            }
            block2.Id = id1;
            block1.Id = id2;

            block2.Visible = false;
            block1.Visible = false;

            // block1's new placement is read from block2, and the reverse, before any setter runs,
            // so neither read sees a value already overwritten.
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
        }
        /// <summary>
        /// 显示block到顶层
        /// </summary>
        public void InitViewBlock(int id)
        {
            // Places the block at the origin with 12 by 12 spans and shows it. A missing id is
            // created first, and other blocks are left as they are.
            T block = this.GetVlcPlayerCtl(id);
            block.Visible = true;
            this._setPositionOfGridAction(block, 0, 0);
            this._setRowSpanAction(block, 12);
            this._setColumnSpanAction(block, 12);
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
            // Found by Id. When notToNew is true (the default), a missing id is created through
            // the factory and appended; otherwise default(T) is returned.
            T block = this.BlockItemList.FirstOrDefault(p => p.Id == id);
            if (block == null && notToNew)
            {
                block = this._createTFunc(id);
                this.BlockItemList.Add(block);
            }
            return block;
        }
        /// <summary>
        /// 隐藏所有Block
        /// </summary>
        /// <param name="count"></param>
        /// <param name="isShow"></param>
        public void HideItems(int? count = null, bool isShow = false)
        {
            // Unlike the multi-grid version, this walks list positions, not ids. count must not
            // exceed BlockItemList.Count or the indexer throws ArgumentOutOfRangeException, and
            // after a swap, position i may hold a different id.
            int len = this.BlockItemList.Count;
            if (count.HasValue)
            {
                len = count.Value;
            }
            for (int i = 0; i < len; i++)
            {
                var blk = this.BlockItemList[i];
                blk.Visible = isShow;
            }
        }
    }
    /// <summary>
    /// 多宫格事件工具类
    /// </summary>
    public class MultiBlocksGridTool
    {
        #region 基础属性
        /// <summary>
        /// 选中的item的id
        /// </summary>
        public static int SelectedId { get; set; }
        #endregion

        #region 对外暴露的事件
        /// <summary>
        /// 交换2个Block的Id,注意：这里只是交换了每个Block显示的内容，并不是交换他们在父容器中的显示方位,js=>whatIs 交换视频
        /// 与SingleBlocksGridTool中同名的不同 
        /// 调用：via MultiBlocksGridTool页面传过来的
        /// </summary>
        public static event Action<int, int> ExchangeBlockRequest;

        /// <summary>
        /// 来自 => Form1 左键双击视频宫格，改变宫格大小为全屏
        /// :如果传入单一参数，则表示和当前编辑者对象，注意掌握本次的编辑模式：普通编辑,单视频编辑
        /// :如果传入2个参数，则表示单视频编辑，当前编辑vlc在宫格（mutiVideoGrid）中的Id
        /// </summary>
        public static event Action<int?> FullScreenRequest;

        /// <summary>
        /// 来自 => FolderTreeForm , TipNotifyCtl
        /// 当前选中的视频宫格
        /// </summary>
        public static event Action<int?> SelectedItemChanged;

        /// <summary>
        /// 来自 => 宫格内容，Block
        /// 通知外部，Block的双击被处理,UploadVideoForm
        /// js=>正在弹窗 or formlink的值
        /// </summary>
        public static event Action<IBlockGridItem, int?> ItemDoubleClicked;

        /// <summary>
        /// 通知外部，Block的右键菜单被选中,主要用来响应通道大图上方通道列表的右键菜单事件
        /// </summary>
        public static event Action<int> ContextMenuRequest;
        /// <summary>
        /// 正在查看画面改变，多宫格布局改变时调用SwitchMode
        /// </summary>
        public static event Action<int[]> ViewingItemsChanged;

        /// <summary>
        /// 视图方式变化
        /// </summary>
        public static event Action<int> ModeChanged;
        #endregion

        #region 调用对外定义的静态事件
        /// <summary>
        /// Raised with (id1, id2); the signature matches MultiBlocksGridToolV2.ExchangeBlock, which
        /// swaps the two blocks' ids and placements.
        /// </summary>
        public static void InvokeExchangeBlockRequest(int id1, int id2)
        {
            ExchangeBlockRequest?.Invoke(id1, id2);
        }
        /// <summary>
        /// 调用FullScreenRequest事件
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeFullScreenRequest(int? id)
        {
            FullScreenRequest?.Invoke(id);
        }
        /// <summary>
        /// 调用SelectedItemChanged方法
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeSelectedItemChanged(int? id)
        {
            try
            {
                // SelectedId is stored before handlers run, so handlers reading it see the new
                // value. A null id is stored as -1 while handlers still receive null. A handler
                // exception is logged instead of reaching the caller, and it also stops the
                // handlers after it in the chain.
                SelectedId = id??-1;
                SelectedItemChanged?.Invoke(id);
            }
            catch (Exception ex)
            {
                LogHelper.WriteLog("InvokeSelectedItemChanged：" + ex.Message, LogType.Error);
            }

        }
        /// <summary>
        /// 调用ItemDoubleClicked方法
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeItemDoubleClicked(IBlockGridItem blockItem, int? id)
        {
            ItemDoubleClicked?.Invoke(blockItem, id);
        }
        /// <summary>
        /// 调用ContextMenuRequest方法
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeContextMenuRequest(int id)
        {
            ContextMenuRequest?.Invoke(id);
        }
        /// <summary>
        /// 调用ViewingItemsChanged方法
        /// </summary>
        /// <param name="id"></param>
        public static void InvokeViewingItemsChanged(params int[] ids)
        {
            ViewingItemsChanged?.Invoke(ids);
        }
        /// <summary>
        /// 模式变化
        /// </summary>
        /// <param name="ids"></param>
        public static void InvokeModeChanged(int mode)
        {
            // Carries the new mode number as given; nothing here checks it against a mode table.
            ModeChanged?.Invoke(mode);
        }
        #endregion
    }

}
