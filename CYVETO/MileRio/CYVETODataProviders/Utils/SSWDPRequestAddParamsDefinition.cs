using System;

namespace CYVETO.MileRio.CYVETODataProviders.Utils
{
    /// <summary>A parameter of a save procedure taken from a column of the saved row: its name, value and the type of the column.</summary>
    [Serializable]
    public class SSWDPRequestAddParamsDefinition
    {
        public SSWDPRequestAddParamsDefinition(string name, object value, Type dataType)
        {
            Name = name;
            Value = value;
            DataType = dataType;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
        public Type DataType { get; private set; }
    }
}
