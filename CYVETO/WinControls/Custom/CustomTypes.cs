/*
 * Declares the grid vocabulary shared by other layers: comparison enums for column conditions and
 * colour conditions, a sort order, a column-condition contract and two event delegates.
 * IAvGridViewColumnCondition reports its comparison as an AvGridViewColumnCondition.
 * KeyChangeEventHandler is the type of ICiselnik.AfterKeyChangeEvent, and
 * ColumnChangedEventHandler is the type of ISSWRWGrid.ColumnValueChanged.
 */
namespace CYVETO.WinControls.Custom {
    
    /// <summary>
    /// Members are declared alphabetically, so None is value 6 and not the default; an unset field
    /// of this type reads as Between (0).
    /// </summary>
    public enum AvGridViewColumnCondition {
        Between,
        Equal,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        None,
        NotBetween,
        NotEqual,
    }
    
    /// <summary>
    /// Equal (1), EqualsI (2) and EQUAL (4) are distinct members because C# names are
    /// case-sensitive. Names that read alike, such as Greater (18) and conditionGT (13), carry
    /// different values, so a check must list each one it accepts.
    /// </summary>
    public enum ColorConditionsEnum {
        Between,
        Equal,
        EqualsI,
        Char,
        EQUAL,
        Je,
        NeniOperatorObsahuje,
        Mensi,
        Vetsi,
        MensiRovno,
        VetsiRovno,
        MeziInkluziv,
        MeziExkluziv,
        conditionGT,
        conditionGTEQ,
        conditionLT,
        conditionLTEQ,
        conditionNEQ,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        NotBetween,
        NotEqual,
    }
    
    public delegate void ColumnChangedEventHandler(object sender, AvCellValueChangedEventArgs2 e);
    
    /// <summary>
    /// Asc and Desc are aliases with the same values as Ascending (1) and Descending (2). They
    /// compare equal, cannot both appear as case labels in one switch, and ToString on such a value
    /// may return either name.
    /// </summary>
    public enum ColumnSortOrder {
        None,
        Ascending,
        Descending,
        Asc = Ascending,
        Desc = Descending,
    }
    
    /// <summary>
    /// Equal (1) and EQUAL (2) are distinct values, and None is last (10), so the default value is
    /// Between.
    /// </summary>
    public enum ColumnsConditionsEnum {
        Between,
        Equal,
        EQUAL,
        RowColumnReadOnlyTrueFalse,
        Greater,
        GreaterOrEqual,
        Less,
        LessOrEqual,
        NotBetween,
        NotEqual,
        None,
    }
    
    /// <summary>
    /// ISloupec can be set, but IROSloupec, ISortStyleId, IColor and AbstractColumnCondition are
    /// read-only; the two comparison values are untyped objects.
    /// </summary>
    public interface IAvGridViewColumnCondition {
        object IHodnotaProAvGridView1 { get; set; }
        
        object IHodnotaProAvGridView2 { get; set; }
        
        AvGridViewColumnCondition AbstractColumnCondition { get; }
        
        string ISloupec { get; set; }
        
        string IROSloupec { get; }
        
        System.Guid ISortStyleId { get; }
        
        System.Drawing.Color IColor { get; }
    }
    
    public delegate void KeyChangeEventHandler(object sender, string newKey);
}
