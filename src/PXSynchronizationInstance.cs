using System;
using System.Xml;
using Artech.Packages.Patterns.Objects;

namespace PuntoExe.Patterns.PXSynchronization
{
	/// <summary>
	/// The data of a PXSynchronization pattern instance, read from its XML.
	/// </summary>
	public class PXSynchronizationInstance
	{
		#region Properties

		public TableKeys TableKeys { get; private set; }

		#endregion

		#region Methods

		/// <summary>
		/// Reads the instance's XML into its table keys.
		/// </summary>
		public static PXSynchronizationInstance Load(PatternInstance instance)
		{
			XmlDocument oDocument = instance.PatternPart.ToXmlDocument();
			PXSynchronizationInstance oInstance = new PXSynchronizationInstance();
			oInstance.TableKeys = new TableKeys(oDocument);
			return oInstance;
		}

		#endregion
	}
}
