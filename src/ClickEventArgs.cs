/*
 * Click event data holding one Boolean flag that the constructor sets.
 */
using System;

namespace OBTEDOR
{
    public class ClickEventArgs : EventArgs
    {
        /// <summary>
        /// A public field, so any handler can change it.
        /// </summary>
        public Boolean skipDialog;
        public ClickEventArgs(Boolean skipDialog)
        {
            this.skipDialog = skipDialog;
        }
    }
}
