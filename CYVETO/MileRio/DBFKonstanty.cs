namespace CYVETO.MileRio
{
    /// <summary>
    /// Konstatny DBF
    /// </summary>
    [System.Serializable]
    public struct DBFKonstanty
    {
        /// <summary>
        /// consta odkaz na CP852
        /// </summary>
        public const byte LanguageCP852 = 100;
        /// <summary>
        /// consta odkaz na CP1250
        /// </summary>
        public const byte LanguageCP1250 = 200;
    }
}
