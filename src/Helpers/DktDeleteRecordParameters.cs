using System;
using System.Xml;

namespace PuntoExe.Patterns.PXSynchronization.Helpers
{
	/// <summary>
	/// The parameters of the delete record procedure for one element of an instance.
	/// </summary>
	public class DktDeleteRecordParameters
	{
		#region Constructor

		public DktDeleteRecordParameters(PXSynchronizationInstance instance, XmlNode node)
		{
			Instance = instance;
			Node = node;
		}

		#endregion

		#region Properties

		public PXSynchronizationInstance Instance { get; private set; }
		public XmlNode Node { get; private set; }

		#endregion
	}
}
