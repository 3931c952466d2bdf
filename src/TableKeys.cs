using System;
using System.Collections.Generic;
using System.Xml;

namespace PuntoExe.Patterns.PXSynchronization
{
	/// <summary>
	/// The key attributes of the synchronized table: global, parent and entity keys, each in
	/// document order.
	/// </summary>
	public class TableKeys
	{
		#region Constructor

		public TableKeys(XmlDocument document)
		{
			GlobalKeys = LoadKeys(document, "globalKeys");
			ParentKeys = LoadKeys(document, "parentKeys");
			EntityKeys = LoadKeys(document, "entityKeys");
		}

		#endregion

		#region Properties

		public List<AttributeElement> GlobalKeys { get; private set; }
		public List<AttributeElement> ParentKeys { get; private set; }
		public List<AttributeElement> EntityKeys { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// The attributes of one key list; a list absent from the XML gives an empty one.
		/// </summary>
		private static List<AttributeElement> LoadKeys(XmlDocument document, string listName)
		{
			List<AttributeElement> oKeys = new List<AttributeElement>();
			foreach (XmlElement oElement in document.SelectNodes("/instance/tableKeys/" + listName + "/attribute"))
				oKeys.Add(new AttributeElement(oElement));
			return oKeys;
		}

		#endregion
	}
}
