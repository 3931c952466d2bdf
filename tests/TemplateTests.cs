/*
 * Tests the DeleteRecordRules template end to end. Render wraps a tableKeys fragment in an
 * instance, sets Instance and Element through the property table, and returns what RenderCode
 * writes. The tests check the factory's lookup by name, the order of keys in the rendered Parm
 * rule, how absent key lists are handled, and that the property table stays in step with the
 * template's own properties.
 */
using System;
using System.IO;
using Artech.Architecture.Common.Objects;
using Artech.Genexus.Common;
using Artech.Helper;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Xunit;

public class TemplateTests
{
	static ITemplateInterface Template()
	{
		return (ITemplateInterface)TemplatesClassesFactory.GetTemplateInstance("DeleteRecordRules");
	}

	static string Render(string tableKeys)
	{
		ITemplateInterface oTemplate = Template();
		PatternInstance oInstance = new PatternInstance();
		oInstance.PatternPart = new KBObjectPart();
		// The fragment goes under /instance/tableKeys, the path that the key lists are read from;
		// unlike the example host, no Model is set.
		oInstance.PatternPart.Xml = "<instance><tableKeys>" + tableKeys + "</tableKeys></instance>";
		PatternInstanceElement oElement = new PatternInstanceElement();
		oElement.InternalPath = "/instance";
		oTemplate.PropertiesObject["Instance"] = oInstance;
		oTemplate.PropertiesObject["Element"] = oElement;
		StringWriter oWriter = new StringWriter();
		oTemplate.RenderCode(oWriter);
		return oWriter.ToString();
	}

	[Fact]
	public void FactoryGivesTheTemplateByItsNameOnly()
	{
		Assert.IsType<DeleteRecordRules>(TemplatesClassesFactory.GetTemplateInstance("DeleteRecordRules"));
		Assert.Null(TemplatesClassesFactory.GetTemplateInstance("Other"));
	}

	[Fact]
	public void RenderCodeListsGlobalParentThenEntityKeys()
	{
		// The lists appear here as entity, parent, then global, yet the expected Parm gives A, B,
		// C, D, so the order comes from the kind of key, not from its place in the XML.
		string sOutput = Render("<entityKeys><attribute name=\"D\"/></entityKeys>"
			+ "<parentKeys><attribute name=\"C\"/></parentKeys>"
			+ "<globalKeys><attribute name=\"A\"/><attribute name=\"B\"/></globalKeys>");
		Assert.Equal("<Part type=\"" + PartType.Rules + "\">\r\n\t<Source><![CDATA["
			+ "Parm(in: &A, in: &B, in: &C, in: &D, in: &CallDeletedRecord, in: &RemoteNodeId, out: &Error, out: &Messages);"
			+ "\r\n]]></Source>\r\n</Part>", sOutput);
	}

	[Fact]
	public void AbsentKeyListsAreEmpty()
	{
		// Only entityKeys is given, and D still comes first, so the missing global and parent
		// lists add no parameters.
		Assert.Contains("Parm(in: &D, in: &CallDeletedRecord,", Render("<entityKeys><attribute name=\"D\"/></entityKeys>"));
	}

	[Fact]
	public void PropertiesTableHoldsTheTypedProperties()
	{
		ITemplateInterface oTemplate = Template();
		foreach (PropertySpec oSpec in oTemplate.PropertiesObject.Properties)
		{
			// Each declared property type needs a public parameterless constructor for this call.
			object oValue = Activator.CreateInstance(oSpec.Type);
			oTemplate.PropertiesObject[oSpec.Name] = oValue;
			// Same shows that the exact object set in the table is what the property of the same
			// name returns.
			Assert.Same(oValue, oTemplate.GetType().GetProperty(oSpec.Name).GetValue(oTemplate));
		}
		Assert.Equal(4, oTemplate.PropertiesObject.Properties.Count);
		// After this call, every declared property reads back null.
		oTemplate.CreateEmptyPropertiesTable();
		foreach (PropertySpec oSpec in oTemplate.PropertiesObject.Properties)
			Assert.Null(oTemplate.GetType().GetProperty(oSpec.Name).GetValue(oTemplate));
	}
}
