/*
 * Maps a template name to a new template object. "DeleteRecordRules" is the only recognized name,
 * and any other name returns null.
 */
using System;
using Artech.Helper;

namespace Artech.TemplateEngine
{
    [Serializable]
    public class TemplatesClassesFactory
    {
        /// <summary>
        /// The private constructor keeps callers on the static factory method.
        /// </summary>
        private TemplatesClassesFactory()
        {
            
        }
        public static Template GetTemplateInstance(string templateName)
        {
            switch (templateName)
            {
				case "DeleteRecordRules" : return new DeleteRecordRules();
                default : return null;
            }
        }
    }
}
