/*
 * Defines a Flags enum of access conditions with power-of-two values, so Reditelsky | Uradovy = 6
 * holds both conditions.
 */
using System;

namespace CYVETO.MileRio.Security
{
    /// <summary>
    /// Podmínky přístupu
    /// </summary>
    [Flags]
    public enum ConditionList
    {
        None = 0,
        Test = 1,
        Reditelsky = 2,
        Uradovy = 4,
        VlastniStredisko = 8
    }
}
