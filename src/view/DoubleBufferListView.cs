/*
 * ListView with the protected DoubleBuffered flag turned on, which only a subclass can reach.
 */
using System.Windows.Forms;

namespace TXFFC.view {
    /// <summary>
    /// 开启双缓冲的ListView，防止刷新闪烁
    /// </summary>
    class DoubleBufferListView : ListView {
        public DoubleBufferListView() {
            this.DoubleBuffered = true;
        }
    }
}
