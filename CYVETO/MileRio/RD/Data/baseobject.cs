/*
 * Base object for diagram items, holding named, described and ordered properties whose setters
 * raise PropertyChanged only when the stored value actually changes, using the name constants
 * declared here. Attributes on each property tell the property list editor whether to hide it,
 * show it read-only, give it a caption or a multi-line editor, or show it only at the Advanced
 * level. XmlIgnore keeps the parent link and the experience level out of XML serialization.
 */
using System;
using System.Xml.Serialization;
using CYVETO.CYVETODiagramFramework.Interfaces;
using CYVETO.XAMLControls.Reports.Controls;

namespace CYVETO.MileRio.RD.Data
{
	/// <summary>
	/// Represents BaseObject
	/// </summary>
	[Serializable()]
	public class BaseObject : IDiagramBaseObject
	{
		/// <summary>
		/// These are passed as the property name in PropertyChanged, so they must match the
		/// property names exactly for listeners that filter by name.
		/// </summary>
		public const string DesignParentPropertyName = "DesignParent";
		public const string NamePropertyName = "Name";
		public const string UIDPropertyName = "UID";
		public const string OrderPropertyName = "Order";
		public const string DescriptionPropertyName = "Description";
		public const string FullDescriptionPropertyName = "FullDescription";
		public const string InternalDescriptionPropertyName = "InternalDescription";
		public const string IsPropertyEditorFocusedPropertyName = "IsPropertyEditorFocused";

		IDiagramBaseObject designParent;

		string name;

		Guid uID;

		int order;

		string description;

		string fullDescription;

		string internalDescription;

		bool isPropertyEditorFocused;

		AccessLevelPropertyListBoxAttribute.LevelEnum userExperienceLevel;

		#region IPropertyListBoxDataItem Members

		/// <summary>
		/// Unlike the other properties here, changing this one raises no PropertyChanged.
		/// </summary>
		[IgnorePropertyListBox]
		[XmlIgnore]
		public CYVETO.XAMLControls.Reports.Controls.AccessLevelPropertyListBoxAttribute.LevelEnum UserExperienceLevel
		{
			get { return userExperienceLevel; }
			set { userExperienceLevel = value; }
		}

		#endregion

		#region IDiagramBaseObject Members

		[IgnorePropertyListBox]
		[XmlIgnore]
		public IDiagramBaseObject DesignParent
		{
			get
			{
				return designParent;
			}
			set
			{
				// Compares by reference, so assigning a different instance that is equal by Equals
				// still counts as a change and notifies listeners.
				if (!ReferenceEquals(designParent, value))
				{
					designParent = value;
					this.onPropertyChanged(DesignParentPropertyName);
				}
			}
		}

		[IgnorePropertyListBox]
		public virtual string DesignerCaption
		{
			get
			{
				// Follows Name, but a Name change notifies only under "Name" and never under
				// DesignerCaption.
				return this.Name;
			}
		}

		[ReadOnlyPropertyListBox]
		public virtual string Name
		{
			get
			{
				return name;
			}
			set
			{
				// String comparison is by value, so setting the same text again raises nothing.
				if (name != value)
				{
					name = value;
					this.onPropertyChanged(NamePropertyName);
				}
			}
		}

		[IgnorePropertyListBox]
		public virtual Guid UID
		{
			get
			{
				return uID;
			}
			set
			{
				if (uID != value)
				{
					uID = value;
					this.onPropertyChanged(UIDPropertyName);
				}
			}
		}

		[IgnorePropertyListBox]
		public virtual int Order
		{
			get
			{
				return order;
			}
			set
			{
				if (order != value)
				{
					order = value;
					this.onPropertyChanged(OrderPropertyName);
				}
			}
		}

		[CaptionPropertyListBox("Stručný popis")]
		[EditControlPropertyListBox(typeof(CYVETODiagramFramework.PropertyEditorControls.MultiLineTextBox))]
		public virtual string Description
		{
			get
			{
				return description;
			}
			set
			{
				if (description != value)
				{
					description = value;
					this.onPropertyChanged(DescriptionPropertyName);
				}
			}
		}

		[EditControlPropertyListBox(typeof(CYVETODiagramFramework.PropertyEditorControls.MultiLineTextBox))]
		[CaptionPropertyListBox("Podrobný popis")]
		public virtual string FullDescription
		{
			get
			{
				return fullDescription;
			}
			set
			{
				if (fullDescription != value)
				{
					fullDescription = value;
					this.onPropertyChanged(FullDescriptionPropertyName);
				}
			}
		}

		[AccessLevelPropertyListBox(AccessLevelPropertyListBoxAttribute.LevelEnum.Advanced)]
		[EditControlPropertyListBox(typeof(CYVETODiagramFramework.PropertyEditorControls.MultiLineTextBox))]
		public string InternalDescription
		{
			get
			{
				return internalDescription;
			}
			set
			{
				if (internalDescription != value)
				{
					internalDescription = value;
					this.onPropertyChanged(InternalDescriptionPropertyName);
				}
			}
		}

		#endregion

		[IgnorePropertyListBox]
		public bool IsPropertyEditorFocused
		{
			get
			{
				return isPropertyEditorFocused;
			}
			set
			{
				if (isPropertyEditorFocused != value)
				{
					isPropertyEditorFocused = value;
					this.onPropertyChanged(IsPropertyEditorFocusedPropertyName);
				}
			}
		}

		#region INotifyPropertyChanged Members

		/// <summary>
		/// Virtual so that subclasses can act on every change, and the handler is skipped when
		/// nobody has subscribed.
		/// </summary>
		protected virtual void onPropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region IRDDataSource Members

		public void ClearDesignParent()
		{
			// Goes through the setter, so clearing a non-null parent raises a DesignParent
			// notification while clearing an already-null one raises nothing.
			this.DesignParent = null;
		}

		#endregion
	}
}
