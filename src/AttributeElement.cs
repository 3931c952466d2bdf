using System;
using System.Xml;
using Artech.Architecture.Common.Objects;

namespace PuntoExe.Patterns.PXSynchronization
{
	/// <summary>
	/// An attribute element of the instance, naming a key attribute.
	/// </summary>
	public class AttributeElement
	{
		#region Constructor

		public AttributeElement(XmlElement element)
		{
			KBObject oAttribute = new KBObject();
			oAttribute.Name = element.GetAttribute("name");
			Name = oAttribute;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The attribute that the element names.
		/// </summary>
		public KBObject Name { get; private set; }

		#endregion
	}
}
