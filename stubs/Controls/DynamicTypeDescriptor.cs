// STAND-IN for CustomControls.ApplicationBlocks.DynamicTypeDescriptor and
// CustomControls.HelperClasses.PropertyCommand, a third-party PropertyGrid helper that no package
// registry serves: an ICustomTypeDescriptor whose PropertyCommands set, per object and per named
// property, the read-only state, the visibility and the display name the PropertyGrid shows.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CustomControls.HelperClasses;

namespace CustomControls.HelperClasses
{
	public class PropertyCommand
	{
		public PropertyCommand(string propertyName, bool visible, bool readOnly, string displayName)
		{
			PropertyName = propertyName;
			Visible = visible;
			ReadOnly = readOnly;
			DisplayName = displayName;
		}

		public string PropertyName { get; private set; }
		public bool Visible { get; set; }
		public bool ReadOnly { get; set; }
		public string DisplayName { get; set; }
	}

	public class PropertyCommandCollection
	{
		private readonly Dictionary<string, PropertyCommand> _Commands = new Dictionary<string, PropertyCommand>();

		public void Add(PropertyCommand command)
		{
			_Commands[command.PropertyName] = command;
		}

		public bool Contains(string propertyName)
		{
			return _Commands.ContainsKey(propertyName);
		}

		public PropertyCommand this[string propertyName]
		{
			get { return _Commands[propertyName]; }
		}
	}
}

namespace CustomControls.ApplicationBlocks
{
	public class DynamicTypeDescriptor : ICustomTypeDescriptor
	{
		private readonly PropertyCommandCollection _PropertyCommands = new PropertyCommandCollection();

		[Browsable(false)]
		public PropertyCommandCollection PropertyCommands
		{
			get { return _PropertyCommands; }
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			List<PropertyDescriptor> shown = new List<PropertyDescriptor>();
			foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(this, attributes, true))
			{
				if (!_PropertyCommands.Contains(property.Name))
				{
					shown.Add(property);
				}
				else if (_PropertyCommands[property.Name].Visible)
				{
					shown.Add(new CommandedProperty(property, _PropertyCommands[property.Name]));
				}
			}
			return new PropertyDescriptorCollection(shown.ToArray());
		}

		public PropertyDescriptorCollection GetProperties()
		{
			return GetProperties(null);
		}

		public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
		public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
		public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
		public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
		public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
		public PropertyDescriptor GetDefaultProperty() { return TypeDescriptor.GetDefaultProperty(this, true); }
		public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
		public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
		public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
		public object GetPropertyOwner(PropertyDescriptor pd) { return this; }

		/// <summary>
		/// A property as its command shows it.
		/// </summary>
		private class CommandedProperty : PropertyDescriptor
		{
			private readonly PropertyDescriptor _Inner;
			private readonly PropertyCommand _Command;

			public CommandedProperty(PropertyDescriptor inner, PropertyCommand command)
				: base(inner, new Attribute[] { new ReadOnlyAttribute(command.ReadOnly) })
			{
				_Inner = inner;
				_Command = command;
			}

			public override string DisplayName { get { return _Command.DisplayName; } }
			public override bool IsReadOnly { get { return _Command.ReadOnly; } }
			public override Type ComponentType { get { return _Inner.ComponentType; } }
			public override Type PropertyType { get { return _Inner.PropertyType; } }
			public override bool CanResetValue(object component) { return _Inner.CanResetValue(component); }
			public override object GetValue(object component) { return _Inner.GetValue(component); }
			public override void ResetValue(object component) { _Inner.ResetValue(component); }
			public override void SetValue(object component, object value)
			{
				// Set through reflection: the inner descriptor refuses a property marked read-only.
				component.GetType().GetProperty(Name).SetValue(component, value, null);
				OnValueChanged(component, EventArgs.Empty);
			}
			public override bool ShouldSerializeValue(object component) { return _Inner.ShouldSerializeValue(component); }
		}
	}
}
