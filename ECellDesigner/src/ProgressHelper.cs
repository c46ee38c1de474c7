/*
 * Rescales a sub-task's 0–100 progress into a slice of the overall progress and forwards it to
 * Target.
 */
using System;

namespace ECellDesigner
{
    /// <summary>
    /// 把一段工作的进度（0～100）映射到总进度的一个区间（SetBound）上，转给显示进度的对象
    /// </summary>
    public class ProgressHelper : ILoading
    {
        private int _min = 0;
        private int _max = 100;

        /// <summary>
        /// 显示进度的对象（如启动画面、Loading），可为空
        /// </summary>
        public ILoading Target { get; set; }

        public void SetBound(int min, int max)
        {
            _min = min;
            _max = max;
        }

        public void Progress(string ss, int v)
        {
            if (Target != null)
                Target.Progress(ss, _min + (_max - _min) * v / 100);
        }
    }
}
