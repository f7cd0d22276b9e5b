namespace CYVETO.MileRio
{
    /// <summary>
    /// Rozhraní pro stack obsahující zaregistrované informace o provedených operacích v aplikaci Objektový editor. Je možné registrovat a zpracovávat vlastní operace kódem v metodě ApplicationEvents.Switcher.
    /// </summary>
    /// <typeparam name="T">Musí implementovat ISerializace, protože se z nich serializují infa o provedených operacích do XML.</typeparam>
    public interface ISSWUndoStack<T>
    {
        /// <summary>
        /// vloží informaci o provedené operaci do štosu 
        /// </summary>
        /// <param name="value">informace, která se doplní do XML</param>
        void Push(T value);

        /// <summary>
        /// vloží informaci o provedené operaci do štosu dle unikátí identifikace partikulárních (korespondujících) operací do štosu. Použití v případě vkládání více operací v cyklech, kdy metoda udělá trim pro nalezení shodného prvku(id) se kterým je korespondující. 
        /// </summary>
        /// <param name="id">UID informace, která se doplní do XML</param>
        /// <param name="value">informace, která se doplní do XML</param>
        void Push(string id, T value);

        /// <summary>
        /// provede návrat/undo poslední akce
        /// </summary>
        /// <returns>vrací informaci o provedené operaci</returns>
        T Undo();

        /// <summary>
        /// provede znovunavrácení/redo poslední vrácené akce
        /// </summary>
        /// <returns>vrací informaci o provedené operaci</returns>
        T Redo();

        /// <summary>
        /// true pokud se aktuálně aplikace nachází ve stavu kdy provádí metodu Undo nebo Redo
        /// </summary>
        bool PushEnabled { get; set; }

        /// <summary>
        /// true pokud je možné provést akci(v případě omezeného počtu uložených akcí, poslední akci nelze vrátit)
        /// </summary>
        bool CanUndo { get; }

        /// <summary>
        /// true pokud je možné provést znovu-vrácení
        /// </summary>
        bool CanRedo { get; }

        /// <summary>
        /// provede clear stacků
        /// </summary>
        void Clear();
    }
}
