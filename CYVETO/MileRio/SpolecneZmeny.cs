namespace CYVETO.MileRio
{
    /// <summary>
    /// Společné změny po uložení nebo smazání záznamu v transakci: objekt se ohlásí jako změněný,
    /// aby se jeho číselník (a ty, které ho využívají) v cache klientů znovu načetl.
    /// </summary>
    public static class SpolecneZmeny
    {
        public static void UdelejZmeny(SmallBaseObject objekt)
        {
            CiselnikCacheCislaVerzi_Proxy.ZmenVerzi(objekt.SQLObjectName);
        }
    }
}
