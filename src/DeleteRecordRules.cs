/*
 * Produces the Rules part of a delete-record procedure as XML text. Its Parm rule lists the
 * synchronized table's key attributes as input parameters, followed by fixed deleted-record,
 * remote-node, error and message parameters. Template inputs live in a property table keyed by
 * name, and the typed properties read and write that table by key. Instance and Element must be
 * set before RenderCode, which loads the synchronization data from them and writes the part.
 */
using System;
using Artech.Helper;
using System.IO;
using Artech.Architecture.Common.Objects;
using Artech.Packages.Patterns.Objects;
using PuntoExe.Patterns.PXSynchronization;
using Artech.Udm.Framework;

namespace Artech.TemplateEngine
{
	/// <summary>
	/// The template that writes the Rules part of the procedure that deletes a synchronized record.
	/// </summary>
	[Serializable]
	public class DeleteRecordRules : Template , ITemplateInterface, ITemplateInfoInterface, IMainTemplateInterface
	{
		#region Class variables and constructor

		#region Variables


		/// <summary>
		/// Each instance starts with its own table holding the four property specs, and
		/// CreateEmptyPropertiesTable swaps in a fresh one.
		/// </summary>
		protected Artech.Helper.PropertyTable m_Properties = CreatePropertiesTable();
		
		private static string myDirectoryName = "P:\\Patterns\\PuntoExe\\5.0\\for XTilo\\DktCompiler\\PXSynchronization\\";
		public static string myLanguageString = "C#";
		public static string myDescription = "";
		public static string myTargetLanguage = "GX";
		


		#endregion

		#region Constructor

		public DeleteRecordRules()
		{			
		}

		#endregion

		#endregion

		#region Properties

		#region Template Properties
		public virtual bool IsMainTemplate
		{
			get
			{
				return true;
			} 
		}
		/// <summary>
		/// The directory, language, description and target language properties write to static
		/// fields, so setting them on one instance changes them for every instance of this class.
		/// </summary>
		public virtual string DirectoryName
		{
			get
			{
				return myDirectoryName;
			}
			set
			{
				myDirectoryName=value;
			}
		}
		public virtual string LanguageString
		{
			get
			{
				return myLanguageString;
			}
			set
			{
				myLanguageString=value;
			}
		}
		public virtual string Description
		{
			get
			{
				return myDescription;
			}
			set
			{
				myDescription=value;
			}
		}
		public virtual string TargetLanguage
		{
			get
			{
				return myTargetLanguage;
			}
			set
			{
				myTargetLanguage=value;
			}
		}
		#endregion

		#region PropertiesObject Management

		public virtual Artech.Helper.PropertyTable PropertiesObject
		{
			get
			{
				return m_Properties;
			}
			set
			{
				m_Properties = value;
			}
		}
		#endregion

		#region Object
		
		/// <summary>
		/// Object
		/// </summary>
		[System.ComponentModel.Description("")]
		public virtual KBObject Object
		{
			get
			{
				// Values are stored untyped under the key "Object", so this cast is what imposes
				// the type when the value is read back.
				return (KBObject) m_Properties["Object"];
			} 
			set 
			{
				m_Properties["Object"] = value;
			}
		}
		#endregion

		#region Part
		
		/// <summary>
		/// Part
		/// </summary>
		[System.ComponentModel.Description("")]
		public virtual KBObjectPart Part
		{
			get
			{
				return (KBObjectPart) m_Properties["Part"];
			} 
			set 
			{
				m_Properties["Part"] = value;
			}
		}
		#endregion

		#region Instance
		
		/// <summary>
		/// Instance
		/// </summary>
		[System.ComponentModel.Description("")]
		public virtual Artech.Packages.Patterns.Objects.PatternInstance Instance
		{
			get
			{
				return (Artech.Packages.Patterns.Objects.PatternInstance) m_Properties["Instance"];
			} 
			set 
			{
				m_Properties["Instance"] = value;
			}
		}
		#endregion

		#region Element
		
		/// <summary>
		/// Element
		/// </summary>
		[System.ComponentModel.Description("")]
		public virtual Artech.Packages.Patterns.Objects.PatternInstanceElement Element
		{
			get
			{
				return (Artech.Packages.Patterns.Objects.PatternInstanceElement) m_Properties["Element"];
			} 
			set 
			{
				m_Properties["Element"] = value;
			}
		}
		#endregion
		#endregion

		#region Methods

		public virtual void CreateEmptyPropertiesTable()
		{
			m_Properties = CreatePropertiesTable();
		}		
		public virtual void RenderCode(TextWriter writer)
		{
			// Loads the synchronization view of the pattern instance, whose TableKeys supply the
			// parameter names below.
			PXSynchronizationInstance oPXSynchronizationInstance = PXSynchronizationInstance.Load(this.Instance);
			PXSynchronizationSettings oPXSynchronizationSettings = PXSynchronizationSettings.Load(Instance.Model);
			System.Xml.XmlDocument doc = this.Instance.PatternPart.ToXmlDocument();
			// Element.InternalPath is used as an XPath query into the pattern part's XML, which
			// locates the node for this element.
			System.Xml.XmlNode oXMLNode = doc.SelectSingleNode(this.Element.InternalPath);
			PuntoExe.Patterns.PXSynchronization.Helpers.DktDeleteRecordParameters oDktDeleteRecordParameters = new PuntoExe.Patterns.PXSynchronization.Helpers.DktDeleteRecordParameters(oPXSynchronizationInstance, oXMLNode);

			// Keys are appended in a fixed order: global, then parent, then entity. Only the first
			// gets no leading comma. For example, global key CompanyId and entity key CustomerId
			// give "in: &CompanyId, in: &CustomerId".
			string sParametersDuetoKeys = "";

			foreach (AttributeElement oParameter in oPXSynchronizationInstance.TableKeys.GlobalKeys)
				sParametersDuetoKeys += (sParametersDuetoKeys != string.Empty ? ", in: &" : "in: &") + oParameter.Name.Name;

			foreach (AttributeElement oParameter in oPXSynchronizationInstance.TableKeys.ParentKeys)
				sParametersDuetoKeys += (sParametersDuetoKeys != string.Empty ? ", in: &" : "in: &") + oParameter.Name.Name;

			foreach (AttributeElement oParameter in oPXSynchronizationInstance.TableKeys.EntityKeys)
				sParametersDuetoKeys += (sParametersDuetoKeys != string.Empty ? ", in: &" : "in: &") + oParameter.Name.Name;

			// Emits <Part type="..."><Source><![CDATA[Parm(keys, in: &CallDeletedRecord, in:
			// &RemoteNodeId, out: &Error, out: &Messages);]]></Source></Part>, with CRLF and tab
			// line breaks.
			Write(writer, @"<Part type=""");
			Write(writer, Artech.Genexus.Common.PartType.Rules);
			Write(writer, "\">\r\n\t<Source><![CDATA[Parm(");
			Write(writer, sParametersDuetoKeys);
			Write(writer, ", in: &CallDeletedRecord, in: &RemoteNodeId, out: &Error, out: &Messages);\r\n]]></Source>\r\n</Part>");
		}
		public virtual void DisposeDomain()
		{
		}
		/// <summary>
		/// The spec names must match the indexer keys used by the Object, Part, Instance and
		/// Element properties, because those properties look values up by these exact strings.
		/// </summary>
		private static Artech.Helper.PropertyTable CreatePropertiesTable()
		{
			Artech.Helper.PropertyTable table = new Artech.Helper.PropertyTable();
			Artech.Helper.PropertySpec spec = new Artech.Helper.PropertySpec("Object", typeof(KBObject), "", "");
			table.Properties.Add(spec);
			spec = new Artech.Helper.PropertySpec("Part", typeof(KBObjectPart), "", "");
			table.Properties.Add(spec);
			spec = new Artech.Helper.PropertySpec("Instance", typeof(Artech.Packages.Patterns.Objects.PatternInstance), "", "");
			table.Properties.Add(spec);
			spec = new Artech.Helper.PropertySpec("Element", typeof(Artech.Packages.Patterns.Objects.PatternInstanceElement), "", "");
			table.Properties.Add(spec);
			return table;
		}

		#endregion Methods
	}
}
