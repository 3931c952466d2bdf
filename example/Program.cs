// Does the host IDE's part: usage: <instance.xml> <element path> [template name]
using System;
using System.IO;
using Artech.Architecture.Common.Objects;
using Artech.Helper;
using Artech.Packages.Patterns.Objects;
using Artech.TemplateEngine;
using Artech.Udm.Framework;

// The optional third argument names the template; with only two arguments, DeleteRecordRules is
// used.
string sTemplateName = args.Length > 2 ? args[2] : "DeleteRecordRules";
ITemplateInterface oTemplate = TemplatesClassesFactory.GetTemplateInstance(sTemplateName) as ITemplateInterface;
// The factory yields null for an unknown name, as does the as-cast for a non-template object, so
// the program exits with code 1 before any file is read.
if (oTemplate == null)
{
	Console.Error.WriteLine("No template named " + sTemplateName);
	return 1;
}
PatternInstance oInstance = new PatternInstance();
oInstance.Model = new KBModel();
oInstance.PatternPart = new KBObjectPart();
// args[0] is read whole as the pattern part's XML text.
oInstance.PatternPart.Xml = File.ReadAllText(args[0]);
PatternInstanceElement oElement = new PatternInstanceElement();
oElement.InternalPath = args[1];
// Instance and Element are passed to the template by name through its property table.
oTemplate.PropertiesObject["Instance"] = oInstance;
oTemplate.PropertiesObject["Element"] = oElement;
oTemplate.RenderCode(Console.Out);
Console.WriteLine();
return 0;
