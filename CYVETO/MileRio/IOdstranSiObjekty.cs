namespace CYVETO.MileRio
{
    /// <summary>
    /// Ovládací prvek, který při zavírání agendy uvolní objekty, které drží (data, styly, menu).
    /// </summary>
    public interface IOdstranSiObjekty
    {
        void OdstranSiObjekty();
    }
}
