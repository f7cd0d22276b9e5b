namespace CYVETO.MileRio.RD.Data
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using CYVETO.XAMLControls.Custom;
    using System.ComponentModel;
    using SpolCiselniky = CYVETO.SpolCiselniky;
    using SpolCiselnikyGC = SpolCiselniky.GC;
    using System.Windows;
    using System.Windows.Controls;
    using CYVETO.CYVETODiagramFramework;
    using CYVETO.XAMLControls.Reports.Controls;
    using CYVETO.XAMLControls.Reports.Designer;
    using CYVETO.MileRio.RDReports;
    using CYVETO.MileRio.Interfaces.Reports;

    /// <summary>
    /// Sloupec v RD datovém zdroji
    /// </summary>
    [Serializable()]
    public class DataProperty : BaseObject, CYVETO.CYVETODiagramFramework.Interfaces.IDiagramDataProperty, XAMLControls.Reports.Designer.Interfaces.IPropertyEditorFocusable, CYVETO.MileRio.Interfaces.Reports.IRDDataSourceColumn
    {
        
        #region PropertyNames
        /// <summary>
        /// Jméno vlastnosti DesignerCaption
        /// </summary>
        public const string DesignerCaptionPropertyName = "DesignerCaption";
        
        /// <summary>
        /// Zapouzdřená proměnná pro nadpis sloupce
        /// </summary>
        private string @name;
        
        /// <summary>
        /// Jméno vlastnosti Caption
        /// </summary>
        public const string CaptionPropertyName = "Caption";

        /// <summary>
        /// Jméno vlastnosti ColumnAlias
        /// </summary>
        public const string ColumnAliasPropertyName = "ColumnAlias";
        
        /// <summary>
        /// Jméno vlastnosti CodeTable
        /// </summary>
        public const string CodeTableObjectPropertyName = "CodeTableObject";

        /// <summary>
        /// Jméno vlastnosti CodeTableColumn
        /// </summary>
        public const string CodeTableColumnPropertyName = "CodeTableColumn";

        /// <summary>
        /// Zapouzdřená proměnná pro sloupec, sloupec, ke kterému se převaž připojuje
        /// </summary>
        private CYVETO.MileRio.Interfaces.Reports.IRDDataSourceColumn rDDataSourceColumn;

        /// <summary>
        /// Jméno vlastnosti RDDatovyZdrojColumn
        /// </summary>
        public const string RDDatovyZdrojColumnPropertyName = "RDDataSourceColumn";
        
        /// <summary>
        /// Jméno vlastnosti DataType
        /// </summary>
        public const string DataTypePropertyName = "DataType";
        
        /// <summary>
        /// Jméno vlastnosti ClassName
        /// </summary>
        public const string ClassNamePropertyName = "ClassName";
        
        /// <summary>
        /// Jméno vlastnosti AssemblyName
        /// </summary>
        public const string AssemblyNamePropertyName = "AssemblyName";

        
        /// <summary>
        /// Jméno vlastnosti CRDDatovyZdrojInterniNazev
        /// </summary>
        public const string CRDDatovyZdrojInterniNazevPropertyName = "CRDDatovyZdrojInterniNazev";
        
        /// <summary>
        /// Zapouzdřená proměnná pro interní název RD datového zdroje, z něhož je odvozený aktuální sloupec
        /// </summary>
        private string cRDDatovyZdrojInterniNazev;

        /// <summary>
        /// Jméno vlastnosti IsNotInherited
        /// </summary>
        protected const string isInheritedPropertyName = "IsNotInherited";
        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="DataProperty" /> class.
        /// </summary>
        public DataProperty()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the U ID.
        /// </summary>
        /// <value>The UID.</value>
        [IgnorePropertyListBoxAttribute]
        public override Guid UID 
        {
            get
            {
                // UID is not stored here but read from the wrapped column, so RDDataSourceColumn
                // must be assigned before UID is read or written. Otherwise this throws a
                // NullReferenceException.
                return this.RDDataSourceColumn.ID;
            }
            set
            {
                if (this.RDDataSourceColumn.ID != value)
                {
                    this.RDDataSourceColumn.ID = value;
                    this.onPropertyChanged(UIDPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets the designer caption.
        /// </summary>
        /// <value>The designer caption.</value>
        [IgnorePropertyListBoxAttribute]
        public override string DesignerCaption
        {
            get
            {
                // ColumnAlias already falls back to the SQL name, so this second fallback only
                // matters when a subclass overrides ColumnAlias.
                var alias = this.ColumnAlias;

                if (string.IsNullOrEmpty(alias))
                {
                    alias = this.ColumnNazevSql;
                }

                // At the Simple level the caption wins and the alias is the fallback. At other
                // levels the SQL name is shown with the alias appended. For example, Name "CENA"
                // with alias "CenaCelkem" gives "CENA as CenaCelkem". An alias equal to the name,
                // or blank, gives just "CENA".
                return (this.UserExperienceLevel == CYVETO.XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Simple) 
                    ? (string.IsNullOrWhiteSpace(this.Caption) ? alias : this.Caption)
                    : this.Name + ((string.IsNullOrWhiteSpace(alias) || this.Name == alias) ? "" : " as " + alias);
            }
        }
        
        /// <summary>
        /// Gets or sets the NazevSql.
        /// </summary>
        /// <value>NazevSql.</value>
        [ReadOnlyPropertyListBoxAttribute]
        public override string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                if (this.name != value)
                {
                    // The backing field is set without a change notification, so bound views do
                    // not refresh Name or DesignerCaption from this setter.
                    this.name = value;
                }
            }
        }
    
        /// <summary>
        /// Gets or sets the kapion.
        /// </summary>
        /// <value>N--adpis.</value>
        [CaptionPropertyListBoxAttribute("Nadpis sloupce")]
        public string Caption
        {
            get
            {
                // This reads the backing field directly, unlike most members, which use the
                // RDDataSourceColumn property. Both fail when no column is attached.
                return this.rDDataSourceColumn.Caption;
            }
            set
            {
                if (this.rDDataSourceColumn.Caption != value)
                {
                    this.rDDataSourceColumn.Caption = value;
                    this.onPropertyChanged(CaptionPropertyName);
                    // DesignerCaption is computed from Caption, so its notification must follow
                    // every Caption change.
                    this.onPropertyChanged(DesignerCaptionPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the ColumnAlias.
        /// </summary>
        /// <value>NazevSql.</value>
        [CaptionPropertyListBoxAttribute("Alias sloupce")]
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        public virtual string ColumnAlias
        {
            get
            {
                // The getter falls back to the SQL name, so it returns empty only when both the
                // alias and the SQL name are empty.
                var value = this.RDDataSourceColumn.Alias;

                if (string.IsNullOrEmpty(value))
                {
                    value = this.RDDataSourceColumn.NazevSql;
                }

                return value;
            }
            set
            {
                // The comparison uses the raw stored alias, not the fallback. Setting the alias to
                // the current SQL name therefore still stores it explicitly.
                if (this.RDDataSourceColumn.Alias != value)
                {
                    this.RDDataSourceColumn.Alias = value;
                    this.onPropertyChanged(ColumnAliasPropertyName);
                    // DesignerCaption is computed from the alias, so it is notified together with
                    // ColumnAlias.
                    this.onPropertyChanged(DesignerCaptionPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the column NazevSql.
        /// </summary>
        /// <value>NazevSql.</value>
        [CaptionPropertyListBoxAttribute("NazevSql sloupec")]
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Basic)]
        public virtual string ColumnNazevSql
        {
			get
			{
				return this.RDDataSourceColumn.NazevSql;
			}
			set
			{
				if (this.RDDataSourceColumn.NazevSql != value)
                {
                    // No change notification is raised, so DesignerCaption and ColumnAlias, which
                    // can show this value, are not refreshed by this setter.
                    this.RDDataSourceColumn.NazevSql = value;
                }
			}
		}

		/// <summary>
		/// Gets or sets the CodeTableObject.
		/// </summary>
		/// <value>1:Kod cislenik sloupce.</value>
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        [ReadOnlyPropertyListBoxAttribute(DataProperty.isInheritedPropertyName)]
        public string CodeTableObject
		{
			get
			{
                return this.rDDataSourceColumn.CodeTableObject;
			}
			set
			{
				if (this.rDDataSourceColumn.CodeTableObject != value)
				{
                    this.rDDataSourceColumn.CodeTableObject = value;
					this.onPropertyChanged(CodeTableObjectPropertyName);
				}
			}
		}

		/// <summary>
		/// Gets or sets the CodeTableColumn.
		/// </summary>
		/// <value>1:Kod cislenik sloupce.</value>
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        [ReadOnlyPropertyListBoxAttribute(DataProperty.isInheritedPropertyName)]
        public string CodeTableColumn
		{
			get
			{
                return this.rDDataSourceColumn.CodeTableColumn;
			}
			set
			{
				if (this.rDDataSourceColumn.CodeTableColumn != value)
				{
                    this.rDDataSourceColumn.CodeTableColumn = value;
					this.onPropertyChanged(CodeTableColumnPropertyName);
				}
			}
		}
        
        /// <summary>
        /// Gets or sets the r D data source column.
        /// </summary>
        /// <value>The r D data source column.</value>
        [XmlIgnore]
        [IgnorePropertyListBoxAttribute]
        public CYVETO.MileRio.Interfaces.Reports.IRDDataSourceColumn RDDataSourceColumn
        {
            get
            {
                return this.rDDataSourceColumn;
            }
            set
            {
                // This is a reference comparison. Assigning the same instance again does not
                // re-read SqlName or the source's internal name.
                if (this.rDDataSourceColumn != value)
                {
                    this.rDDataSourceColumn = value;
                    // The name is copied once, when the column is attached. A later change of
                    // SqlName on the column is not reflected in Name. No change notification is
                    // raised for Name or DesignerCaption here.
                    this.name = this.rDDataSourceColumn.SqlName;
                    // This goes through the property setter, so CRDDatovyZdrojInterniNazev raises
                    // its own change notification before RDDataSourceColumn does.
                    this.CRDDatovyZdrojInterniNazev = this.rDDataSourceColumn.CRDDatovyZdrojInterniNazev;
                    this.onPropertyChanged(RDDatovyZdrojColumnPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets column data type.
        /// </summary>
        /// <value>The column data type.</value>
        [ReadOnlyPropertyListBoxAttribute(DataProperty.isInheritedPropertyName)]
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        public DataTypeEnum DataType
        {
            get
            {
                return this.RDDataSourceColumn.DataType;
            }
            set
            {
                if (this.RDDataSourceColumn.DataType != value)
                {
                    this.RDDataSourceColumn.DataType = value;
                    this.onPropertyChanged(DataTypePropertyName);
                }
            }
        }

        /// <summary>
        /// Gets odebírá row class name.
        /// </summary>
        /// <value>odebírá row class name.</value>
        [ReadOnlyPropertyListBoxAttribute(DataProperty.isInheritedPropertyName)]
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        public string ClassName
        {
            get
            {
                return this.RDDataSourceColumn.ClassName;
            }
            set
            {
                if (this.RDDataSourceColumn.ClassName != value)
                {
                    this.RDDataSourceColumn.ClassName = value;
                    this.onPropertyChanged(ClassNamePropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the assembly.
        /// </summary>
        /// <value>odebírá assembly name.</value>
        [ReadOnlyPropertyListBoxAttribute(DataProperty.isInheritedPropertyName)]
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        public string AssemblyName
        {
            get
            {
                return this.RDDataSourceColumn.AssemblyName;
            }
            set
            {
                if (this.RDDataSourceColumn.AssemblyName != value)
                {
                    this.RDDataSourceColumn.AssemblyName = value;
                    this.onPropertyChanged(AssemblyNamePropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the CRDDatovyZdrojInterniNazev.
        /// </summary>
        /// <value>Interní název RD datového zdroje, z něhož je odvozený aktuální sloupec</value>
        [IgnorePropertyListBoxAttribute]
        public string CRDDatovyZdrojInterniNazev
        {
            get
            {
                return this.cRDDatovyZdrojInterniNazev;
            }
            set
            {
                if (this.cRDDatovyZdrojInterniNazev != value)
                {
                    this.cRDDatovyZdrojInterniNazev = value;
                    this.onPropertyChanged(CRDDatovyZdrojInterniNazevPropertyName);
                }
            }
        }

        #region IRDDataSourceColumn Members
        /// <summary>
        /// Gets or sets the alias.
        /// </summary>
        /// <value>The alias.</value>
        [IgnorePropertyListBoxAttribute]
        public string Alias
        {
            get
            {
                return this.ColumnAlias;
            }
            set
            {
                // Routing through ColumnAlias keeps the interface member and the editor property
                // on one code path, including the fallback and the notifications.
                this.ColumnAlias = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the nazev SQL.
        /// </summary>
        /// <value>The name of the nazev SQL.</value>
        [IgnorePropertyListBoxAttribute]
        public string NazevSql
        {
            get
            {
                return this.ColumnNazevSql;
            }
            set
            {
                this.ColumnNazevSql = value;
            }
        }

        /// <summary>
        /// Gets or sets the ID.
        /// </summary>
        /// <value>The ID.</value>
        [IgnorePropertyListBoxAttribute]
        public Guid ID
        {
            get
            {
                return this.UID;
            }
            set
            {
                // Routing through UID makes interface writes raise the UID change notification as
                // well.
                this.UID = value;
            }
        }

        /// <summary>
        /// Gets or sets the filter order.
        /// </summary>
        /// <value>The filter order.</value>
        [IgnorePropertyListBoxAttribute]
        public int FilterOrder
        {
            get
            {
                // Fixed value; the setter discards writes, so this column never takes part in
                // filter ordering.
                return -1;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filter.
        /// </summary>
        /// <value><c>true</c> if this instance is filter; otherwise, <c>false</c>.</value>
        [IgnorePropertyListBoxAttribute]
        public bool IsFilter
        {
            get
            {
                // Always false; writes are ignored.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is filter use required.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is filter use required; otherwise, <c>false</c>.
        /// </value>
        [IgnorePropertyListBoxAttribute]
        public bool IsFilterUseRequired
        {
            get
            {
                // Always false; writes are ignored.
                return false;
            }
            set
            {
            }
        }

        /// <summary>
        /// Gets or sets the name of the SQL.
        /// </summary>
        /// <value>The name of the SQL.</value>
        [IgnorePropertyListBoxAttribute]
        public string SqlName
        {
            get
            {
                // The SQL name exposed to the interface is the name captured when the column was
                // attached. The setter ignores writes, so that name cannot be changed through the
                // interface.
                return this.Name;
            }
            set
            {
            }
        }
        #endregion
        #region IColumnBase members
        
        /// <summary>
        /// Gets or sets the c RD datovy zdroj id.
        /// </summary>
        /// <value>The c RD datovy zdroj id.</value>
        [IgnorePropertyListBoxAttribute]
        public Guid cRDDatovyZdrojId
        {
            get
            {
                return this.RDDataSourceColumn.cRDDatovyZdrojId;
            }
            set
            {
                // This writes through to the wrapped column without a change notification. It also
                // changes the result of IsNotInherited.
                this.RDDataSourceColumn.cRDDatovyZdrojId = value;
            }
        }

        /// <summary>
        /// ID of RDDZ where property stays
        /// </summary>
        private Guid cRDDatovyZdrojIdCurrent;

        /// <summary>
        /// Gets or sets the crd datovy zdroj id actual.
        /// </summary>
        /// <value>The crd datovy zdroj id actual.</value>
        [IgnorePropertyListBoxAttribute]
        public Guid CRDDatovyZdrojIdCurrent
        {
            get => this.cRDDatovyZdrojIdCurrent; 
            // Unlike most members, this id is held on this object, not on the wrapped column. It
            // stays Guid.Empty until the owner sets it, and IsNotInherited depends on it.
            set => this.cRDDatovyZdrojIdCurrent = value;
        }

        /// <summary>
        /// Gets or sets the modul.
        /// </summary>
        /// <value>The modul.</value>
        [ReadOnlyPropertyListBoxAttribute(isInheritedPropertyName)]
        [CaptionPropertyListBoxAttribute("Viditelnost pro modul")]
        [EditControlPropertyListBoxAttribute(typeof(CYVETOBindableCiselnik<SpolCiselnikyGC.CiselnikGCModul>))]
        public Guid? CModulIdViditelnost
        {
            get
            {
                // This is read and written straight through to the wrapped column. No change
                // notification is raised.
                return this.RDDataSourceColumn.CModulIdViditelnost;
            }
            set
            {
                this.RDDataSourceColumn.CModulIdViditelnost = value;
            }
        }
        #endregion

        #region PropertyEditor
        /// <summary>
        /// Gets or sets a value indicating whether this instance is pouzit where ucetni rok PROPERTY.
        /// </summary>
        /// <value>
        /// <c>true</c> privyzka(1); otherwise, <c>false</c>.
        /// </value>
        [AccessLevelPropertyListBoxAttribute(XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum.Extended)]
        [CaptionPropertyListBoxAttribute("Where za účetní rok")]
        [ReadOnlyPropertyListBoxAttribute(isInheritedPropertyName)]
        public bool PouzitWhereUcetniRok
        {
            get
            {
                // This is passed straight through to the wrapped column without a change
                // notification.
                return this.RDDataSourceColumn.PouzitWhereUcetniRok;
            }
            set
            {
                this.RDDataSourceColumn.PouzitWhereUcetniRok = value;
            }
        }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>PopisStrucny</value>
        [CaptionPropertyListBoxAttribute("Stručný popis")]
        [EditControlPropertyListBoxAttribute(typeof(CYVETO.CYVETODiagramFramework.PropertyEditorControls.MultiLineTextBox))]
        public override string Description
        {
            get
            {
                // This is passed straight through to the wrapped column without a change
                // notification.
                return this.RDDataSourceColumn.Description;
            }
            set
            {
                this.RDDataSourceColumn.Description = value;
            }
        }

		/// <summary>
		/// Gets or sets the full description.
		/// </summary>
		/// <value>FullDescription</value>
		[CaptionPropertyListBoxAttribute("Podrobný popis")]
		[EditControlPropertyListBoxAttribute(typeof(CYVETO.CYVETODiagramFramework.PropertyEditorControls.MultiLineTextBox))]
		public override string FullDescription
		{
			get
			{
				// This is passed straight through to the wrapped column without a change
				// notification.
				return this.RDDataSourceColumn.FullDescription;
			}
			set
			{
				this.RDDataSourceColumn.FullDescription = value;
			}
		}
        
        /// <summary>
        /// Gets a value indicating whether the column is not inherited.
        /// </summary>
        /// <value><c>true</c> if the column is not inherited; otherwise, <c>false</c>.</value>
        [IgnorePropertyListBoxAttribute]
        public bool IsNotInherited
        {
            get
            {
                // The column counts as its own when the source that defines it is the source it is
                // currently shown in. The ReadOnly attributes refer to this property by the name
                // in isInheritedPropertyName, so renaming it breaks that link.
                return this.cRDDatovyZdrojId == this.CRDDatovyZdrojIdCurrent;
            }
        }

        /// <summary>
        /// Název vlastnosti Expression pro uživatelské sloupce.
        /// </summary>
        public const string ExpressionPropertyName = "Expression";
        /// <summary>
        /// Holds the expression text of a computed column. It is stored on the wrapped column and
        /// hidden from the property list; ExpressionProperty shows it as ColumnExpression.
        /// </summary>
        [IgnorePropertyListBoxAttribute]
        public string Expression
        {
            get
            {
                return this.RDDataSourceColumn.Expression;
            }
            set
            {
                if (this.RDDataSourceColumn.Expression != value)
                {
                    this.RDDataSourceColumn.Expression = value;
                    this.onPropertyChanged(ExpressionPropertyName);
                }
            }
        }

        [IgnorePropertyListBoxAttribute]
        public override int Order 
        {
            get
            {
                // The order is stored on the wrapped column, so reordering here changes the shared
                // column definition.
                return this.RDDataSourceColumn.Order;
            }
            set
            {
                if (this.RDDataSourceColumn.Order != value)
                {
                    this.RDDataSourceColumn.Order = value;
                    this.onPropertyChanged(OrderPropertyName);
                }
            }
        }

        /// <summary>
        /// Gets or sets the linked RD datovy zdroj.
        /// -- RD and main query in DP
        /// </summary>
        /// <value>The linked RD datovy zdroj.</value>
        [EditControlPropertyListBoxAttribute(typeof(CYVETO.CYVETODiagramFramework.PropertyEditorControls.MultiLineTextBox))]
        [CaptionPropertyListBoxAttribute("Použit také v")]
        public string DependentRDDataSources
        {
            get
            {
                // Each read runs up to three database queries, so bindings that read this often
                // repeat the work.
                var dependentRdDataSources = this.getRDDataSourcesWithColumn(this);
                // With no dependent sources the text shows the word nepoužitý in literal double
                // quotes instead of an empty box.
                return dependentRdDataSources.Count() > 0
                    ? string.Join(Environment.NewLine, dependentRdDataSources.Select(dz => dz.Nazev))
                    : "\"nepoužitý\"";
            }
        }

        /// <summary>
        /// Loads RDDataSource definitions for other RDDataSources connected to main one.
        /// </summary>
        private IEnumerable<CYVETO.MileRio.RD.cRDDatovyZdroj> getRDDataSourcesWithColumn(DataProperty column)
        {
            // This starts from an empty sequence, so the caller gets an empty result whenever
            // either lookup finds nothing.
            IEnumerable<CYVETO.MileRio.RD.cRDDatovyZdroj> dependentRdDataSources = new CYVETO.MileRio.RD.cRDDatovyZdroj[0];

            var rdDatovyZdrojId = this.CRDDatovyZdrojIdCurrent;

            // This loads the origin records in which the current source is the source, giving the
            // sources derived from it.
            var dpRdDzRefs = CYVETO.MileRio.RD.cRDDatovyZdrojPuvod.LoadToList(
                CYVETO.MileRio.Session.Current.ID,
                "cRDDatovyZdroj_id_zdrojovy = '" + rdDatovyZdrojId.ToString() + "'");

            // The current source is excluded, so a source is never listed as reusing its own
            // column.
            var dataMainTableIds = dpRdDzRefs
                .Select(dz => dz.CRDDatovyZdroj_id_vysledny.ToGuid())
                .Where(id => id != rdDatovyZdrojId)
                .ToArray();

            // The query is skipped when no ids are found. It would otherwise build an empty "in
            // ()" list.
            if (dataMainTableIds.Length > 0)
            {
                var columns = CYVETO.MileRio.RD.cRDDatovyZdrojSloupecUzivatel.LoadToList(
                    CYVETO.MileRio.Session.Current.ID,
                    "cRDDatovyZdrojSloupec_id='" + column.RDDataSourceColumn.ID + "' and cRDDatovyZdroj_id in ("
                        + string.Join(",", dataMainTableIds.Select(id => "'" + id + "'")) + ")");

                // One entry is kept per user-column row, so a source can appear twice in the list
                // when it has two rows for this column.
                var rdDataSourcesIds = columns.Select(c => "'" + c.CRDDatovyZdroj_id.ToString() + "'").ToArray();

                // This guards the second "in" list in the same way as the first.
                if (rdDataSourcesIds.Length > 0)
                {
                    dependentRdDataSources = CYVETO.MileRio.RD.cRDDatovyZdroj.LoadToList(
                        CYVETO.MileRio.Session.Current.ID,
                        "id in (" + string.Join(",", rdDataSourcesIds) + ")");
                }
            }

            return dependentRdDataSources;
        }

        #endregion
    }
}
