/*
 * Collects cleanup actions and runs them when the object is disposed at the end of a using block,
 * unless cancel was called first. The actions run in reverse order of registration because they
 * sit on a stack, and the stack is emptied either way.
 */
using System;
using System.Collections.Generic;


namespace TELNERIO.VLC
{
    /// <summary>
    /// 运行函数放在这里
    /// 需要 “using” 自动清理
    /// 注意：函数不要放本类的虚构函数中，要放父类开始调用时。
    /// </summary>
    class DisposeExecute : IDisposable
    {
        private bool _is_cancelled = false;
        private Stack<Action> _execute_actions = new Stack<Action>();
        /// <summary>
        /// 默认构造
        /// </summary>
        public DisposeExecute()
        {

        }
        /// <summary>
        /// 初始化构造
        /// </summary>
        /// <param name="act"></param>
        public DisposeExecute(Action act)
        {
            _execute_actions.Push(act);
        }
        public void addExecution(Action act)
        {
            _execute_actions.Push(act);
        }
        /// <summary>
        /// 取消 using 
        /// </summary>
        public void cancel()
        {
            _is_cancelled = true;
        }
        public void Dispose()
        {
            // Example: pushing A then B runs B, then A; after cancel neither runs, but both are
            // still discarded.
            if (_is_cancelled == false)
            {
                while (_execute_actions.Count > 0)
                {
                    var act = _execute_actions.Pop();
                    act();
                }
            }
            _execute_actions.Clear();
        }
    }
}
