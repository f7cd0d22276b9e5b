using System;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using CYVETO.WinControls.Interfaces;
using CYVETO.MileRio;
using CYVETO.XAMLControls.Custom;
using System.ComponentModel;

namespace CYVETO.AvisME.SharedClasses
{
    /// <summary>
    /// Třída obsahuje DataXMLRozhrani parametrizovaný na nějaký prvek, tidy danáEDS
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class frmDataXML<T> :frmDataXML, IDetailForm where T : SmallBaseObject
    {
        /// <summary>
        /// Must be set before Nacti runs, because it names the column read from the data store.
        /// </summary>
        private string _dataXMLPropertyName;
        public frmDataXML(PraAgenda agenda) : base (agenda)
        {
            
        }
        /// <summary>
        /// Naplní formulář DataXML-Rozhrani načtenými daty připačteného Bussines objektu
        /// </summary>
        /// <param name="dr"></param>
        public void Nacti(string uid, System.Data.DataRow dr)
        {
            // Single quotes in the ID are doubled and a null ID becomes empty, so the filter stays
            // a valid quoted literal, e.g. O'Neil becomes 'O''Neil'.
            this.txtDataXML.XMLText = CYVETODataCommunication.GetValueFromDataStore<string>(typeof(T).Name, Session.Current.ID, this.DataXMLPropertyName, string.Format(" HL.[id] = '{0}' ", (uid ?? string.Empty).Replace("'", "''")));
        }

        /// <summary>
        /// Handler with an empty body, so it leaves the text unchanged.
        /// </summary>
        public void NactiDoTextBoxuNewBusiness(object sender, CancelEventArgs e)
        {
            
        }
        /// <summary>
        /// Property name of DataXML in BO
        /// </summary>
        public string DataXMLPropertyName { get => _dataXMLPropertyName; set => _dataXMLPropertyName = value; }
    }
}
