namespace CYVETO.EDS.Akce
{
    partial class frmCiselnikProjektu
    {
    }
}
