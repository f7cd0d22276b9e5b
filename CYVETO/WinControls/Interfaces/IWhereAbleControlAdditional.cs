/*
 * Extends IWhereAbleControl with one SestavKompletniFiltr call; ICloneable is listed again but is
 * already inherited through the base interface.
 */
using System;

namespace CYVETO.WinControls.Interfaces
{
    public interface IWhereAbleControlAdditional : IWhereAbleControl, ICloneable
    {
        void SestavKompletniFiltr();
    }
}
