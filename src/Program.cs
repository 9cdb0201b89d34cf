/*
 * Reads GlslShaders.xml from the working directory, then for each listed shader reads its source
 * file and writes a one-line JSON object with name, type and escaped script text to a file named
 * after the shader. Finally it prints how many shaders were converted and waits for a key.
 */
using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using GlslShaderJsonConverter.Config;

namespace GlslShaderJsonConverter
{
    class Program
    {
        static void Main(string[] args)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(GlslShaders));
            FileStream fileStream = new FileStream("GlslShaders.xml", FileMode.Open);
            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // Ignoring the DTD and setting no resolver keeps the reader from loading external
            // definitions.
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            readerSettings.XmlResolver = null;
            XmlReader xmlReader = XmlReader.Create(fileStream, readerSettings);
            GlslShaders glslShaders = (GlslShaders)xmlSerializer.Deserialize(xmlReader);

            StringBuilder script;
            StreamReader reader;
            int chr;


            foreach (Shader shader in glslShaders.Shaders)
            {
                script = new StringBuilder();
                script.Append("{");
                script.Append(string.Format("\"name\": \"{0}\",", shader.Name));
                script.Append(string.Format("\"type\": \"{0}\",", shader.Type));

                script.Append("\"script\": \"");
                reader = new StreamReader(shader.FileName);
                while ((chr = reader.Read()) != -1)
                {
                    // Newline, carriage return and tab each become one space, so "a\r\nb" yields
                    // "a  b".
                    if (chr != 0x0A && chr != 0x0D && chr != 0x09)
                    {
                        // Quote and backslash get a leading backslash, as JSON strings need: say
                        // "hi" becomes say \"hi\".
                        if (chr == 0x22 || chr == 0x5C)
                        {
                            script.Append("\\");
                        }
                        script.Append((char)chr);
                    }
                    else
                    {
                        script.Append(" ");
                    }
                }
                // Closes the script string and the object.
                script.Append("\"}");

                // For example, a shader named basic is written to basic.json in the working
                // directory.
                StreamWriter writer = new StreamWriter(string.Format("{0}.json", shader.Name));
                writer.Write(script.ToString());
                writer.Flush();


            }

            Console.Beep();
            Console.WriteLine(string.Format("{0} shaders converted to JSON", glslShaders.Shaders.Count));
            Console.WriteLine("Press any key to continue...");
            Console.ReadKey(true);
        }
    }
}
