/*
 * Declares a single method that returns the unique columns as one string and leaves the format of
 * that string to implementers.
 */
using System;
using System.Windows.Forms;
using CYVETO.Prizpusobeni;
using static CYVETO.Prizpusobeni.CYVETOAplication;
using CYVETO.MileRio;
using CYVETO.WinControls.Interfaces;
using CYVETO.WinControls.Agendy;
using CYVETO.WinControls;
using Attribute = CYVETO.MileRio.Attribute;
using CYVETO.WinControls.Custom;
using System.ServiceModel;


namespace CYVETO.XAMLControls.Agendy
{
    public interface IUniqueColumns
    {
        string GetUniqueColumns();
    }
}
