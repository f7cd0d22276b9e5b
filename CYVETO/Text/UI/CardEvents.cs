/*
 * Empty event argument passed to card insertion and removal handlers.
 */
using System;
namespace CYVETO.Text.UI
{
    public class CardEvents : EventArgs
    {
        public CardEvents() { }
    }
}
