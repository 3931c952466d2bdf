// Stand-in for the host IDE's SDK, which cannot be had here: only the members that the
// pattern's code calls, in plain working form.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Artech.Udm.Framework;

namespace Artech.Helper
{
	/// <summary>
	/// Base class of a template; writes what the template renders.
	/// </summary>
	public class Template
	{
		public void Write(TextWriter writer, object value)
		{
			writer.Write(value);
		}
	}

	/// <summary>
	/// What a host calls on a template.
	/// </summary>
	public interface ITemplateInterface
	{
		PropertyTable PropertiesObject { get; set; }
		void CreateEmptyPropertiesTable();
		void RenderCode(TextWriter writer);
		void DisposeDomain();
	}

	public interface ITemplateInfoInterface
	{
		string DirectoryName { get; set; }
		string LanguageString { get; set; }
		string Description { get; set; }
		string TargetLanguage { get; set; }
	}

	public interface IMainTemplateInterface
	{
		bool IsMainTemplate { get; }
	}

	/// <summary>
	/// A property that a template declares.
	/// </summary>
	public class PropertySpec
	{
		public PropertySpec(string name, Type type, string category, string description)
		{
			Name = name;
			Type = type;
			Category = category;
			Description = description;
		}

		public string Name { get; }
		public Type Type { get; }
		public string Category { get; }
		public string Description { get; }
	}

	/// <summary>
	/// The declared properties of a template and their values by name; an unset value is null.
	/// </summary>
	public class PropertyTable
	{
		private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

		public List<PropertySpec> Properties { get; } = new List<PropertySpec>();

		public object this[string name]
		{
			get
			{
				return m_Values.TryGetValue(name, out object oValue) ? oValue : null;
			}
			set
			{
				m_Values[name] = value;
			}
		}
	}
}

namespace Artech.Udm.Framework
{
	public class KBModel
	{
	}
}

namespace Artech.Architecture.Common.Objects
{
	public class KBObject
	{
		public string Name { get; set; }
		public KBModel Model { get; set; }
	}

	/// <summary>
	/// A part of an object, held as its XML text.
	/// </summary>
	public class KBObjectPart
	{
		public string Xml { get; set; }

		public XmlDocument ToXmlDocument()
		{
			XmlDocument oDocument = new XmlDocument();
			oDocument.LoadXml(Xml);
			return oDocument;
		}
	}
}

namespace Artech.Packages.Patterns.Objects
{
	public class PatternInstance : Artech.Architecture.Common.Objects.KBObject
	{
		public Artech.Architecture.Common.Objects.KBObjectPart PatternPart { get; set; }
	}

	public class PatternInstanceElement
	{
		/// <summary>
		/// XPath of the element in the instance's XML.
		/// </summary>
		public string InternalPath { get; set; }
	}
}

namespace Artech.Genexus.Common
{
	public static class PartType
	{
		public static readonly Guid Rules = new Guid("0d3662df-bffa-4266-a368-a9cc626122c9");
	}
}
