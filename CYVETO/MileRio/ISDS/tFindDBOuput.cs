namespace CYVETO.MileRio.ISDS {
    using System.Xml.Serialization;


    /// <remarks>ISDS schema type (http://isds.czechpoint.cz/v20) that the generated proxies pass; none of its members is used.</remarks>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://isds.czechpoint.cz/v20")]
    public partial class tFindDBOuput {
    }
}
