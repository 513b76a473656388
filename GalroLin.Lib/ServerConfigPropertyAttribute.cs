using System;

namespace GalroLin.Lib
{
	/// <summary>
	/// Marks a setting that the maker's service may send under Name; DefaultValue holds until a
	/// value is stored.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class ServerConfigPropertyAttribute : Attribute
	{
		public string Name { get; private set; }
		public string DefaultValue { get; private set; }

		public ServerConfigPropertyAttribute(string name, string defaultValue)
		{
			Name = name;
			DefaultValue = defaultValue;
		}
	}
}
