using System;

namespace CYVETO.MileRio
{
    /// <summary>
    /// [EN] Attribute that marks the methods used to copy properties of list items.
    /// [CZ] Atribut, který označuje metody pomocí, kterých se kopírují vlastnosti položek seznamů.
    /// </summary>
    public class PropertiesCopierItemsAttribute : System.Attribute
    {
        private Type itemType;
        private Type itemInterface;
        private Type listType;

        /// <summary>
        /// [EN] Constructor
        /// [CZ] Konstruktor
        /// </summary>
        /// <param name="itemType">Concret type of list item.</param>
        public PropertiesCopierItemsAttribute(Type listType, Type itemInterface, Type itemType)
        {
            // Values are stored as given with no null check, so each property can return null.
            this.itemType = itemType;
            this.listType = listType;
            this.itemInterface = itemInterface;
        }

        /// <summary>
        /// [EN] Type of item list of propertie.
        /// [CZ] Typ seznamu, jehož položek se týkají.
        /// </summary>
        public Type ListType
        {
            get {return listType;}
        }

        /// <summary>
        /// [EN] Type of items in list of the method propertie, wich should be used when copy items properties. 
        /// [CZ] Typ položek seznamu, které mají kopírovat vlastnosti.
        /// </summary>
        public Type ItemType
        {
            get {return itemType;}
        }

        /// <summary>
        /// [EN] Part of the type that became common for the item of the "<see cref="ItemType"/>" type, wish be used when copy items properties in list of "<see cref="ListType"/>" type.
        /// [CZ] Rozhranní, které je implementováno v položkách typu "<see cref="ItemType"/>", u kterého se mají kopírovat hodnoty nastavené pomocí atributu v položkách  seznamu typu "<see cref="ListType"/>".
        /// </summary>
        public Type ItemInterface
        {
            get { return itemInterface; }
        }
    }
}
