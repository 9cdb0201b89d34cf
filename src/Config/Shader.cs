/*
 * Plain data holder with three settable strings, each null until assigned.
 */
namespace GlslShaderJsonConverter.Config
{
    public class Shader
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string FileName { get; set; }
    }
}
