// Stand-in for the TemplateParser library: fills ##key## placeholders of a template file with the given values.
using System.Collections;
using System.IO;

namespace TemplateParser
{
    public class Parser
    {
        readonly string templatePath;
        readonly Hashtable values;

        public Parser(string templatePath, Hashtable values)
        {
            this.templatePath = templatePath;
            this.values = values;
        }

        public string Parse()
        {
            string text = File.ReadAllText(templatePath);
            foreach (DictionaryEntry entry in values)
                text = text.Replace("##" + entry.Key + "##", entry.Value == null ? "" : entry.Value.ToString());
            return text;
        }
    }
}
