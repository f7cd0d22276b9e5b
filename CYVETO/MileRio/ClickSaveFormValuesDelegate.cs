/*
 * An interface that exposes a read-only menu item array, and a delegate with the EventHandler
 * signature.
 */
using System;

namespace CYVETO.MileRio
{
    public interface INotNessesary
    {
        AvSeznamMenu.Item[] Items { get; }
    }

    public delegate void ClickSaveFormValuesDelegate(object sender, EventArgs e);
}
