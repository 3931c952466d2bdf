/*
 * Holds the model that a pattern's settings belong to. Model has a private setter, so only Load
 * sets it, and a settings object built with new keeps it null.
 */
using System;
using Artech.Udm.Framework;

namespace PuntoExe.Patterns.PXSynchronization
{
	/// <summary>
	/// The PXSynchronization pattern's settings for a model.
	/// </summary>
	public class PXSynchronizationSettings
	{
		#region Properties

		public KBModel Model { get; private set; }

		#endregion

		#region Methods

		public static PXSynchronizationSettings Load(KBModel model)
		{
			PXSynchronizationSettings oSettings = new PXSynchronizationSettings();
			oSettings.Model = model;
			return oSettings;
		}

		#endregion
	}
}
