using System.Collections;

namespace CYVETO.MileRio
{
    /// <summary>
    /// Rozhraní pro serializaci info o provedených operacích(informace, které umožní provést standard Undo/Redo) do XML, které se konkatenuje do XML transportované skrze SOAP/XML layers.
    /// </summary>
    public interface ISerializace
    {
        /// <summary>
        /// metoda používaná většinou dll knihoven z modulu client.
        /// </summary>
        /// <returns></returns>
        ArrayList GetObjectData();

        
        /// <summary>
        /// metoda používaná aplikacemi modulu server a ObjektovýEditor, který je také modulem server. Pokud se řeší někdy něco na straně serveru, jsou zde implementány metody i pro jádrové objekty typicky pro opravu a připravení na odeslání na klienta či pro uložení
        /// </summary>
        /// <param name="arrayList">pole informací</param>
        void SetObjectData(ArrayList arrayList);
    }
}
