/*
 * Deserialization root: each repeated Shader child element becomes one Shaders entry.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace GlslShaderJsonConverter.Config
{
    public class GlslShaders
    {
        [XmlElement("Shader")]
        public List<Shader> Shaders { get; set; }
    }
}
